using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Speed camera: fines the player once when they are more than 20 over RADAR_SPEED inside the
/// trigger, but not during a mission.
/// </summary>
public class RADAR_ : MonoBehaviour
{
    public int RADAR_SPEED;
    int rolled;
    public GameObject CAM_EFFECT;
    public AudioClip SND_EFFECT; 
    public GameObject SHTRAF_WINDOW;
    int rnd;

   private void OnTriggerStay(Collider Car)
    {
        if (Car.gameObject.tag == "Player")
        {
           if (MISSION_MANAGER.IN_MISSION == false)
            {
                // e.g. RADAR_SPEED 60 fines only above 80.
                if (RCC_CarControllerV3.CAR_SPEED > (RADAR_SPEED + 20))
                {

                    // rolled latches at 1 and nothing in this class clears it, so each camera fines at
                    // most once per scene load.
                    if (rolled == 0)
                    {
                        // The anti-radar rolls once: a 1-in-4 chance of the fine, and rolled latches
                        // either way, so a missed fine is not rolled again on the next step.
                        if (GAME.ANTIRADAR_ == 1)
                        {
                            rnd = Random.Range(0, 4);
                        }
                        else
                        {
                            rnd = 1;
                        }
                        rolled = 1;

                        if (rnd == 1)
                        {
                            if (Social.localUser.authenticated) { Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool success) => { }); }

                            GAME.RADAR_SPEED = RADAR_SPEED;
                            CAM_EFFECT.SetActive(true);
                            AudioSource.PlayClipAtPoint(SND_EFFECT, Camera.main.transform.position);
                            if (SHTRAF_WINDOW.activeInHierarchy == false)
                            {
                                SHTRAF_WINDOW.SetActive(true);
                            }
                            else
                            {
                                SHTRAF_WINDOW.SetActive(false);
                                SHTRAF_WINDOW.SetActive(true);
                            }
                        }
                    }


                }
            }
          
        }
    }
}
