/*
 * Runs the traffic-police encounter: on a sector change it may place roadblock prefabs at fixed
 * points, and it drives the chase timer bar and the stop-and-check dialog. STOP_ENGINE opens the
 * dialog, freezes the player's car and fills in the check reason, respect label and greeting.
 * CHECK_ then starts a progress bar that Update advances until the check is finished. OTMENA2 lets
 * the player drive on after the dialog, OTMENA turns a refusal into a chase, and CHECK_BRIBE
 * resolves a bribe either way. State is shared through the statics here (DPS_SEARCH_TIME, V_DPS)
 * and through flags on DPS_PATRUL (SECTOR_CHANGED, CHASE, AFTER_CHECK) and GAME.
 */
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class DPS_SERVICE_ : MonoBehaviour
{
    /// <summary>
    /// Roadblock prefab that Update clones at fixed world positions for each sector.
    /// </summary>
    public GameObject DPS_PREFAB_BLOCKPOST;

    public GameObject RADIO_UI;
    public GameObject GOOD_LUCK_UI;

    public GameObject DPS_SEARCH_UI;
    public Image DPS_SEARCH_POLOSA;
    /// <summary>
    /// Chase bar level, shared statically; Update drains it, shows it while it is above 0 and the
    /// time scale allows, and hides it near zero.
    /// </summary>
    public static float DPS_SEARCH_TIME;
    public GameObject TARGET_OBJ;
    public GameObject FINISH_OBJ;
    public Text RESPECT_TEXT;
    public GameObject QUIT_BUTTON;
    public GameObject CANCEL_BUTTON;
    public GameObject ACCEPT_BUTTON;
    public GameObject BRIBE_BUTTON;
    public GameObject BRIBE_UI;
    public Text WELCOME_TEXT;
    public Text FINISH_TEXT;
    public Text TARGET_TEXT;
    /// <summary>
    /// Index of the check reason picked in STOP_ENGINE: 0 to 4 from the random roll, -1 in cargo
    /// mode, or forced to 1 when DESTROY_FARA is 1.
    /// </summary>
    private int TARGET_RND;
    public Text CHECK_PERCENT;
    public Image CHECK_POLOSA;
    public GameObject ENGINE_RUN, DPS_UI, UI_CANVAS;
    public Image BRAKE_BUTTON;
    public GameObject UI_STOP_ENGINE;
    /// <summary>
    /// 1 while the car is held at a stop (set in STOP_ENGINE), 0 once OTMENA2 or a successful bribe
    /// releases it.
    /// </summary>
    public static int V_DPS;
    /// <summary>
    /// Car carrying RCC_CarControllerV3; the dialog methods switch its engine and handbrake.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Check progress, from 0 to just past 0.99; it grows only while CHECK is 1.
    /// </summary>
    float CHECK_TIME;
    /// <summary>
    /// 1 while a check is running (set by CHECK_), 0 otherwise.
    /// </summary>
    int CHECK;
    int block_post_rnd;
    int rnd_a;

    void Awake()
    {
        // Statics outlive a scene in Unity, so they are cleared here for each new instance;
        // without this a chase bar from an earlier scene would carry over.
        DPS_SEARCH_TIME = 0;
        V_DPS = 0;

        if (GAME.LANGUAGE == "RUSSIAN")
        { CHECK_PERCENT.GetComponent<Text>().text = "Ожидание"; }
        else
        { CHECK_PERCENT.GetComponent<Text>().text = "Waiting"; }

        CHECK = 0;
        QUIT_BUTTON.SetActive(false);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            // With whole hours the bands are 7–11 morning, 12–18 day, 19–23 evening and 0–6 night;
            // for example, hour 19 passes only the evening test. An hour outside 0–23 leaves the
            // text unchanged.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) { WELCOME_TEXT.text = "Доброе утро! Вас приветствует сотрудник Дорожно-патрульной службы!"; }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) { WELCOME_TEXT.text = "Добрый день! Вас приветствует сотрудник Дорожно-патрульной службы!"; }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) { WELCOME_TEXT.text = "Добрый вечер! Вас приветствует сотрудник Дорожно-патрульной службы!"; }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) { WELCOME_TEXT.text = "Доброй ночи! Вас приветствует сотрудник Дорожно-патрульной службы!"; }
        }
        else
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) { WELCOME_TEXT.text = "Good morning! You are welcomed by the employee of Traffic police!"; }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) { WELCOME_TEXT.text = "Good day! You are welcomed by the employee of Traffic police!"; }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) { WELCOME_TEXT.text = "Good evening! You are welcomed by the employee of Traffic police!"; }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) { WELCOME_TEXT.text = "Good night! You are welcomed by the employee of Traffic police!"; }
        }
    }

    void Update()
    {
        // The flag is consumed once per sector change and cleared at the end whether or not posts
        // were spawned, so a failed roll is not retried for that sector.
        if (DPS_PATRUL.SECTOR_CHANGED)
        {
            // Random.Range on ints excludes the upper bound, so this gives 0 or 1 and posts appear
            // on half of the sector changes.
            block_post_rnd = Random.Range(0, 2);
            if (block_post_rnd == 1)
            {
                // The OLD_SECTOR test skips spawning when the sector did not really change. Each
                // post is created with this object's rotation and then turned to fixed Euler
                // angles for that spot.
                if (GAME.CURRENT_SECTOR == 0 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2175.7f, 4.6f, 56f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(1.4f, -3f,0f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1078.8f, 0.1f, 232f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(0f, -74f, 0f);
                }

                if (GAME.CURRENT_SECTOR == 1 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(767.7f, 26f, 66.7f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(-0.2f, -51.6f, 2f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(508f, 16.8f, 602f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(1f, -88f, 0f);
                }


                if (GAME.CURRENT_SECTOR == 2 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2577f, 26.2f, 385f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(-0.4f, 58.6f, -0.7f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2895f, 15.8f, 686f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(1f, -92f, 0f);
                }

                if (GAME.CURRENT_SECTOR == 3 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1945.6f, 49f, 414f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(-3f, -109f, 0.3f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1429.7f, 18.7f, 165f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(1.1f, -22f, -0.28f);
                }


                if (GAME.CURRENT_SECTOR == 4 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1418.3f, 70f, 2297f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(-1f, -88f, 4.3f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(578f, 37.5f, 1436f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(2.6f, -80f, -2f);
                }

                if (GAME.CURRENT_SECTOR == 5 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2610f, 33f, 1841f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(0.4f, -39f, 5.4f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2174f, 20f, 2124f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(0.5f, -90.8f, 5.2f);
                }
                if (GAME.CURRENT_SECTOR == 6 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1994f, 7.7f, 1505.6f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(0f, 3.3f, 0f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2166f, 9.3f, 1614.6f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(0f, -32.4f, 0f);
                }
                if (GAME.CURRENT_SECTOR == 7 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(1813.5f, 26.7f, 2266f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(-3f, -63.5f, -3.5f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2125f, 9.5f, 1934.7f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(1.3f, -6.5f, -1f);
                }
                if (GAME.CURRENT_SECTOR == 8 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(613f, 49.3f, 1010.7f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(-0.7f, 25.8f, -0.37f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(590.7f, 51.6f, 1258.1f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(0.27f, -115.3f, 2.7f);
                }
                if (GAME.CURRENT_SECTOR == 9 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2411.7f, 16f, 1428.8f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(-2f, -40.8f, -0.5f);
                    GameObject SPAWN_INFORMER_S_2 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(2789.5f, -2.41f, 1245f), transform.rotation);
                    SPAWN_INFORMER_S_2.gameObject.transform.eulerAngles = new Vector3(1.2f, -32.4f, -5f);
                }
                // Sector 13 gets a single post; sectors 10 to 12 and any other number get none.
                if (GAME.CURRENT_SECTOR == 13 & GAME.OLD_SECTOR != GAME.CURRENT_SECTOR)
                {
                    GameObject SPAWN_INFORMER_S_1 = (GameObject)Instantiate(DPS_PREFAB_BLOCKPOST, new Vector3(643f, 25f, 2308f), transform.rotation);
                    SPAWN_INFORMER_S_1.gameObject.transform.eulerAngles = new Vector3(2f, -14f, 3f);
                }
            }

            

            DPS_PATRUL.SECTOR_CHANGED = false;
        }

        // Ends a chase whose search bar has almost run out. Below 0.02 the bar is reset to 0 and
        // hidden. A chase that starts again sets the time to exactly 0, and is not ended here.
        if (DPS_SEARCH_TIME > 0 & DPS_SEARCH_TIME < 0.02f & DPS_SEARCH_UI.activeInHierarchy == true)
        {
            DPS_PATRUL.CHASE = false;
            DPS_SEARCH_TIME = 0;
            DPS_SEARCH_UI.SetActive(false);
        }
        // The bar drains only while Time.timeScale is exactly 1.1. At any other scale, or when the
        // time is 0, the bar is hidden and the time stays frozen. The drain is deltaTime / 180, so
        // a full bar of 1 empties in 180 seconds of scaled time; at 0.02 s per frame it loses
        // about 0.00011 per frame.
        if (DPS_SEARCH_TIME > 0 & Time.timeScale == 1.1f)
        {
            // The bar shows the value from before this frame's drain.
            DPS_SEARCH_POLOSA.fillAmount = DPS_SEARCH_TIME;
            DPS_SEARCH_TIME -= Time.deltaTime / 180;
            DPS_SEARCH_UI.SetActive(true);
            // CHASE is dropped at 0.03, a little before the check above hides the bar at 0.02.
            if (DPS_SEARCH_TIME < 0.03f)
            {
                DPS_PATRUL.CHASE = false;
            }
        }
        else
        {
            DPS_SEARCH_UI.SetActive(false);
        }

        // The step is deltaTime / 10, so the bar passes 0.99 after about 9.9 seconds of scaled
        // time; after 5 s it is half full.
        if (CHECK == 1)
        {
            CHECK_TIME += Time.deltaTime / 10;
            CHECK_POLOSA.GetComponent<Image>().fillAmount = CHECK_TIME;
            if (GAME.LANGUAGE == "RUSSIAN")
            { CHECK_PERCENT.GetComponent<Text>().text = "Проверка"; }
            else
            { CHECK_PERCENT.GetComponent<Text>().text = "Checking"; }
            // Cancel and accept are hidden while checking, so neither can be pressed mid-check.
            CANCEL_BUTTON.SetActive(false);
            ACCEPT_BUTTON.SetActive(false);
            if (CHECK_TIME > 0.99f)
            {
                // Reports full progress on an achievement through Unity's Social API only when a
                // user is signed in; the callback ignores the result.
                if (Social.localUser.authenticated)
                {
                    Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0, (bool success) =>
                    {
                        return;
                    });
                }
                // Finishing stops the dialog audio that CHECK_ turned on, marks the stop as
                // checked for OTMENA2's respect roll, and swaps the target panel for the finish
                // panel with the quit button.
                DPS_UI.GetComponent<AudioSource>().enabled = false;
                if (GAME.LANGUAGE == "RUSSIAN")
                { CHECK_PERCENT.GetComponent<Text>().text = "Ожидание"; }
                else
                { CHECK_PERCENT.GetComponent<Text>().text = "Waiting"; }
                CHECK_TIME = 1;
                DPS_PATRUL.AFTER_CHECK = true;
                QUIT_BUTTON.SetActive(true);
                FINISH_OBJ.SetActive(true);
                TARGET_OBJ.SetActive(false);
                // CHECK and CHECK_TIME go back to 0, so this block runs once per check.
                CHECK = 0;
                CHECK_TIME = 0;
                // Non-premium players see an ad after about half of the checks (Range(0, 2) gives
                // 0 or 1). A rewarded video is used when one is ready, otherwise an interstitial.
                if (!MENU_MANAGER.PREMIUM_VERSION)
                {
                    int rnd_a = UnityEngine.Random.Range(0, 2);
                    if (rnd_a == 1)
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
            }

        }

        

    }

    /// <summary>
    /// Turns on the dialog sound and sets CHECK so that Update starts filling the bar from
    /// CHECK_TIME, which STOP_ENGINE resets to 0.
    /// </summary>
    public void CHECK_()
    {
        DPS_UI.GetComponent<AudioSource>().enabled = true;
        CHECK = 1;
    }

    /// <summary>
    /// Releases the player after the dialog: hides the driving canvas, lets go of the handbrake,
    /// requests a save, clears the blur, turns on ENGINE_RUN and shows GOOD_LUCK_UI. Unlike OTMENA
    /// it starts no chase, and unlike CHECK_BRIBE it requests a save and may change respect.
    /// </summary>
    public void OTMENA2()
    {
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        DPS_UI.SetActive(false);
        GOOD_LUCK_UI.SetActive(true);
        V_DPS = 0;

        if (DPS_PATRUL.AFTER_CHECK)
        {
          

            // Range(0, 3) gives 0, 1 or 2, so a finished check lowers GAME.RESPECT one time in
            // three. Lower values map to milder labels in STOP_ENGINE, and 0 is the law-abiding
            // one.
            rnd_a = Random.Range(0, 3);
            if (rnd_a == 1)
            {
                GAME.RESPECT--;
                GAME.SHOW_RESPECT = true;
            }
        }

        // Removes every object in the scene tagged DPS_, whoever created it.
        GameObject[] a = GameObject.FindGameObjectsWithTag("DPS_");
        foreach (GameObject cone in a)
        {
            Destroy(cone);
        }
    }

    /// <summary>
    /// Acts on whatever BRIBE_UI_.Success holds when called. Success releases the player like
    /// OTMENA2, but without a save request or respect roll, and sets AFTER_CHECK. Failure gives
    /// back the engine and driving UI and starts a chase like OTMENA, and always sets a new CARGO_
    /// value.
    /// </summary>
    public void CHECK_BRIBE()
    {
        if (BRIBE_UI_.Success)
        {
            DPS_PATRUL.AFTER_CHECK = true;
            BRIBE_UI.SetActive(false);
            player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
            GAME.BLUR_UI = false;
            ENGINE_RUN.SetActive(true);
            DPS_UI.SetActive(false);
            GOOD_LUCK_UI.SetActive(true);
            V_DPS = 0;

            GameObject[] a = GameObject.FindGameObjectsWithTag("DPS_");
            foreach (GameObject cone in a)
            {
                Destroy(cone);
            }
        }
        else
        {
            player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
            GAME.BLUR_UI = false;
            player.GetComponent<RCC_CarControllerV3>().engineRunning = true;
            UI_STOP_ENGINE.SetActive(false);
            BRAKE_BUTTON.GetComponent<Image>().enabled = true;
            UI_CANVAS.SetActive(true);
            DPS_UI.SetActive(false);
            BRIBE_UI.SetActive(false);
            DPS_PATRUL.CHASE = true;
            // Integer Range excludes the upper bound, so CARGO_ is 5000 to 7999.
            DPS_FALIED.CARGO_ = Random.Range(5000, 8000);
        }
    }

    /// <summary>
    /// Moves the dialog from the y offset STOP_ENGINE uses (-75.4) up to 65.7, then opens the bribe
    /// panel.
    /// </summary>
    public void BRIBE_UI_SHOW()
    {
        DPS_UI.transform.localPosition = new Vector3(274.5f, 65.7f, 0f);
        BRIBE_UI.SetActive(true);
    }

    /// <summary>
    /// Handles a refusal: the car gets its engine and driving UI back, no DPS_ objects are removed,
    /// and CHASE is set on DPS_PATRUL. BRAKE_BUTTON and UI_CANVAS are switched off and then on
    /// again, ending enabled.
    /// </summary>
    public void OTMENA()
    {
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0f;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        player.GetComponent<RCC_CarControllerV3>().engineRunning = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = true;
        UI_CANVAS.SetActive(true);
        DPS_UI.SetActive(false);
        BRIBE_UI.SetActive(false);
        DPS_PATRUL.CHASE = true;
        // Only mafia cargo in cargo mode 1 sets the penalty values: CARGO_ 5000 to 7999 and
        // DPS_CHASE_ 2000 to 2999.
        if (GAME.CARGO_MODE == 1 & CARGO_MODE.MAFIA_CARGO_ == true)
        {
            DPS_FALIED.CARGO_ = Random.Range(5000, 8000);
            DPS_FALIED.DPS_CHASE_ = Random.Range(2000, 3000);
        }
    }

    /// <summary>
    /// Opens the stop dialog. Every dialog field is reset first (buttons, panels, AFTER_CHECK,
    /// CHECK_TIME, CHECK) so a previous stop leaves nothing behind. Then the car is frozen with the
    /// engine off and the handbrake at 1, V_DPS becomes 1 and the camera change flag is set.
    /// </summary>
    public void STOP_ENGINE()
    {
        DPS_UI.transform.localPosition = new Vector3(274.5f,-75.4f,0f);
        CHECK_POLOSA.GetComponent<Image>().fillAmount = 0;
        BRIBE_BUTTON.SetActive(false);
        CANCEL_BUTTON.SetActive(true);
        ACCEPT_BUTTON.SetActive(true);
        QUIT_BUTTON.SetActive(false);
        FINISH_OBJ.SetActive(false);
        TARGET_OBJ.SetActive(true);
        DPS_PATRUL.AFTER_CHECK = false;
        CHECK_TIME = 0;
        CHECK = 0;
        DPS_UI.SetActive(true);
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
        V_DPS = 1;
        RCC_Camera.CHANGE_CAM = 1;

       

        // Range(0, 5) gives a reason index from 0 to 4; the cargo and DESTROY_FARA branches below
        // may replace it.
        TARGET_RND = Random.Range(0, 5);

        // In cargo mode the reason is fixed to a cargo check, and TARGET_RND is set to -1 so no
        // branch below overwrites it. Mafia cargo swaps the accept button for the bribe button.
        // The bribe is clickable only when PLAYER_XP_ELOQ is 1; otherwise it is tinted red and
        // disabled, even while hidden.
        if(GAME.CARGO_MODE == 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { TARGET_TEXT.text = "Проверка груза"; }
            else
            { TARGET_TEXT.text = "Cargo check"; }
            TARGET_RND = -1;
            if (CARGO_MODE.MAFIA_CARGO_)
            {
                BRIBE_BUTTON.SetActive(true);
                ACCEPT_BUTTON.SetActive(false);
            }
            if (GAME.PLAYER_XP_ELOQ == 1)
            {
                BRIBE_BUTTON.GetComponent<Button>().interactable = true;
            }
            else
            {
                BRIBE_BUTTON.GetComponent<Image>().color = new Color(1, 0, 0, 1);
                BRIBE_BUTTON.GetComponent<Button>().interactable = false;
            }
        }
        // This runs after the cargo block, so DESTROY_FARA equal to 1 forces the vehicle-survey
        // reason even on a cargo check.
        if(RCC_CarControllerV3.DESTROY_FARA == 1)
        {
            TARGET_RND = 1;
        }
        if (TARGET_RND == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { TARGET_TEXT.text = "Проверка документов"; }
            else
            { TARGET_TEXT.text = "Verification of documents"; }

        }
        if (TARGET_RND == 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { TARGET_TEXT.text = "Осмотр транспортного средства"; }
            else
            { TARGET_TEXT.text = "Survey of the vehicle"; }
        }
        if (TARGET_RND == 2)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { TARGET_TEXT.text = "Проверка ремня безопасности"; }
            else
            { TARGET_TEXT.text = "Check of a seat belt"; }
        }
        if (TARGET_RND == 3)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { TARGET_TEXT.text = "Проверка водителя на трезвость"; }
            else
            { TARGET_TEXT.text = "Check of the driver on sobriety"; }
        }
        if (TARGET_RND == 4)
        {

            if (GAME.LANGUAGE == "RUSSIAN")
            { TARGET_TEXT.text = "Проверка аптечки и огнетушителя"; }
            else
            { TARGET_TEXT.text = "Check of the first-aid kit and fire extinguisher"; }
        }


        // Each >= test overwrites the one before, so the highest threshold reached wins: RESPECT 6
        // passes 1 through 6 and ends on SUSPICIOUS. BANDIT needs exactly 10, so 11 stops at
        // RISKY, and a negative value matches nothing and keeps the old text.
        if (GAME.RESPECT == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "ЗАКОНОПОСЛУШНЫЙ"; }
            else
            { RESPECT_TEXT.text = "LEGISLATIVE"; }
        }
        if (GAME.RESPECT >= 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "НАДЕЖНЫЙ"; }
            else
            { RESPECT_TEXT.text = "RELIABLE"; }
        }
        if (GAME.RESPECT >= 2)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "ДРУЖЕЛЮБНЫЙ"; }
            else
            { RESPECT_TEXT.text = "FRIENDLY"; }
        }
        if (GAME.RESPECT >= 3)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "ПОЛОЖИТЕЛЬНЫЙ"; }
            else
            { RESPECT_TEXT.text = "POSITIVE"; }
        }
        if (GAME.RESPECT >= 4)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "МИРНЫЙ"; }
            else
            { RESPECT_TEXT.text = "PEACEFUL"; }
        }
        if (GAME.RESPECT >= 5)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "НЕЙТРАЛЬНЫЙ"; }
            else
            { RESPECT_TEXT.text = "NEUTRAL"; }
        }
        if (GAME.RESPECT >= 6)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "ПОДОЗРИТЕЛЬНЫЙ"; }
            else
            { RESPECT_TEXT.text = "SUSPICIOUS"; }
        }
        if (GAME.RESPECT >= 7)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "ПОДОЗРЕВАЕМЫЙ"; }
            else
            { RESPECT_TEXT.text = "SUSPECT"; }
        }
        if (GAME.RESPECT >= 8f)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "ОПАСНЫЙ"; }
            else
            { RESPECT_TEXT.text = "DANGEROUS"; }
        }
        if (GAME.RESPECT >= 9)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "РИСКОВАННЫЙ"; }
            else
            { RESPECT_TEXT.text = "RISKY"; }
        }
        if (GAME.RESPECT == 10)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            { RESPECT_TEXT.text = "БАНДИТ"; }
            else
            { RESPECT_TEXT.text = "BANDIT"; }
        }

        // The greeting is rebuilt here because the game hour may have moved on since Awake; the
        // hour bands are the same.
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) { WELCOME_TEXT.text = "Доброе утро! Вас приветствует сотрудник Дорожно-патрульной службы!"; }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) { WELCOME_TEXT.text = "Добрый день! Вас приветствует сотрудник Дорожно-патрульной службы!"; }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) { WELCOME_TEXT.text = "Добрый вечер! Вас приветствует сотрудник Дорожно-патрульной службы!"; }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) { WELCOME_TEXT.text = "Доброй ночи! Вас приветствует сотрудник Дорожно-патрульной службы!"; }
        }
        else
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) { WELCOME_TEXT.text = "Good morning! You are welcomed by the employee of Traffic police!"; }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) { WELCOME_TEXT.text = "Good day! You are welcomed by the employee of Traffic police!"; }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24) { WELCOME_TEXT.text = "Good evening! You are welcomed by the employee of Traffic police!"; }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) { WELCOME_TEXT.text = "Good night! You are welcomed by the employee of Traffic police!"; }
        }

    }
}
