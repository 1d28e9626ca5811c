/*
 * Runs a fuel stop for the player's car. While the car stays in the trigger, OnTriggerStay colours
 * the marker sprites and decides whether to show the stop-engine prompt. The public STOP_ENGINE
 * opens the fuel panel or, now and then, the repair panel; ZAPRAVKA starts a fill; OTMENA either
 * cancels a fill or leaves the station. While ZAPRAVKA_NOW is 1, Update sells one liter at a time
 * and ends the fill when the money or the tank space runs out. The static BLOW_ is shared with the
 * explosion and bystander scripts and switches the station to its blown texture.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using AppodealAds.Unity.Api;

public class BENZIN_SERVICE : MonoBehaviour {
    public Material GAS_STATION_MAT;
    public Texture GAS_STATION_TEX;
    public Texture GAS_STATION_TEX_BLOW;
    public Text WELCOME_TEXT;
    public Image ICON;
    public Text OTMENA_TEXT;
    public AudioClip ZAPR_END_AUDIO;
    /// <summary>
    /// Price of one liter. It is an int from Random.Range(15, 35), so 15 to 34. It is rolled in
    /// Awake and may be rolled again when the car leaves.
    /// </summary>
    private int LITR_COST_;
    /// <summary>
    /// Progress toward the next liter. Update adds ten per second and sells a liter each time the
    /// value passes 1. It is -1 after Awake and after leaving, so the first liter of a visit takes
    /// about 0.2 s instead of 0.1 s.
    /// </summary>
    private float ZAPR;
    /// <summary>
    /// 1 while a fill is running and 0 otherwise. ZAPRAVKA, OTMENA and the end of a fill in Update
    /// switch it.
    /// </summary>
    private int ZAPRAVKA_NOW;
    public Text BENZ_CUR_ALL;
    public Text STATUS;
    /// <summary>
    /// Set to 1 while the player is at the station panel. It goes back to 0 when the player leaves
    /// the trigger, and it keeps the stop-engine prompt hidden meanwhile.
    /// </summary>
    public static int V_ZAPRAVKE = 0;
    /// <summary>
    /// Countdown after the station explodes. It is set to 10 elsewhere and lowered in Update until
    /// it falls below 0.1 and snaps to 0.
    /// </summary>
    public static float BLOW_ = 0f;
    public GameObject ZAPR_BUTTON;
    public GameObject OTMENA_BUT;
    public GameObject OTMENA_BUT2;
    public GameObject ZAPRAVKA_REMONT_UI;
    public Image BENZ_POLOSA;
    public Text MY_MONEY;
    public Text LITR_COST;
    public GameObject ENGINE_RUN;
    public GameObject ZAPRKAVKA_UI;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public GameObject UI_STOP_ENGINE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    int cost_rnd;
    /// <summary>
    /// Seconds left in a repair period. A value of 0 means none is running and lets STOP_ENGINE
    /// roll REMONT again.
    /// </summary>
    private float REMONT_TIME;
    /// <summary>
    /// Roll from 0 to 11 made in STOP_ENGINE. Only 1 opens the repair panel, a 1 in 12 chance.
    /// </summary>
    private int REMONT;
    public GameObject player;
    void Awake() {

        // BLOW_ and V_ZAPRAVKE are static and would otherwise keep their values from an earlier
        // scene, so both are reset here along with the texture and the panels.
        GAS_STATION_MAT.mainTexture = GAS_STATION_TEX;
        BLOW_ = 0;
        if (GAME.LANGUAGE == "RUSSIAN") { STATUS.text = "Ожидание"; } else { STATUS.text = "Waiting"; }
        OTMENA_BUT2.SetActive(false);
        ZAPR = -1;
        ZAPRAVKA_NOW = 0;
        ZAPRKAVKA_UI.SetActive(false);
        UI_STOP_ENGINE.SetActive(false);
        V_ZAPRAVKE = 0;
        LITR_COST_ = UnityEngine.Random.Range(15, 35);
    }

    /// <summary>
    /// Turns the engine off, holds the handbrake and hides the driving canvas while a station panel
    /// is open. OTMENA releases the handbrake again.
    /// </summary>
    public void STOP_ENGINE() {
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        // A new repair roll happens only when no repair period is running. While REMONT_TIME is
        // above 0, REMONT keeps its last value, so stopping during a running repair shows the
        // repair panel again and restarts the timer.
        if (REMONT_TIME == 0) {
            REMONT = UnityEngine.Random.Range(0, 12);
        }
        if (REMONT == 1) {
            // Int Random.Range gives 40 to 69 seconds, which Update counts down in real time.
            REMONT_TIME = UnityEngine.Random.Range(40, 70);
            ZAPRKAVKA_UI.SetActive(false);
            ZAPRAVKA_REMONT_UI.SetActive(true);
        } else {
            ZAPRKAVKA_UI.SetActive(true);
        }
        V_ZAPRAVKE = 1;
        RCC_Camera.CHANGE_CAM = 1;
        if (GAME.LANGUAGE == "RUSSIAN") { MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб"; } else { MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub"; }
        if (GAME.LANGUAGE == "RUSSIAN") { LITR_COST.text = "" + LITR_COST_ + " Руб"; } else { LITR_COST.text = "" + LITR_COST_ + " Rub"; }
        // The fuel bar fills against 350 liters with the double tank and 175 otherwise. For
        // example, 87 liters in a single tank gives 87/175 ≈ 0.50. The float cast keeps the
        // division from rounding down to 0.
        if (GAME.BENZIN_DOUBLEBAK == 1) { BENZ_POLOSA.GetComponent<Image>().fillAmount = (float)GAME.BENZIN_CURRENT / 350; } else { BENZ_POLOSA.GetComponent<Image>().fillAmount = (float)GAME.BENZIN_CURRENT / 175; }
        if (GAME.BENZIN_DOUBLEBAK == 1) { ICON.GetComponent<Image>().fillAmount = (float)GAME.BENZIN_CURRENT / 350; } else { ICON.GetComponent<Image>().fillAmount = (float)GAME.BENZIN_CURRENT / 175; }
        if (GAME.LANGUAGE == "RUSSIAN") {
            BENZ_CUR_ALL.text = GAME.BENZIN_CURRENT + " / " + GAME.BENZIN_ALL + " л";
            // These four hour checks pick the greeting. For whole hours, 7–11 is morning, 12–18 is
            // day, 19–23 is evening and 0–6 is night. An hour outside 0–23 leaves the earlier
            // text.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                WELCOME_TEXT.text = "Доброе утро! Сеть заправок АЗС 24 приветствует вас!";
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
                WELCOME_TEXT.text = "Добрый день! Сеть заправок АЗС 24 приветствует вас!";
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
                WELCOME_TEXT.text = "Добрый вечер! Сеть заправок АЗС 24 приветствует вас!";
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
                WELCOME_TEXT.text = "Доброй ночи! Сеть заправок АЗС 24 приветствует вас!";
        } else {
            BENZ_CUR_ALL.text = GAME.BENZIN_CURRENT + " / " + GAME.BENZIN_ALL + " L";
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
                WELCOME_TEXT.text = "Good morning! The network of gas stations 24 welcomes you!";
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
                WELCOME_TEXT.text = "Good day! The network of gas stations 24 welcomes you!";
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
                WELCOME_TEXT.text = "Good evening! The network of gas stations 24 welcomes you!";
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
                WELCOME_TEXT.text = "Good night! The network of gas stations 24 welcomes you!";
        }
        ZAPR_BUTTON.SetActive(true);
        OTMENA_BUT.SetActive(true);
        OTMENA_BUT2.SetActive(false);
        // Money shows red when negative and white otherwise. Update repeats this check while
        // filling.
        if (GAME.PLAYER_MONEY < 0) {
            MY_MONEY.GetComponent<Text>().color = new Color(1f, 0f, 0f);
        } else {
            MY_MONEY.GetComponent<Text>().color = new Color(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Acts by state. During a fill it only stops the fill and returns to the waiting state.
    /// Otherwise it closes the station panel and raises the save flag. Both paths release the
    /// handbrake and hide the repair panel.
    /// </summary>
    public void OTMENA() {
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        ZAPRAVKA_REMONT_UI.SetActive(false);
        if (ZAPRAVKA_NOW == 1) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                OTMENA_TEXT.text = "Выход";
                ZAPRAVKA_NOW = 0;
                // Zero, not -1, drops the partial progress toward the next liter. Only whole
                // liters are ever charged.
                ZAPR = 0;
                STATUS.text = "Ожидание";
            } else {
                OTMENA_TEXT.text = "Quit";
                ZAPRAVKA_NOW = 0;
                ZAPR = 0;
                STATUS.text = "Waiting";
            }
            ZAPR_BUTTON.SetActive(true);
            OTMENA_BUT.SetActive(true);
            OTMENA_BUT2.SetActive(false);
            // Disabling the AudioSource stops the pump sound enabled in ZAPRAVKA. The end clip
            // plays at the camera position.
            gameObject.GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);
        } else {

            // V_ZAPRAVKE stays 1 until OnTriggerExit, which keeps the stop-engine prompt from
            // reappearing while the car is still inside the trigger.
            GAME.SAVE_GAME = true;
            GAME.BLUR_UI = false;
            gameObject.GetComponent<AudioSource>().enabled = false;
            ENGINE_RUN.SetActive(true);
            ZAPRKAVKA_UI.SetActive(false);
        }
    }

    /// <summary>
    /// Starts a fill only if the tank is not full, no fill is running and the player can pay for at
    /// least one liter. Otherwise the press does nothing. Liters are then sold in Update, not here.
    /// </summary>
    public void ZAPRAVKA() {
        if (GAME.BENZIN_CURRENT < GAME.BENZIN_ALL & ZAPRAVKA_NOW == 0 & GAME.PLAYER_MONEY >= LITR_COST_) {
            if (GAME.LANGUAGE == "RUSSIAN") {
                OTMENA_TEXT.text = "Отмена";
                STATUS.text = "Заправка";
            } else {
                OTMENA_TEXT.text = "Cancel";
                STATUS.text = "Fill";
            }

            gameObject.GetComponent<AudioSource>().enabled = true;
            ZAPRAVKA_NOW = 1;
            ZAPR_BUTTON.SetActive(false);
            OTMENA_BUT.SetActive(false);
            OTMENA_BUT2.SetActive(true);
        }
    }
    void Update() {
        // BLOW_ drops by 1 every 50 seconds, so from 10 it takes about (10 − 0.1) × 50 ≈ 495 s
        // before the normal texture returns.
        if (BLOW_ > 0) {
            GAS_STATION_MAT.mainTexture = GAS_STATION_TEX_BLOW;
            BLOW_ -= Time.deltaTime / 50;
            if (BLOW_ < 0.1f) {
                GAS_STATION_MAT.mainTexture = GAS_STATION_TEX;
                BLOW_ = 0;
            }
        }
        if (ZAPRAVKA_NOW == 1) {
            if (GAME.PLAYER_MONEY < 0) {
                MY_MONEY.GetComponent<Text>().color = new Color(1f, 0f, 0f);
            } else {
                MY_MONEY.GetComponent<Text>().color = new Color(1f, 1f, 1f);
            }
            // Ten units per second means a liter about every 0.1 s, and at most one per frame. The
            // overshoot past 1 is lost when ZAPR is reset to 0. For example, at 30 fps ZAPR passes
            // 1 on the fourth frame, giving 7.5 liters per second.
            ZAPR += Time.deltaTime * 10;
            if (ZAPR > 1) {
                ZAPR = 0;
                // Each liter is paid as it is added. For example, 40 liters at a price of 20 cost
                // 800 in total.
                GAME.PLAYER_MONEY -= LITR_COST_;
                GAME.BENZIN_CURRENT += 1;
                if (GAME.LANGUAGE == "RUSSIAN") { MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб"; } else { MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub"; }
                if (GAME.LANGUAGE == "RUSSIAN") { LITR_COST.text = "" + LITR_COST_ + " Руб"; } else { LITR_COST.text = "" + LITR_COST_ + " Rub"; }
                if (GAME.LANGUAGE == "RUSSIAN") {
                    BENZ_CUR_ALL.text = GAME.BENZIN_CURRENT + " / " + GAME.BENZIN_ALL + " л";
                } else {
                    BENZ_CUR_ALL.text = GAME.BENZIN_CURRENT + " / " + GAME.BENZIN_ALL + " L";
                }
                if (GAME.BENZIN_DOUBLEBAK == 1) { ICON.GetComponent<Image>().fillAmount = (float)GAME.BENZIN_CURRENT / 350; } else { ICON.GetComponent<Image>().fillAmount = (float)GAME.BENZIN_CURRENT / 175; }
                if (GAME.BENZIN_DOUBLEBAK == 1) { BENZ_POLOSA.GetComponent<Image>().fillAmount = (float)GAME.BENZIN_CURRENT / 350; } else { BENZ_POLOSA.GetComponent<Image>().fillAmount = (float)GAME.BENZIN_CURRENT / 175; }
            }

            // The fill ends after the liter that fills the tank, or after the liter that leaves
            // less money than one liter costs. The achievement is reported only in the full-tank
            // case.
            if (GAME.PLAYER_MONEY < LITR_COST_ || GAME.BENZIN_CURRENT >= GAME.BENZIN_ALL) {
                if (GAME.BENZIN_CURRENT >= GAME.BENZIN_ALL) {
                    if (Social.localUser.authenticated) {
                        Social.ReportProgress("YOUR_ACHIEVEMENT_ID_FULL_TANK", 100, (bool success) => {
                        });
                    }
                }
                if (!MENU_MANAGER.PREMIUM_VERSION) {
                    // Non-premium players see an ad on half of the finished fills. If a rewarded
                    // video cannot be shown, an interstitial is requested.
                    int rnd = UnityEngine.Random.Range(0, 2);
                    if (rnd == 1) {
                        if (Appodeal.canShow(Appodeal.REWARDED_VIDEO)) {
                            Appodeal.show(Appodeal.REWARDED_VIDEO);
                        } else {
                            Appodeal.show(Appodeal.INTERSTITIAL);
                        }
                    }
                }
                if (GAME.LANGUAGE == "RUSSIAN") {
                    OTMENA_TEXT.text = "Готово";
                    WELCOME_TEXT.text = "Спасибо за выбор нашей АЗС! Удачного пути!";
                    STATUS.text = "Ожидание";
                } else {
                    OTMENA_TEXT.text = "Complete";
                    WELCOME_TEXT.text = "Thank you for choosing our gas station! Have a good day!";
                    STATUS.text = "Waiting";
                }
                // The panel stays open in the waiting state. Because ZAPRAVKA_NOW is now 0, the
                // next OTMENA takes the leave branch.
                ZAPRAVKA_NOW = 0;
                ZAPR = 0;
                gameObject.GetComponent<AudioSource>().enabled = false;
                AudioSource.PlayClipAtPoint(ZAPR_END_AUDIO, Camera.main.transform.position);
            }
        }
        // REMONT_TIME is snapped to 0 below 0.1 because STOP_ENGINE rolls a new repair only when
        // the value is exactly 0.
        if (REMONT_TIME > 0) {
            REMONT_TIME -= Time.deltaTime;
            if (REMONT_TIME < 0.1f) {
                REMONT_TIME = 0;
            }
        }
    }
    /// <summary>
    /// Runs every physics step while a collider stays in the trigger. Only the object tagged Player
    /// is handled.
    /// </summary>
    void OnTriggerStay(Collider car) {
        if (car.gameObject.tag == "Player") {
            // The markers turn red while the station is blown or a chase is on, and green
            // otherwise.
            if (BLOW_ > 0 | DPS_PATRUL.CHASE) {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 0f, 0f, 0.6f);
            } else if (BLOW_ == 0 & !DPS_PATRUL.CHASE) {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 1f, 0f, 0.6f);
            }
            // The prompt needs all of these: the car almost stopped (speed under 1), no station
            // panel open, V_ZAPRAVKE at 0, no chase, no explosion countdown and no blurred UI. If
            // any one fails, the prompt is hidden.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & ZAPRKAVKA_UI.activeInHierarchy == false & V_ZAPRAVKE == 0 & ZAPRAVKA_REMONT_UI.activeInHierarchy == false & !DPS_PATRUL.CHASE & BLOW_ == 0 & !GAME.BLUR_UI) {
                UI_STOP_ENGINE.SetActive(true);
                if (GAME.LANGUAGE == "RUSSIAN") { OTMENA_TEXT.text = "Выход"; } else { OTMENA_TEXT.text = "Quit"; }
            } else {
                UI_STOP_ENGINE.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Clearing V_ZAPRAVKE lets the prompt show on the next visit. Setting ZAPR to -1 makes that
    /// visit's first liter take about 0.2 s.
    /// </summary>
    void OnTriggerExit(Collider car) {
        if (car.gameObject.tag == "Player") {
            V_ZAPRAVKE = 0;
            ZAPR = -1;
            // cost_rnd is 0 to 5, so the price is re-rolled on about one exit in six and kept
            // otherwise.
            cost_rnd = UnityEngine.Random.Range(0, 6);
            if (cost_rnd == 1) {
                LITR_COST_ = UnityEngine.Random.Range(15, 35);
            }
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }

    }
}
