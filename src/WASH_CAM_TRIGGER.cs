/*
 * A trigger that shows INTERIER and sets CAM_WASH while the player-tagged car is inside; entering
 * also sets AFTER_WASH, which leaving does not clear.
 */
using UnityEngine;

public class WASH_CAM_TRIGGER : MonoBehaviour
{
    public static bool AFTER_WASH;
    public static bool CAM_WASH;
    public GameObject INTERIER;

    private void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            INTERIER.SetActive(true); //ДвериЗил_Внутри

            CAM_WASH = true;
            AFTER_WASH = true;
        }
    }

    private void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            INTERIER.SetActive(false); //ДвериЗил_Внутри

            CAM_WASH = false;
        }
    }
}
