/*
 * Shows a reward popup when enabled. It hides UI, plays a sound, shows the bonus money and XP, and
 * adds them to the GAME totals. After five seconds it may show an ad, then brings UI back and
 * deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AppodealAds.Unity.Api;

public class HIDE_MC : MonoBehaviour {


     public GameObject UI;

	float SHOW_TIME;

	public AudioClip POPUP_SND;


		
  
      public Text MONEY;
      public Text XP;

	int ad_shown;


	void OnEnable(){


		// Reset on every enable, so at most one ad is shown per appearance.
		ad_shown = 0;


		UI.SetActive(false);

		SHOW_TIME = 5f;



if (POPUP_SND != null)
		{
		AudioSource.PlayClipAtPoint(POPUP_SND, Camera.main.transform.position);
		}


		if (gameObject.GetComponent<Animator>())
		{
			gameObject.GetComponent<Animator>().enabled = false;
			gameObject.GetComponent<Animator>().enabled = true;
		}




  
         if (GAME.LANGUAGE == "RUSSIAN")
        {


	         MONEY.text = "+ " + MISSION_MANAGER.BONUS_MONEY + " Руб";


	         // Multiplying by 10000 and dividing by 100 scales BONUS_XP by 100 before rounding.
	         XP.text = "+ " + Mathf.Round(MISSION_MANAGER.BONUS_XP * 10000 / 100f) + "% Опыта";



        }



        if (GAME.LANGUAGE != "RUSSIAN")
        {


	         MONEY.text = "+ " + MISSION_MANAGER.BONUS_MONEY + " Rub";


	         XP.text =  "+ " + Mathf.Round(MISSION_MANAGER.BONUS_XP * 10000 / 100f) + "% XP";




        }





            GAME.PLAYER_MONEY += MISSION_MANAGER.BONUS_MONEY;
            GAME.PLAYER_XP += MISSION_MANAGER.BONUS_XP;
            // This method sets no PlayerPrefs key itself, so Save only writes what PlayerPrefs
            // already holds.
            PlayerPrefs.Save();
    
 




     

    

	}


	void Update()

	{

		if (SHOW_TIME > 0f)
		{
			SHOW_TIME -= Time.deltaTime;

			if (SHOW_TIME < 0.1f)

			{




				// Skipped when PREMIUM_VERSION is true. A rewarded video is used if Appodeal
				// reports one can be shown, otherwise an interstitial.
				if (MENU_MANAGER.PREMIUM_VERSION == false && ad_shown == 0)
				{


                    if (Appodeal.canShow (Appodeal.REWARDED_VIDEO))
                    {
                        Appodeal.show (Appodeal.REWARDED_VIDEO); 
           
                    } else {
                        Appodeal.show (Appodeal.INTERSTITIAL); 
           
                    }
                
               
                    ad_shown = 1;
				}



				if (gameObject.GetComponent<Animator>())
				{
					gameObject.GetComponent<Animator>().enabled = false;
				}


				// Resetting the countdown here lets the next enable run a fresh five seconds.
				SHOW_TIME = 5f;


				UI.SetActive(true);

				this.gameObject.SetActive(false);

			}
		}







	}
}
