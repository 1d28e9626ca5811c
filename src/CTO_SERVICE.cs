/*
 * Runs a service-station trigger zone for the player's car. While the car is inside, OnTriggerStay
 * tints the zone sprites red during a police chase or green otherwise, refreshes the stats on the
 * main panel, and once the car has almost stopped it shows the stop-engine prompt and records
 * which of three stations this is in static flags. STOP_ENGINE reads those flags to place the
 * camera and car, sets V_CTO to 1 and opens the panel. The page methods and BACK_MAIN swap
 * sub-panels, QUIT_ gives control back, and OnTriggerExit resets V_CTO and the tint.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class CTO_SERVICE : MonoBehaviour
{
    /// <summary>
    /// SPR1 to SPR3 and this object's own SpriteRenderer are always recoloured together as one
    /// group.
    /// </summary>
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject player;

    public Text WELCOME_TEXT;

    public GameObject CTO_UI;
    public GameObject CTO_REPAIR_UI;
    public GameObject CTO_COLORS_UI;
    public GameObject CTO_UPGRADE_UI;
    public GameObject CTO_ACCSES_UI;

    public GameObject CTO_MAIN_UI;

    /// <summary>
    /// Static and shared by every station. It is 0 while the stop-engine prompt may appear and 1
    /// once the service panel has been opened. It goes back to 0 only when the car leaves a
    /// trigger.
    /// </summary>
    public static int V_CTO = 0;

    public GameObject UI_STOP_ENGINE;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public GameObject ENGINE_RUN;

    public Image car_status_img;
    public Text car_status_text;
    public Text in_POLICE_SEARCH;
    public Text DTP_ALL_Text;
    public Text Current_benzin_text;
    public Text Current_KM_text;

    /// <summary>
    /// Static copies of the per-station inspector flags below. OnTriggerStay sets exactly one of
    /// them, and STOP_ENGINE reads them afterwards to choose the camera and car pose.
    /// </summary>
    public static bool CTO_1_;
    public static bool CTO_2_;
    public static bool CTO_3_;
    public bool CTO_1;
    public bool CTO_2;
    public bool CTO_3;
    private bool CTO1_TEMP;
    private bool CTO2_TEMP;
    private bool CTO3_TEMP;

    public GameObject CAMERA;
    public GameObject PLAYER;
    /// <summary>
    /// Opens the station. It freezes the car with the engine off and the handbrake on, and disables
    /// the RCC camera until QUIT_. If no static station flag is set yet, the camera and car keep
    /// their current positions.
    /// </summary>
    public void STOP_ENGINE()
    {
        GAME.BLUR_UI = true;

        CTO_REPAIR_UI.SetActive(false);
        CTO_MAIN_UI.SetActive(true);
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);

        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;

        CAMERA.GetComponent<RCC_Camera>().enabled = false;
        if (CTO_1_)
        {
            CAMERA.transform.position = new Vector3(2127, 11, 1551);
            CAMERA.transform.rotation = Quaternion.Euler(6.53f, -147f, 0);

            PLAYER.transform.position = new Vector3(2123, 9.6f, 1542.6f);
            // Euler angles wrap every 360 degrees, so a yaw of 722.7 gives the same heading as
            // 2.7.
            PLAYER.transform.rotation = Quaternion.Euler(0f, 722.7f, 0);
        }
        if (CTO_2_)
        {
            CAMERA.transform.position = new Vector3(1634.5f, 45.6f, 2348.1f);
            CAMERA.transform.rotation = Quaternion.Euler(7.159f, -211f, 0);

            PLAYER.transform.position = new Vector3(1639.1f, 43.84f, 2341.1f);
            PLAYER.transform.rotation = Quaternion.Euler(0f, 314.9f, 0);
        }
        if (CTO_3_)
        {
            CAMERA.transform.position = new Vector3(1185.8f, 9.5f, 218);
            CAMERA.transform.rotation = Quaternion.Euler(6.8f, -160.6f, 0);

            PLAYER.transform.position = new Vector3(1184.1f, 8.3f, 210);
            PLAYER.transform.rotation = Quaternion.Euler(0f, 359f, 0);
        }
        // Setting this to 1 keeps OnTriggerStay from showing the prompt again while the car stays
        // in the zone, even after QUIT_.
        V_CTO = 1;
        RCC_Camera.CHANGE_CAM = 1;

        if (GAME.LANGUAGE == "RUSSIAN")
        {

            // The hour ranges do not overlap: 7 to 11 is morning, 12 to 18 is day, 19 to 23 is
            // evening and 0 to 6 is night. An hour outside 0 to 23 leaves the previous text
            // unchanged.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Доброе утро! Станция Технического Обслуживания в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Добрый день! Станция Технического Обслуживания в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {
                WELCOME_TEXT.text = "Добрый вечер! Станция Технического Обслуживания в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Доброй ночи! Станция Технического Обслуживания в вашем распоряжении!";
            }
        }
        else
        {

            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Good morning! The Technical Service Station is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Good day! The Technical Service Station is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {
                WELCOME_TEXT.text = "Good evening! The Technical Service Station is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Good night! The Technical Service Station is at your disposal!";
            }
        }

        CTO_UI.SetActive(true);
    }

    /// <summary>
    /// Undoes STOP_ENGINE, except that it shows ENGINE_RUN instead of setting engineRunning back,
    /// and it leaves V_CTO at 1. It also raises GAME.SAVE_GAME.
    /// </summary>
    public void QUIT_()
    {
        CAMERA.GetComponent<RCC_Camera>().enabled = true;

        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        CTO_UI.SetActive(false);
    }

    /// <summary>
    /// Returns to the main page from any sub-page by hiding all four of them. It turns the
    /// main-camera blur back on, because COLORS_PAGE switches it off.
    /// </summary>
    public void BACK_MAIN()
    {
        Camera.main.GetComponent<BlurOptimized>().enabled = true;
        CTO_MAIN_UI.SetActive(true);
        CTO_REPAIR_UI.SetActive(false);
        CTO_COLORS_UI.SetActive(false);
        CTO_UPGRADE_UI.SetActive(false);
        CTO_ACCSES_UI.SetActive(false);
    }

    public void REPAIR_PAGE()
    {
        CTO_MAIN_UI.SetActive(false);
        CTO_REPAIR_UI.SetActive(true);
    }
    public void COLORS_PAGE()
    {
        Camera.main.GetComponent<BlurOptimized>().enabled = false;
        CTO_MAIN_UI.SetActive(false);
        CTO_COLORS_UI.SetActive(true);
    }
    public void UPGARDE_PAGE()
    {
        CTO_MAIN_UI.SetActive(false);
        CTO_UPGRADE_UI.SetActive(true);
    }
    public void ACCSES_PAGE()
    {
        CTO_MAIN_UI.SetActive(false);
        CTO_ACCSES_UI.SetActive(true);
    }

    /// <summary>
    /// Runs on every physics step while a collider is inside the trigger. Only colliders tagged
    /// "Player" are handled.
    /// </summary>
    private void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // During a chase only the red tint is applied, and the stats block is skipped.
            if (DPS_PATRUL.CHASE)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
            }
            else
            {
                if (GAME.LANGUAGE == "RUSSIAN")
                {


                    // Stats are rewritten only while the main page is visible, so sub-pages leave
                    // them untouched.
                    if (CTO_MAIN_UI.activeInHierarchy)
                    {
                        Current_KM_text.text = GAME.KILOMETER_ALL + " км";
                        Current_benzin_text.text = GAME.BENZIN_CURRENT + " л";

                        DTP_ALL_Text.text = "" + GAME.DTP_ALL;

                        car_status_img.fillAmount = DAMAGE_SYSTEM.CAR_LEVEL;
                        // CAR_LEVEL * 10000 / 100 is CAR_LEVEL * 100. For example, a level of
                        // 0.756 gives 75.6, which rounds to "76 %".
                        car_status_text.text = Mathf.Round(DAMAGE_SYSTEM.CAR_LEVEL * 10000 / 100) + " %";

                        // Any positive remaining search time counts as being searched for.
                        if (DPS_SERVICE_.DPS_SEARCH_TIME > 0)
                        {
                            in_POLICE_SEARCH.text = "ДА";
                        }
                        else
                        {
                            in_POLICE_SEARCH.text = "НЕТ";
                        }
                    }
                }
                else
                {

                    if (CTO_MAIN_UI.activeInHierarchy)
                    {
                        Current_KM_text.text = GAME.KILOMETER_ALL + " km";
                        Current_benzin_text.text = GAME.BENZIN_CURRENT + " L";

                        DTP_ALL_Text.text = "" + GAME.DTP_ALL;

                        car_status_img.fillAmount = DAMAGE_SYSTEM.CAR_LEVEL;
                        car_status_text.text = Mathf.Round(DAMAGE_SYSTEM.CAR_LEVEL * 10000 / 100) + " %";

                        if (DPS_SERVICE_.DPS_SEARCH_TIME > 0)
                        {
                            in_POLICE_SEARCH.text = "YES";
                        }
                        else
                        {
                            in_POLICE_SEARCH.text = "NO";
                        }
                    }
                }
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            } // END DPS CHASE

            // The prompt appears only when the car is slower than 1, no panel is open, V_CTO is
            // still 0 and there is no chase. In every other case it is hidden, so it disappears as
            // soon as the car starts moving again. The operands are non-short-circuit &, so every
            // condition is evaluated on each call.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & CTO_UI.activeInHierarchy == false & V_CTO == 0 & DPS_PATRUL.CHASE == false)
            {
                UI_STOP_ENGINE.SetActive(true);
                RCC_Camera.CHANGE_CAM = 1;
                // These checks run in order. If several inspector flags are set on one station,
                // the last true one (CTO_3, then CTO_2) decides which static flag stays set.
                if (CTO_1)
                {
                    CTO_1_ = true;
                    CTO_2_ = false;
                    CTO_3_ = false;
                }
                if (CTO_2)
                {
                    CTO_1_ = false;
                    CTO_2_ = true;
                    CTO_3_ = false;

                }
                if (CTO_3)
                {
                    CTO_1_ = false;
                    CTO_2_ = false;
                    CTO_3_ = true;

                }
            }
            else
            {

                UI_STOP_ENGINE.SetActive(false);

            }
        }
    }
    /// <summary>
    /// Leaving the zone clears V_CTO so the prompt can show again at the next stop. It also hides
    /// the prompt and replaces the red or green tint.
    /// </summary>
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            V_CTO = 0;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
