/*
 * Works as a parking goal zone. While an object tagged Player stays in this trigger, the zone sets
 * PARING_MANAGER.FINISH once the car found in Awake drops below speed 1 and the trailer rule is
 * met. It also tints this sprite and SPR1 to SPR3 red or green by that rule. Leaving the trigger
 * returns all four sprites to white at 0.9 alpha. This code only ever sets FINISH to true and
 * never clears it.
 */
using UnityEngine;

public class PARKING_FINISH : MonoBehaviour
{
    public GameObject BASE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    private GameObject player;

    void Awake()
    {
        // The car is found by object name, but entry is detected by tag, so speed is always read
        // from this object. That holds even when the entering collider belongs to another
        // Player-tagged object. GameObject.Find returns null when no active object has this name.
        player = GameObject.Find("ZIL130_MAIN");
    }

    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // There are two ways to finish. With no trailer required, stopping is enough. With one
            // required, PRICEP_AI.PRICEP_ must also be true. Any speed under 1 counts as stopped,
            // so a slowly rolling car still finishes.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 && PARING_MANAGER.FINISH == false && PARING_MANAGER.NEED_TRAILER == false)
            {
                PARING_MANAGER.FINISH = true;
            }
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 && PARING_MANAGER.FINISH == false && PARING_MANAGER.NEED_TRAILER == true && PRICEP_AI.PRICEP_ == true)
            {
                PARING_MANAGER.FINISH = true;
            }

            // The sprite is red only while a trailer is required and PRICEP_AI.PRICEP_ is false.
            // Every other case, including no requirement, is green, which matches exactly when the
            // finish above can be reached.
            if (PARING_MANAGER.NEED_TRAILER == true && PRICEP_AI.PRICEP_ == false)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 0, 0, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
            }


            if (PARING_MANAGER.NEED_TRAILER == true && PRICEP_AI.PRICEP_ == false)
            {
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 0, 0, 0.6f);
            }
            else
            {
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
            }


            if (PARING_MANAGER.NEED_TRAILER == true && PRICEP_AI.PRICEP_ == false)
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 0, 0, 0.6f);
            }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
            }

            if (PARING_MANAGER.NEED_TRAILER == true && PRICEP_AI.PRICEP_ == false)
            {
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 0, 0, 0.6f);
            }
            else
            {
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
            }
        }
    }
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
        }
    }

}
