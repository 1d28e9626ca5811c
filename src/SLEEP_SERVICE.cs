/*
 * A rest stop inside a trigger zone, covering parking, paid resting and leaving again. While the
 * player's car stands inside the zone, OnTriggerStay tints the markers and, once the car is
 * stopped and no chase or passenger pickup is active, shows the stop-engine prompt. STOP_ENGINE
 * parks the car and opens the rest panel. ZAPRAVKA starts resting, and Update then raises
 * GAME.SLEEP by 0.01 per tick and charges money for each tick until energy is full. OTMENA either
 * interrupts the rest or closes the panel, and OnTriggerExit clears the parking state. The static
 * SLP and V_STOYANKE flags are visible to other classes.
 */
using System;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class SLEEP_SERVICE : MonoBehaviour
{
    /// <summary>
    /// Price shown on the panel, from 5 to 14. Each rest tick charges SLEEP_COST_/5 in integer
    /// division, so 5–9 costs 1 per tick and 10–14 costs 2.
    /// </summary>
    int SLEEP_COST_;
    /// <summary>
    /// Set to 1 on each rest tick and to 0 when resting ends or is interrupted.
    /// </summary>
    public static int SLP;
    /// <summary>
    /// Tick timer that Update advances by 4 per second and resets after each tick. It starts at -1
    /// after Awake or leaving the zone, so the first tick takes about 0.5 s instead of 0.25 s.
    /// </summary>
    float SLEEP;
    /// <summary>
    /// 1 while resting is in progress. Update only does work when it is 1.
    /// </summary>
    int SLEEP_NOW;
    public GameObject CAMERA, ZAPR_BUTTON, OTMENA_BUTTON2, OTMENA_BUTTON, ENGINE_RUN, ZAPRKAVKA_UI, UI_CANVAS, UI_STOP_ENGINE, SPR1, SPR2, SPR3, player;
    public Text WELCOME_TEXT, PERCENT_ENERGY, OTMENA_TEXT, STATUS_TEXT, MY_MONEY, SLEEP_COST;
    public Image ICON, SLEEP_POLOSA, BRAKE_BUTTON;
    public AudioClip ZAPR_END_AUDIO;
    /// <summary>
    /// Becomes 1 once the engine is stopped here, and stays 1 until the car leaves the zone. While
    /// it is 1, the stop-engine prompt is blocked.
    /// </summary>
    public static int V_STOYANKE;
    int cost_rnd;
    /// <summary>
    /// Rotation angle for the spinning camera during rest. It is never reset, so it keeps growing
    /// across rests.
    /// </summary>
    float yaw;
    /// <summary>
    /// Static flags are reset here and a starting price is drawn. Random.Range with ints excludes
    /// 15.
    /// </summary>
    void Awake()
    {
        SLP = 0;
        SLEEP = -1;
        SLEEP_NOW = 0;
        ZAPRKAVKA_UI.SetActive(false);
        UI_STOP_ENGINE.SetActive(false);
        V_STOYANKE = 0;
        SLEEP_COST_ = UnityEngine.Random.Range(5, 15);
    }
    public void STOP_ENGINE()
    {
        // GAME.BLUR_UI also blocks the stop-engine prompt in OnTriggerStay while the panel is
        // open.
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        // The engine is switched off and the handbrake fully applied, so the car stays put while
        // the panel is open.
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        V_STOYANKE = 1;
        RCC_Camera.CHANGE_CAM = 1;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            SLEEP_COST.text = "" + SLEEP_COST_ + " Руб";
            MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб";
            // The four hour ranges 7–11, 12–18, 19 and up, and 0–6 are disjoint, so exactly one
            // greeting applies to each whole hour. Hour 6, for example, fails the first test and
            // gets the night greeting.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Доброе утро! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Добрый день! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR > 18)
            {
                WELCOME_TEXT.text = "Добрый вечер! Место отдыха в вашем распоряжении!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Доброй ночи! Место отдыха в вашем распоряжении!";
            }
            // Energy in 0..1 is shown as a whole percent by integer division. For 0.4567, Round
            // gives 4567, and 4567/100 gives 45.
            PERCENT_ENERGY.text = "Энергия: " + (int)Mathf.Round(GAME.SLEEP * 10000) / 100 + " %";
        }
        else
        {
            SLEEP_COST.text = "" + SLEEP_COST_ + " Rub";
            MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub";
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Good morning! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Good day! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR > 18)
            {
                WELCOME_TEXT.text = "Good evening! The place of rest is at your disposal!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Good night! The place of rest is at your disposal!";
            }
            PERCENT_ENERGY.text = "Energy: " + (int)Mathf.Round(GAME.SLEEP * 10000) / 100 + " %";
        }
        // The bar fill uses the same 0..1 energy value directly.
        SLEEP_POLOSA.GetComponent<Image>().fillAmount = GAME.SLEEP;
        ZAPR_BUTTON.SetActive(true);
        OTMENA_BUTTON.SetActive(true);
        ZAPRKAVKA_UI.SetActive(true);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            OTMENA_TEXT.text = "Отмена";
            STATUS_TEXT.text = "Ожидание";
        }
        else
        {
            OTMENA_TEXT.text = "Cancel";
            STATUS_TEXT.text = "Waiting";
        }
        // A negative balance is drawn in red, and any other balance in white.
        if (GAME.PLAYER_MONEY < 0)
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
        }
        else
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
        }

    }
    /// <summary>
    /// Releases the handbrake and restores the follow camera in both cases. If a rest is running,
    /// it stops the rest and leaves the panel open so the player can restart. Otherwise it closes
    /// the panel and flags the game for saving.
    /// </summary>
    public void OTMENA()
    {
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        CAMERA.GetComponent<RCC_Camera>().enabled = true;
        Camera.main.transform.localRotation = Quaternion.Euler(-2, 0, 0);
        if (SLEEP_NOW == 1)
        {
            // Energy already gained by the interrupted rest is kept. Only the tick state is
            // cleared.
            SLP = 0;
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                OTMENA_TEXT.text = "Выход";
                SLEEP_NOW = 0;
                SLEEP = 0;
                STATUS_TEXT.text = "Ожидание";
            }
            else
            {
                OTMENA_TEXT.text = "Quit";
                SLEEP_NOW = 0;
                SLEEP = 0;
                STATUS_TEXT.text = "Waiting";
            }
            ZAPR_BUTTON.SetActive(true);
            OTMENA_BUTTON.SetActive(true);
            OTMENA_BUTTON2.SetActive(false);
            gameObject.GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);
        }
        else
        {
            GAME.SAVE_GAME = true;
            GAME.BLUR_UI = false;
            gameObject.GetComponent<AudioSource>().enabled = false;
               ENGINE_RUN.SetActive(true);
            ZAPRKAVKA_UI.SetActive(false);
              OTMENA_BUTTON2.SetActive(false);
        }

    }
    /// <summary>
    /// Starts resting only when energy is below full and no rest is running, so repeated presses do
    /// nothing. The follow camera is disabled so that Update can spin Camera.main freely.
    /// </summary>
    public void ZAPRAVKA()
    {
        if (GAME.SLEEP < 1 & SLEEP_NOW == 0)
        {
            CAMERA.GetComponent<RCC_Camera>().enabled = false;
            OTMENA_BUTTON.SetActive(false);
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STATUS_TEXT.text = "Отдых";
            }
            else
            {
                STATUS_TEXT.text = "Rest";
            }
            gameObject.GetComponent<AudioSource>().enabled = true;
            SLEEP_NOW = 1;
            ZAPR_BUTTON.SetActive(false);
            // OTMENA_BUTTON2 replaces the hidden cancel button while resting. OTMENA hides it
            // again.
            OTMENA_BUTTON2.SetActive(true);
        }
    }
    /// <summary>
    /// Runs only during a rest. It refreshes the money display every frame, spins the camera and
    /// applies one energy tick each time SLEEP passes 1. For example, from 50% energy about 50
    /// ticks, or roughly 12.5 s, are needed, each charging 1 or 2.
    /// </summary>
    void Update()
    {
        if (SLEEP_NOW == 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб";
                if (GAME.PLAYER_MONEY < 0)
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
                }
                else
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
                }
                WELCOME_TEXT.text = "Спокойной ночи!";
            }
            else
            {
                MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub";
                if (GAME.PLAYER_MONEY < 0)
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
                }
                else
                {
                    MY_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
                }
                WELCOME_TEXT.text = "Good night!";
            }
            Camera.main.transform.rotation = Quaternion.Euler(0, yaw, 0);
            // The camera turns at 5 degrees per second.
            yaw = yaw + Time.deltaTime * 5;
            SLEEP = SLEEP + Time.deltaTime * 4;
            if (SLEEP > 1)
            {
                // Charges per tick, not once per rest, and the balance is allowed to go negative.
                GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - SLEEP_COST_ / 5;
                // Range(0, 2) yields 0 or 1, so TOD_Time.SET_HOUR is set on about half of the
                // ticks. Street_light reacts when it is 1.
                int hour_rnd = UnityEngine.Random.Range(0, 2);
                if (hour_rnd == 1)
                {
                    TOD_Time.SET_HOUR = 1;
                }
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    // This shows the energy before this tick's increment, so the display lags the
                    // bar by one tick.
                    PERCENT_ENERGY.text = "Энергия: " + (int)Mathf.Round(GAME.SLEEP * 10000) / 100 + " %";
                }
                else
                {
                    PERCENT_ENERGY.text = "Energy: " + (int)Mathf.Round(GAME.SLEEP * 10000) / 100 + " %";
                }
                SLP = 1;
                // Repeated float additions of 0.01 can land slightly above 1. The completion
                // branch below sets the value back to exactly 1.
                GAME.SLEEP = GAME.SLEEP + 0.01f;
                SLEEP_POLOSA.GetComponent<Image>().fillAmount = GAME.SLEEP;
                SLEEP = 0;
            }
            // This check runs in the same frame as the tick that reaches full energy.
            if (GAME.SLEEP >= 1)
            {

                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool success) => {

                    });
                }
                if (MENU_MANAGER.PREMIUM_VERSION == false)
                {
                    // Non-premium players get an ad after about half of completed rests; if a
                    // rewarded video can't show, an interstitial is requested without a canShow check.
                    int ad_rnd = UnityEngine.Random.Range(0, 2);
                    if (ad_rnd == 1)
                    {
                        if (Appodeal.canShow(Appodeal.REWARDED_VIDEO))
                        {
                            Appodeal.show(Appodeal.REWARDED_VIDEO);
                        }
                        else
                        {
                            Appodeal.show(Appodeal.INTERSTITIAL);
                        }
                    }
                }
                // Completion leaves the panel open with a done label and stops resting. Closing
                // the panel then goes through OTMENA's non-resting branch.
                SLP = 0;
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    WELCOME_TEXT.text = "Спасибо за выбор нашей парковки! Удачного пути!";
                    CAMERA.GetComponent<RCC_Camera>().enabled = true;
                    Camera.main.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    GAME.SLEEP = 1;
                    PERCENT_ENERGY.text = "Энергия: 100 %";
                    OTMENA_TEXT.text = "Готово";
                    STATUS_TEXT.text = "Ожидание";
                }
                else
                {
                    WELCOME_TEXT.text = "Thank you for choosing our parking! Have a good day!";
                    CAMERA.GetComponent<RCC_Camera>().enabled = true;
                    Camera.main.transform.localRotation = Quaternion.Euler(0, 0, 0);
                    GAME.SLEEP = 1;
                    PERCENT_ENERGY.text = "Energy: 100 %";
                    OTMENA_TEXT.text = "Complete";
                    STATUS_TEXT.text = "Waiting";
                }
                SLEEP_NOW = 0;
                SLEEP = 0;
                gameObject.GetComponent<AudioSource>().enabled = false;
                AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);
            }
        }
    }
    /// <summary>
    /// Runs every physics step while the player's car is inside the zone. The markers turn red when
    /// parking is unavailable and green otherwise.
    /// </summary>
    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            if (DPS_PATRUL.CHASE == true || PASSENGER_SERVICE.PASSENGER_PICKUP == true)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            }
            // The prompt appears only when all of these hold: the car is nearly stopped, the panel
            // is closed, the car is not already parked, there is no chase or pickup, and the UI is
            // not blurred. In any other case it is hidden every step.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & ZAPRKAVKA_UI.activeInHierarchy == false
                & V_STOYANKE == 0 & DPS_PATRUL.CHASE == false & PASSENGER_SERVICE.PASSENGER_PICKUP == false & GAME.BLUR_UI == false)
            {
                UI_STOP_ENGINE.SetActive(true);
                RCC_Camera.CHANGE_CAM = 1;
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    // This preset label lets the later non-resting OTMENA call close the panel.
                    OTMENA_TEXT.text = "Выход";
                }
                else
                {
                    OTMENA_TEXT.text = "Quit";
                }
            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }


        }

    }
    /// <summary>
    /// Parking state is reset when the player leaves.
    /// </summary>
    void OnTriggerExit(Collider car)
    {
        // SLEEP goes back to -1, so the next first tick takes longer, as noted on the field.
        if (car.gameObject.tag == "Player")
        {
            V_STOYANKE = 0;
            SLEEP = -1;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
            // Range(0, 5) yields 0 to 4, so a new price from 5 to 14 is drawn about one time in
            // five exits.
            cost_rnd = UnityEngine.Random.Range(0, 5);
            if (cost_rnd == 1)
            {
                SLEEP_COST_ = UnityEngine.Random.Range(5, 15);
            }
        }
    }
}
