/*
 * Drives a car wash bay's entry trigger. While the player-tagged car is inside, the bay markers
 * turn green, or transparent once WASH_UI is open, and a stop-engine prompt appears when the car
 * is nearly stopped with its engine on, V_WASH is 0 and DPS_PATRUL.CHASE is false. STOP_ENGINE
 * then parks the car and opens WASH_UI, QUIT_ releases it afterwards, and leaving the trigger
 * re-arms the prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class WASH_SERVICE : MonoBehaviour
{
    public GameObject PLAYER;
    public GameObject CAMERA;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject player;
    /// <summary>
    /// Set to 1 by STOP_ENGINE and back to 0 only on leaving the trigger; while it is 1 the prompt
    /// stays hidden, so one visit opens the wash once.
    /// </summary>
    public static int V_WASH;
    public GameObject UI_STOP_ENGINE;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public GameObject ENGINE_RUN;
    public GameObject WASH_UI;
    public bool WASH_CITY;

    //-------------------------- Стоп двигателя ----------------------------------

    public void STOP_ENGINE()
    {
        // Stops the engine and holds full handbrake so the car stays put while WASH_UI is open;
        // clearing CAM_WASH overrides the true that the camera trigger set on entry.
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        V_WASH = 1;
        WASH_CAM_TRIGGER.CAM_WASH = false;
        WASH_UI.SetActive(true);
    }

    //------------------- выкючение автомойки ------------------------------------------------
    public void QUIT_()
    {
        // Undoes what WASH_SERVICE_ applies each frame, the FreezeAll constraints and the disabled
        // RCC_Camera, then releases the handbrake and requests a save; the engine flag itself is
        // not set back here.
        PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        CAMERA.GetComponent<RCC_Camera>().enabled = true;
        WASH_CAM_TRIGGER.CAM_WASH = true;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        WASH_UI.SetActive(false);
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
    }

    private void OnTriggerStay(Collider car)
    {
        var engineRunning = true;

        if (car.gameObject.tag == "Player")
        {
            if (DPS_PATRUL.CHASE)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f); //ЗелеЕный
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f); //ЗелеЕный
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f); //ЗелеЕный
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f); //ЗелеЕный
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f); //ЗелеЕный
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f); //ЗелеЕный
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f); //ЗелеЕный
            }

            // Checked after the green tint, so an open WASH_UI always leaves the markers fully
            // transparent.
            if (WASH_UI.activeInHierarchy)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            }

            // Example: speed 0.4, engine running, V_WASH 0 and no chase shows the prompt; once
            // STOP_ENGINE sets V_WASH to 1 it hides.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & player.GetComponent<RCC_CarControllerV3>().engineRunning == engineRunning & V_WASH == 0 & !DPS_PATRUL.CHASE)
            {
                UI_STOP_ENGINE.SetActive(true);
                // Hands this bay's inspector flag to WASH_SERVICE_ so it uses this location's
                // camera presets and car alignment.
                if (WASH_CITY)
                {
                    WASH_SERVICE_.WASH_CITY = true;
                }
                else
                {
                    WASH_SERVICE_.WASH_CITY = false;
                }
            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }
        }
    }

    private void OnTriggerExit(Collider car)
    {
        // Only the player leaving clears it.
        if (car.gameObject.tag == "Player")
        {
            V_WASH = 0;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
