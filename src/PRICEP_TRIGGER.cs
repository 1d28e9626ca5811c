/*
 * Lights the zone and its sprites green while a collider named PRICEP_TRIGGER stays inside, the
 * speed is under 10, and no trailer is hitched or blocked. It then records TANKER and readiness in
 * PRICEP_AI's static flags, and leaving the zone restores the light tint and clears readiness.
 */
using UnityEngine;

public class PRICEP_TRIGGER : MonoBehaviour
{
    public GameObject BASE;

    public GameObject SPR1;

    public GameObject SPR2;

    public GameObject SPR3;

    public bool TANKER;

    private GameObject player;

    private void Awake()
    {
        player = GameObject.Find("ZIL130_MAIN");
    }

    private void OnTriggerStay(Collider car)
    {
        // The zone lights below a speed of 10, while PRICEP_AI hitches only below 1, so the green
        // shows before the truck has fully stopped.
        if (car.gameObject.name == "PRICEP_TRIGGER" && RCC_CarControllerV3.CAR_SPEED < 10f && !PRICEP_AI.PRICEP_ && !PRICEP_AI.DESABLE_)
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
            PRICEP_AI.PRICEP_TANKER_ = TANKER;
            PRICEP_AI.PRICEP_INTRIGGER = true;
        }
    }

    private void OnTriggerExit(Collider car)
    {
        // Exit checks neither speed nor hitch state, so readiness is cleared whenever the hitch
        // leaves.
        if (car.gameObject.name == "PRICEP_TRIGGER")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            PRICEP_AI.PRICEP_INTRIGGER = false;
        }
    }
}
