/*
 * Drives the POINT stop zone placed beside a police post. While the player's car is inside, the
 * zone's sprites turn green, and a stop-engine prompt appears once the car is nearly still, unless
 * another police screen or a chase is active. If the player comes within 15 units after the
 * whistle and then moves beyond 20 without the check finishing, Update starts the chase and sets
 * its fine. Leaving the zone restores the sprite colours and clears V_DPS.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
public class DPS_SERVICE : MonoBehaviour
{
    public GameObject SPR1, SPR2, SPR3;
    float distance;
    /// <summary>
    /// Latched to 1 the first time the player is within 15 units; nothing here sets it back.
    /// </summary>
    int near;
    GameObject player;
    int svist;
    GameObject UI_STOP_ENGINE;
    GameObject DPS_UI;
    void Awake()
    {
        player = GAME.PLAYER;
        UI_STOP_ENGINE = GameObject.Find("Canvas/EVENTS/ENGINE_STOP_DPS");
        DPS_UI = GameObject.Find("Canvas/EVENTS/DPS_SERVICE");
    }

    void Update()
    {
        // The distance is sampled every 60th frame. The 15 and 20 thresholds leave a band in which
        // neither check applies.
        if (Time.frameCount % 60 == 0)
        {
            distance = Vector3.Distance(this.gameObject.transform.position, player.transform.position);
            if (distance < 15f) {
                if (near == 0) {
                    near = 1;
                }  }
            if (distance > 20f)
            {
                // A chase starts only after the player was near, the whistle has set
                // SHOW_CHECK_ZONE, the check is not over, and no chase is already running.
                if ((DPS_PATRUL.CHASE == false) & (near == 1) & (DPS_PATRUL.SHOW_CHECK_ZONE == true) &(DPS_PATRUL.AFTER_CHECK == false))
                {
                    DPS_PATRUL.CHASE = true;
                    DPS_FALIED.DPS_CHASE_ = UnityEngine.Random.Range(1000, 2000);
                }
            }
        }
    }
    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            // The prompt needs the car below speed 1, the DPS_SERVICE screen closed, V_DPS 0, and
            // no chase. Otherwise it is hidden again on every stay callback.
            if ((player.GetComponent<RCC_CarControllerV3>().speed < 1f) & (DPS_UI.activeInHierarchy == false) & (DPS_SERVICE_.V_DPS == 0) & (DPS_PATRUL.CHASE == false))
            {
                UI_STOP_ENGINE.SetActive(true);
            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }
           
        }
    }
    void OnTriggerExit(Collider car)
    {
        // Only the player leaving resets V_DPS.
        if (car.gameObject.tag == "Player")
        {
            DPS_SERVICE_.V_DPS = 0;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
