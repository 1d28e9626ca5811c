/*
 * Works as a pickup zone for the Player-tagged car. While the car is inside, it tints this sprite
 * and SPR1 to SPR3 green, or red while DPS_PATRUL.CHASE is true. It shows the stop-engine prompt
 * only when the car is below speed 1, the service panel is hidden, no chase runs and
 * PASSENGER_PICKUP is false. Leaving the zone sets PASSENGER_SERVICE.V_PASSENGER to 0, restores
 * the white sprites and hides the prompt.
 */
using UnityEngine;

public class PASSENGER_ : MonoBehaviour
{
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;

    private float distance;
    private int near;
    private int svist;
    private GameObject player;
    private GameObject UI_STOP_ENGINE;
    private GameObject PASSENGER_UI;

    void Awake()
    {
        player = GAME.PLAYER;
        // GameObject.Find only finds active objects, so both panels must be active when Awake
        // runs, or these fields stay null.
        UI_STOP_ENGINE = GameObject.Find("Canvas/EVENTS/ENGINE_STOP_PASSENGER");
        PASSENGER_UI = GameObject.Find("Canvas/EVENTS/PASSENGER_SERVICE");
    }

    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (DPS_PATRUL.CHASE == false)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
            }

            // This is checked on every physics step inside the trigger. The prompt hides as soon
            // as any one condition fails, for example when the car reaches speed 1.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 && PASSENGER_UI.activeInHierarchy == false && DPS_PATRUL.CHASE == false && PASSENGER_SERVICE.PASSENGER_PICKUP == false)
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
        // Only the player leaving resets this.
        if (car.gameObject.tag == "Player")
        {
            PASSENGER_SERVICE.V_PASSENGER = 0;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
