/*
 * Holds the static flags that link trailer zones to the truck. PRICEP_TRIGGER raises
 * PRICEP_INTRIGGER, and Update turns that into PRICEP_ once the speed falls below 1, then hides
 * this object. An instance with DESABLE set acts as a blocking zone: while the Player collider
 * stays inside, it tints its sprites red and raises DESABLE_.
 */
using UnityEngine;

public class PRICEP_AI : MonoBehaviour
{
    /// <summary>
    /// Being static, this value is shared by all instances, and while it is true PRICEP_TRIGGER
    /// ignores the hitch zone.
    /// </summary>
    public static bool DESABLE_;

    public static bool PRICEP_;

    public static bool PRICEP_INTRIGGER;

    public static bool PRICEP_TANKER_;

    public bool DESABLE;

    public GameObject BASE;

    public GameObject SPR1;

    public GameObject SPR2;

    public GameObject SPR3;

    private void Start()
    {
        DESABLE_ = false;
        PRICEP_ = false;
        PRICEP_INTRIGGER = false;
    }

    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player" && !PRICEP_ && DESABLE)
        {
            DESABLE_ = true;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            BASE.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            // Clearing readiness here means a stop made inside the blocking zone does not hitch a
            // trailer.
            PRICEP_INTRIGGER = false;
        }
    }

    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player" && DESABLE)
        {
            DESABLE_ = false;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
            BASE.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.6f);
            PRICEP_INTRIGGER = false;
        }
    }

    private void Update()
    {
        // The truck stopping while its hitch stands in a free trailer zone hitches the trailer.
        if (PRICEP_INTRIGGER && RCC_CarControllerV3.CAR_SPEED < 1f)
        {
            PRICEP_ = true;
        }

        // Because PRICEP_ is static, once a trailer is hitched every PRICEP_AI that runs Update
        // deactivates itself, so its triggers stop firing.
        if (PRICEP_)
        {
            gameObject.SetActive(false);
        }
    }
}
