/*
 * Runs one checkpoint race scene: Awake applies frame-rate settings and turns on the chosen
 * season-1 level, and Start applies the other saved settings, resets the shared static race state,
 * and shows the start screen. START() hides that screen, and Update then runs a four-second
 * countdown before it hands control to the player. While racing, Update turns the static
 * checkpoint counts for the player and three AI cars into a place from 1 to 4, and updates the
 * HUD, truck dirt, rain and ambience. Once the player's checkpoint count reaches need_checkpoint
 * and FINISH_LINE reaches 2, it shows the finish screen once and saves progress. The pause and
 * confirm buttons load scene 0 or "RACING".
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using UnityStandardAssets.ImageEffects;
using UnityEngine.SocialPlatforms;
public class RACING_MANAGMENT : MonoBehaviour
{  
    public GameObject CANVAS_OLD;
    public GameObject CANVAS_NEW;
    public bool DEV_MODE;
    public GameObject RESTART_MORE;

    // MENU_UI
    public GameObject PAUSE_UI;
    public GameObject PAUSE_MAIN;
    public GameObject REALLY_QUIT;
    public GameObject REALLY_RESTART;

    // FINISH_UI
    public Text NAGR_TEXT;
    public Text PLACE_TEXT;
    public Image MEDAL_1;
    public Image MEDAL_2;
    public Image MEDAL_3;
    public Sprite GOLD_MEDAL;
    public Sprite SILVER_MEDAL;
    public Sprite BRONZE_MEDAL;
    public Sprite NONE_MEDAL;

    // MISCS RACING
    public static int ID;
    public static float SKY_TIME;
    /// <summary>
    /// Compared against "CLEAR", "CLOUD" and "RAIN" in Start and Update; any other value leaves the
    /// sky as it is and the rain glass fully transparent.
    /// </summary>
    public static string SKY_WEATHER;
    /// <summary>
    /// Starts at 0 on each new instance and becomes 1 once a medal screen is filled, so each medal
    /// block below runs at most once per scene load.
    /// </summary>
    private int REKLAMA;
    public BlurOptimized BLUR;
    public GameObject ZIL130;
    public GameObject UI;
    public Image BRAKE_BUTTON;
    public Material RUST_KUZOV;
    public Material DIRT_MAT_WHEEL;
    public Material DIRT_MAT_ZIL;
    public Material DIRT_MAT_KUZOV;
    public Material DIRT_MAT_TANKER;
    public Material ZIL_COLOR;
    public Material ZIL_SKIN;
    public Texture GLOSS;

    // START_EFFECTS
    public AudioClip START_SND_;
    public AudioClip START_SND_2;

    public GameObject start_ui;
    public GameObject _3;
    public GameObject _2;
    public GameObject _1;
    /// <summary>
    /// Seconds counted since START_UI was hidden, which drive the countdown in Update; the final
    /// countdown step sets it to -999.
    /// </summary>
    private float start_timer;

    // AIS
    public static bool UPD_POSIITONS;
    public static bool start_race;
    public static bool in_checkpoint;
    public static bool in_finish;
    /// <summary>
    /// Static fields keep their values across scene loads, so Start resets every one of these
    /// counters before a race.
    /// </summary>
    public static int checkpoint;
    /// <summary>
    /// The player's checkpoint count that ends the race, copied from CHECKPOINT_ALL in Start.
    /// </summary>
    public static int need_checkpoint;
    public static int checkpoint_AI1;
    /// <summary>
    /// 0 after Start, 1 once START() is pressed, 2 when the countdown hands control to the player.
    /// </summary>
    public static int START_RACING;
    public static int checkpoint_AI2;
    public static int checkpoint_AI3;

    public GameObject CHECKPOINT_UI;
    public GameObject CHECKPOINT_TEXT;
    public GameObject CHECKPOINT_MESTO;
    public GameObject CHECKPOINT_EFFECT;
    public GameObject POLOSA;

    // MENU

    public GameObject START_UI;
    public GameObject FINISH_UI;

    /// <summary>
    /// In DEV_MODE, or when ID is 21 or more, Awake does not set this, and the static keeps
    /// whatever value it already held.
    /// </summary>
    public static int CHECKPOINT_ALL;
    /// <summary>
    /// Place from 1 to 4, recomputed only when UPD_POSIITONS is set, and read by the finish screen
    /// and the saved medal.
    /// </summary>
    public static int mesto_current;

    // SEASONS_1
    public GameObject SEASON_1;
    public GameObject SEASON_2;
    public GameObject SEASON_3;
    public GameObject[] SEASON_1_LEVELS;
    public GameObject[] SEASON_2_LEVELS;
    public GameObject[] SEASON_3_LEVELS;

    public AudioClip WIN_SND;
    public AudioClip CLICK;
    public AudioClip LOSE_SND;

    // MUSIC

    public AudioClip[] RACING_MUSIC;
    private int rnd_music;
    public GameObject NIGHT_AMB;
    public GameObject DAY_AMB;
    public GameObject SKY;

    // RAIN
    public GameObject RAIN;
    public Material STEKLO_RAIN;
    public Material STEKLO_RAIN2;
    public GameObject RAIN_STEKLO;
    public GameObject RAIN_STEKLO2;
    private float rain_steklo_alpha;
    /// <summary>
    /// Update indexes elements 0 to 3, so this array needs at least four entries.
    /// </summary>
    public GameObject[] RAIN_WHEEL;

    // FINISH_LINE
    public static int FINISH_LINE;


    /// <summary>
    /// Plays the click, swaps the old canvas for the new one, and loads scene index 0.
    /// REALLY_MENU_YES follows the same steps without the sound.
    /// </summary>
    public void FINISH_RACE()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CANVAS_OLD.SetActive(false);
        CANVAS_NEW.SetActive(true);
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Reloads the racing scene by name. Start then resets the static race state, which carries
    /// over the reload.
    /// </summary>
    public void RESTART_RACE()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CANVAS_OLD.SetActive(false);
        CANVAS_NEW.SetActive(true);
        Application.LoadLevel("RACING");
    }

    /// <summary>
    /// Button handler that begins the countdown: hiding START_UI is what lets Update start
    /// advancing start_timer.
    /// </summary>
    public void START()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        BLUR.enabled = false;
        START_UI.SetActive(false);
        START_RACING = 1;
    }

    /// <summary>
    /// Applies the graphics profile before Start runs. Profile 0 syncs to every second vertical
    /// blank, profile 1 turns off vSync and caps the rate at 45 fps, and profile 2 syncs to every
    /// blank. Any other value leaves both settings as they are.
    /// </summary>
    void Awake()
    {
        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 0)
        {
            QualitySettings.vSyncCount = 2;
            Application.targetFrameRate = -1;
        }

        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 1)
        {
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 45;
        }

        if (PlayerPrefs.GetInt("GRAPHICS_PROFILE") == 2)
        {
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = -1;
        }

        RCC_AICarController.RACING_MODE = true;

        // Outside DEV_MODE all three seasons are hidden first, and only season 1 with the level at
        // index ID is turned back on. With ID 21 or more, every season stays hidden.
        if (!DEV_MODE)
        {
            SEASON_1.SetActive(false);
            SEASON_2.SetActive(false);
            SEASON_3.SetActive(false);

            if (ID < 21)
            {
                SEASON_1.SetActive(true);
                SEASON_1_LEVELS[ID].SetActive(true);
                // The race is run over every checkpoint of the level, the finish included.
                CHECKPOINT_ALL = SEASON_1_LEVELS[ID].GetComponentsInChildren<CHECKPOINT_>().Length;
            }
        }

    }

    /// <summary>
    /// Undoes what the pause step in Update sets: audio volume, the GUILayer, the 1.1 time scale,
    /// the blur and the driving UI.
    /// </summary>
    public void RESUME_GAME()
    {
        AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME") * 10;
        Camera.main.GetComponent<GUILayer>().enabled = true;
        Time.timeScale = 1.1f;
        GAME.BLUR_UI = false;
        UI.SetActive(true);
        PAUSE_MAIN.SetActive(true);
        PAUSE_UI.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = true;
        BLUR.enabled = false;
    }

    /// <summary>
    /// Applies the remaining saved settings and resets the race before the start screen shows. The
    /// view distance maps 0, 1, 2 and 3 to far clip planes of 180, 240, 300 and 400; any other
    /// value keeps the camera's own value.
    /// </summary>
    void Start()
    {
        int CAM_VIEW = PlayerPrefs.GetInt("VIEW_DISTANCE");

        if (CAM_VIEW == 0)
        {
            Camera.main.farClipPlane = 180;
        }

        if (CAM_VIEW == 1)
        {
            Camera.main.farClipPlane = 240;
        }

        if (CAM_VIEW == 2)
        {
            Camera.main.farClipPlane = 300;
        }

        if (CAM_VIEW == 3)
        {
            Camera.main.farClipPlane = 400;
        }

        // The terrain basemap sits 40 units inside the view limit, so a far plane of 240 gives a
        // basemap distance of 200.
        Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40;

        if (PlayerPrefs.GetInt("NOISE") == 1)
        {
            Camera.main.GetComponent<UBSimplesNoisePE>().enabled = true;
        }

        if (PlayerPrefs.GetInt("VINTAGE") == 1)
        {
            Camera.main.GetComponent<CC_Vintage>().enabled = true;
        }

        // A higher pixel error draws the terrain more coarsely: 150 for setting 0, down to 25 for
        // setting 2.
        if (PlayerPrefs.GetInt("TERRAIN") == 0)
        {
            Terrain.activeTerrain.heightmapPixelError = 150;
        }

        if (PlayerPrefs.GetInt("TERRAIN") == 1)
        {
            Terrain.activeTerrain.heightmapPixelError = 50;
        }

        if (PlayerPrefs.GetInt("TERRAIN") == 2)
        {
            Terrain.activeTerrain.heightmapPixelError = 25;
        }


         GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");

         // MUSICS

        rnd_music = Random.Range(0, RACING_MUSIC.Length);
        // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
        // Length - 1 and the array needs at least one clip.
        gameObject.GetComponent<AudioSource>().clip = RACING_MUSIC[rnd_music];
        gameObject.GetComponent<AudioSource>().enabled = true;

        // Both rain glass materials start fully transparent, and only the RAIN branch below raises
        // their alpha to 0.4.
        STEKLO_RAIN.color = new Color(1, 1, 1, 0);
        STEKLO_RAIN2.color = new Color(1, 1, 1, 0);
        // WEATHERS

        if (SKY_WEATHER == "CLEAR")
        {
            SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
            SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
        }

        if (SKY_WEATHER == "CLOUD")
        {
            SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Clear;
            SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Overcast;
        }

        if (SKY_WEATHER == "RAIN")
        {
            STEKLO_RAIN.color = new Color(1, 1, 1, 0.4f);
            STEKLO_RAIN2.color = new Color(1, 1, 1, 0.4f);
            WEATHER_CONTROL.WEATHER_STATUS = "RAIN";
            SKY.GetComponent<TOD_Weather>().Weather = TOD_WeatherType.Storm;
            SKY.GetComponent<TOD_Weather>().Clouds = TOD_CloudType.Few;
            RAIN.SetActive(true);
            RAIN_STEKLO.SetActive(true);
            RAIN_STEKLO2.SetActive(true);
        }

        // STEERING
        if (Application.isEditor) 
        {
            // The editor uses the keyboard or the custom controller and forces vSync on every
            // blank, which overrides the Awake profile. Builds use the mobile or custom
            // controller.
            if (GAME.JOYSTICK_ENABLE == 0)
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Keyboard;
            }
            else
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
            }
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = -1;
        }
        else
        {
            if (GAME.JOYSTICK_ENABLE == 0)
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
            }
            else
            {
                RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
            }
        }


        // Start shows the start screen, blur on, UI hidden and engine stopped. The countdown in
        // Update turns these back on once START() is pressed.
        START_RACING = 0;
        Time.timeScale = 1.1f;
        GAME.BLUR_UI = false;
        AudioListener.volume = PlayerPrefs.GetFloat("MASTER_VOLUME") * 10;
        Camera.main.GetComponent<GUILayer>().enabled = true;
        BLUR.enabled = true;
        UI.SetActive(false);
        BRAKE_BUTTON.enabled = false;
        ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        RUST_KUZOV.color = new Color(0, 0, 0, 0);
        DIRT_MAT_WHEEL.color = new Color(0, 0, 0, 0);
        DIRT_MAT_ZIL.color = new Color(0, 0, 0, 0);
        DIRT_MAT_KUZOV.color = new Color(0, 0, 0, 0);
        DIRT_MAT_TANKER.color = new Color(0, 0, 0, 0);
        ZIL_COLOR.SetColor("_ReflectColor", new Color(0, 0.68f, 1, 1));
        ZIL_COLOR.color = new Color(0, 0.68f, 1, 1);
        ZIL_COLOR.SetTexture("_Cube", GLOSS);
        ZIL_SKIN.mainTexture = null;
        ZIL_SKIN.color = new Color(0, 0, 0, 0);

        // The ending count is taken from the value Awake computed, so Awake must run first, as
        // Unity does for the same object.
        need_checkpoint = CHECKPOINT_ALL;
        CHECKPOINT_TEXT.GetComponent<Text>().text = ("Чекпоинт " + checkpoint + " / " + CHECKPOINT_ALL);
        mesto_current = 0;
        start_timer = 0;
        POLOSA.GetComponent<Image>().fillAmount = 0;
        checkpoint_AI1 = 0;
        checkpoint_AI2 = 0;
        checkpoint_AI3 = 0;
        in_checkpoint = false;
        in_finish = false;
        checkpoint = 0;
        start_race = true;
        START_UI.SetActive(true);
        start_ui.SetActive(true);
        _3.SetActive(false);
        _2.SetActive(false);
        _1.SetActive(false);
        MISSION_MANAGER.IN_MISSION = true;
        // Dirt starts fully transparent each race and builds up again in Update while off-road.
        GAME.ZIL_DIRT_ALPHA = 0;
        DIRT_MAT_KUZOV.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
        DIRT_MAT_ZIL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
        DIRT_MAT_WHEEL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
        FINISH_LINE = 0;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            CHECKPOINT_TEXT.GetComponent<Text>().text = ("Чекпоинт " + checkpoint + " / " + CHECKPOINT_ALL);
            CHECKPOINT_MESTO.GetComponent<Text>().text = "Место " + mesto_current + " / 4";
        }
        else
        {
            CHECKPOINT_TEXT.GetComponent<Text>().text = ("Checkpoint " + checkpoint + " / " + CHECKPOINT_ALL);
            CHECKPOINT_MESTO.GetComponent<Text>().text = "Place " + mesto_current + " / 4";
        }

    }   

    /// <summary>
    /// Runs each frame, in this order: ambience, dirt, pause, the finish check, rain, countdown,
    /// places and checkpoint bar. The finish check comes before the place update, so a FINISH_LINE
    /// raised to 2 is acted on in the next frame, with the place already recomputed.
    /// </summary>
    void Update ()
    {
        // Checked every 200 frames. This code only turns one of the two ambience objects on and
        // never turns either off.
        if (Time.frameCount % 200 == 0)
        {

            if (SKY.GetComponent<TOD_Sky>().IsDay)
            {
                DAY_AMB.SetActive(true);
            }
            else
            {
                NIGHT_AMB.SetActive(true);
            }
        }

        if (WEATHER_CONTROL.IN_OFFROAD == 1)
        {
            DIRT_MAT_KUZOV.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
            DIRT_MAT_ZIL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
            DIRT_MAT_WHEEL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
            if (GAME.ZIL_DIRT_ALPHA < 1)
            {
                // Alpha grows by deltaTime / 30, so a full layer takes about 30 game seconds
                // off-road. It is applied before the increment, so the materials lag one frame.
                GAME.ZIL_DIRT_ALPHA += (Time.deltaTime / 30);
            }

        }


		// Pause works only while the driving UI is shown and the blur is off. That rules it out on
		// the start screen, during the countdown, while paused and on the finish screen.
		if ((UI.activeInHierarchy == true) && BLUR.enabled == false)
        {
            if (Input.GetKeyUp(KeyCode.Escape)||Input.GetButtonUp("BACK"))
            {
                if (RCC_Camera.camera_mod == 1)
                {
                    RCC_Camera.CHANGE_CAM = 1;
                }
                AudioListener.volume = 0;
                Camera.main.GetComponent<GUILayer>().enabled = false;
                UI.SetActive(false);
                PAUSE_MAIN.SetActive(true);
                PAUSE_UI.SetActive(true);
                // Time is slowed almost to a stop rather than set to zero. RESUME_GAME restores
                // 1.1.
                Time.timeScale = 0.00001f;
                GAME.BLUR_UI = true;
                BRAKE_BUTTON.GetComponent<Image>().enabled = false;
                BLUR.enabled = true;
            }
        }
       
        // FINISH_UI being inactive keeps this from running again. FINISH_LINE is also reset to 0
        // at once, so the block fires once per race.
        if ((FINISH_UI.activeInHierarchy == false) && checkpoint == need_checkpoint)
        {
            if (FINISH_LINE == 2)
            {
                FINISH_LINE = 0;
                BLUR.enabled = true;
                UI.SetActive(false);
                BRAKE_BUTTON.enabled = false;
                ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                // The world keeps moving at a tenth of normal speed behind the finish screen.
                Time.timeScale = 0.1f;
                // Places 1 to 3 count as a finish with a medal. They unlock the next race key, for
                // example "RACING5" when ID is 4, and may update the stored best.
                if (mesto_current < 4)
                {

                    RESTART_MORE.SetActive(false);

                    int next_id = ID + 1;
                    PlayerPrefs.SetInt("RACING" + next_id, 1);

                    // A lower place is better, so the stored value is replaced only by a smaller
                    // one: with 3 stored, finishing 2 writes 2.
                    int best_place = PlayerPrefs.GetInt("RACING_MEDAL" + ID);

                    if (mesto_current < best_place)
                    {
                        PlayerPrefs.SetInt("RACING_MEDAL" + ID, mesto_current);
                    }


                    PlayerPrefs.Save();

                    if (mesto_current == 1 && REKLAMA == 0)
                    {
                        MEDAL_1.GetComponent<Image>().sprite = GOLD_MEDAL;
                            MEDAL_2.GetComponent<Image>().sprite = GOLD_MEDAL;
                        MEDAL_3.GetComponent<Image>().sprite = GOLD_MEDAL;

                        if (GAME.LANGUAGE == "RUSSIAN")
                        {
                            NAGR_TEXT.GetComponent<Text>().text = "Поздравляем!                                                                                                                     Вы получили ЗОЛОТУЮ НАГРАДУ!";
                            PLACE_TEXT.GetComponent<Text>().text = "ПЕРВОЕ МЕСТО";
                        }
                        else
                        {
                            NAGR_TEXT.GetComponent<Text>().text = "Congratulations!                                                                                                                 You won the GOLD MEDAL!";
                            PLACE_TEXT.GetComponent<Text>().text = "FIRST PLACE";
                        }
                        REKLAMA = 1;
                        // Non-premium players get a rewarded video when one can be shown,
                        // otherwise an interstitial.
                        if (MENU_MANAGER.PREMIUM_VERSION == false)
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

                    if (mesto_current == 2 && REKLAMA == 0)
                    {
                        MEDAL_1.GetComponent<Image>().sprite = SILVER_MEDAL;
                        MEDAL_2.GetComponent<Image>().sprite = SILVER_MEDAL;
                        MEDAL_3.GetComponent<Image>().sprite = SILVER_MEDAL;

                        if (GAME.LANGUAGE == "RUSSIAN")
                        {
                            NAGR_TEXT.GetComponent<Text>().text = "Поздравляем!                                                                                                                     Вы получили СЕРЕБРЯННУЮ НАГРАДУ!";
                            PLACE_TEXT.GetComponent<Text>().text = "ВТОРОЕ МЕСТО";
                        }
                        else
                        {
                            NAGR_TEXT.GetComponent<Text>().text = "Congratulations!                                                                                                                 You won the SILVER MEDAL!";
                            PLACE_TEXT.GetComponent<Text>().text = "SECOND PLACE";
                        }


                        REKLAMA = 1;
                        if (MENU_MANAGER.PREMIUM_VERSION == false)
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

                    if (mesto_current == 3 && REKLAMA == 0)
                    {
                        MEDAL_1.GetComponent<Image>().sprite = BRONZE_MEDAL;
                        MEDAL_2.GetComponent<Image>().sprite = BRONZE_MEDAL;
                        MEDAL_3.GetComponent<Image>().sprite = BRONZE_MEDAL;

                        if (GAME.LANGUAGE == "RUSSIAN")
                        {
                            NAGR_TEXT.GetComponent<Text>().text = "Поздравляем!                                                                                                                     Вы получили БРОНЗОВУЮ НАГРАДУ!";
                            PLACE_TEXT.GetComponent<Text>().text = "ТРЕТЬЕ МЕСТО";
                        }
                        else
                        {
                            NAGR_TEXT.GetComponent<Text>().text = "Congratulations!                                                                                                                 You won the BRONZE MEDAL!";
                            PLACE_TEXT.GetComponent<Text>().text = "THIRD PLACE";
                        }

                        if (MENU_MANAGER.PREMIUM_VERSION == false)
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

                        REKLAMA = 1;
                    }

                    FINISH_UI.GetComponent<AudioSource>().clip = WIN_SND;
                }
                else
                {

                    // Place 4 or worse offers a restart, plays the lose sound and saves nothing.
                    RESTART_MORE.SetActive(true);

                    if (mesto_current == 4)
                    {
                        MEDAL_1.GetComponent<Image>().sprite = NONE_MEDAL;
                        MEDAL_2.GetComponent<Image>().sprite = NONE_MEDAL;
                        MEDAL_3.GetComponent<Image>().sprite = NONE_MEDAL;
                        if (GAME.LANGUAGE == "RUSSIAN")
                        {
                            NAGR_TEXT.GetComponent<Text>().text = "К сожалению вы остались без награды...";
                            PLACE_TEXT.GetComponent<Text>().text = "ПОСЛЕДНЕЕ МЕСТО";
                        }
                        else
                        {
                            NAGR_TEXT.GetComponent<Text>().text = "Unfortunately you were left without a medal ...";
                            PLACE_TEXT.GetComponent<Text>().text = "LAST PLACE";
                        }
                    }
                    FINISH_UI.GetComponent<AudioSource>().clip = LOSE_SND;
                }
                FINISH_UI.SetActive(true);

            }
        }

        // In rain the wipers are switched on each frame. hide_RAIN.HIDE_R equal to 1 hides the
        // rain particles.
        if (SKY_WEATHER == "RAIN")
        {
            Dvorniki.SWITCH = true;

            if (hide_RAIN.HIDE_R == 1)
            {
                if (rain_steklo_alpha > 0.2f)
                {
                    rain_steklo_alpha -= Time.deltaTime * 2;
                }

                RAIN.SetActive(false);

            }
            else
            {
                RAIN.SetActive(true);

            }

            // Wheel spray shows only above 20 on RCC_CarControllerV3.CAR_SPEED.
            if (RCC_CarControllerV3.CAR_SPEED > 20)
            {
                RAIN_WHEEL[0].SetActive(true);
                RAIN_WHEEL[1].SetActive(true);
                RAIN_WHEEL[2].SetActive(true);
                RAIN_WHEEL[3].SetActive(true);
            }
            else
            {
                RAIN_WHEEL[0].SetActive(false);
                RAIN_WHEEL[1].SetActive(false);
                RAIN_WHEEL[2].SetActive(false);
                RAIN_WHEEL[3].SetActive(false);
            }
        }

        // Countdown from the moment START_UI hides: after 1 s the first light, after 2 s the
        // second and after 3 s the third, each with a sound. Each activeInHierarchy check keeps a
        // sound from playing more than once.
        if (start_timer < 5)
        {
            if (!START_UI.activeInHierarchy)
            {
                start_timer += Time.deltaTime;
                if (start_timer > 1)
                {
                    if (!_3.activeInHierarchy)
                    {
                        _3.SetActive(true);
                        _2.SetActive(false);
                        _1.SetActive(false);
                        AudioSource.PlayClipAtPoint(START_SND_, Camera.main.transform.position);
                    }
                }

                if (start_timer > 2)
                {
                    if (!_2.activeInHierarchy)
                    {
                        _3.SetActive(true);
                        _2.SetActive(true);
                        _1.SetActive(false);
                        AudioSource.PlayClipAtPoint(START_SND_, Camera.main.transform.position);
                    }
                }

                if (start_timer > 3)
                {
                    if (!_1.activeInHierarchy)
                    {
                        _3.SetActive(true);
                        _2.SetActive(true);
                        _1.SetActive(true);
                        AudioSource.PlayClipAtPoint(START_SND_2, Camera.main.transform.position);
                    }
                }

                // After 4 s the player gets the UI, brake button and a running engine.
                // START_RACING becomes 2, and the checkpoint HUD appears.
                if (start_timer > 4)
                {
                    UI.SetActive(true);
                    BRAKE_BUTTON.enabled = true;
                    ZIL130.GetComponent<RCC_CarControllerV3>().engineRunning = true;
                    start_race = false;
                    start_ui.SetActive(false);
                    // Drops the timer far below every threshold above, so these steps stop firing
                    // for the race.
                    start_timer = -999;
                    START_RACING = 2;
                    CHECKPOINT_UI.SetActive(true);
                }
            }
        }

        // UPD_POSIITONS requests one recompute. It is cleared below, so each request updates the
        // place and HUD once.
        if (UPD_POSIITONS == true)
        {
            // The place is counted from the AI cars ahead. Behind all three gives 4. Not behind
            // one AI but behind two gives 3.
            if (checkpoint < checkpoint_AI1 && checkpoint < checkpoint_AI2 && checkpoint < checkpoint_AI3)
            {
                mesto_current = 4;
            }

            if (checkpoint >= checkpoint_AI1 && checkpoint < checkpoint_AI2 && checkpoint < checkpoint_AI3)
            {
                mesto_current = 3;

            }

            if (checkpoint >= checkpoint_AI3 && checkpoint < checkpoint_AI1 && checkpoint < checkpoint_AI2)
            {
                mesto_current = 3;

            }

            if (checkpoint >= checkpoint_AI2 && checkpoint < checkpoint_AI3 && checkpoint < checkpoint_AI1)
            {
                mesto_current = 3;
            }

            // Behind exactly one AI gives 2. A tie counts as not behind here, so checkpoint 5
            // against AI counts 4, 5 and 6 gives 2.
            if (checkpoint >= checkpoint_AI1 && checkpoint >= checkpoint_AI2 && checkpoint < checkpoint_AI3)
            {
                mesto_current = 2;
            }

            if (checkpoint >= checkpoint_AI3 && checkpoint >= checkpoint_AI1 && checkpoint < checkpoint_AI2)
            {
                mesto_current = 2;
            }

            if (checkpoint >= checkpoint_AI2 && checkpoint >= checkpoint_AI3 && checkpoint < checkpoint_AI1)
            {
                mesto_current = 2;
            }

            // First place needs strictly more checkpoints than all three. If no pattern matches,
            // for example all four tied, mesto_current keeps its previous value.
            if (checkpoint > checkpoint_AI1 && checkpoint > checkpoint_AI2 && checkpoint > checkpoint_AI3)
            {
                mesto_current = 1;
            }

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                CHECKPOINT_TEXT.GetComponent<Text>().text = ("Чекпоинт " + checkpoint + " / " + CHECKPOINT_ALL);
                CHECKPOINT_MESTO.GetComponent<Text>().text = "Место " + mesto_current + " / 4";
            }
            else
            {
                CHECKPOINT_TEXT.GetComponent<Text>().text = ("Checkpoint " + checkpoint + " / " + CHECKPOINT_ALL);
                CHECKPOINT_MESTO.GetComponent<Text>().text = "Place " + mesto_current + " / 4";
            }
            UPD_POSIITONS = false;

            // Step 1 becomes 2 only after a position update, so the finish check reads a place
            // that counts the last checkpoint.
            if (FINISH_LINE == 1)
            {
                FINISH_LINE = 2;
            }
        }

        if (in_checkpoint == true)
        {
            // The float cast avoids integer division: 3 of 12 checkpoints fills a quarter of the
            // bar.
            POLOSA.GetComponent<Image>().fillAmount = ((float)checkpoint / CHECKPOINT_ALL);
            CHECKPOINT_EFFECT.SetActive(true);
            in_checkpoint = false;
        }

    }



    /// <summary>
    /// This confirm pair swaps the main pause panel for the restart question and back. REALLY_MENU_
    /// and REALLY_MENU_NO do the same for quitting.
    /// </summary>
    public void REALLY_RESTART_()
    {
        REALLY_RESTART.SetActive(true);
        PAUSE_MAIN.SetActive(false);
    }

    public void REALLY_RESTART_NO()
    {
        PAUSE_MAIN.SetActive(true);
        REALLY_RESTART.SetActive(false);
    }

    public void REALLY_RESTART_YES()
    {
        if (MENU_MANAGER.PREMIUM_VERSION == false)
        {
            // Random.Range(0, 4) returns 0 to 3, and values 1 and 2 show an interstitial, so about
            // half of confirmed restarts show one for non-premium players.
            int rnd = Random.Range(0, 4);
            if (rnd == 1)
            {
                Appodeal.show(Appodeal.INTERSTITIAL);
            }
            if (rnd == 2)
            {
                Appodeal.show(Appodeal.INTERSTITIAL);
            }
        }

        REALLY_RESTART.SetActive(false);
        CANVAS_OLD.SetActive(false);
        CANVAS_NEW.SetActive(true);
        Application.LoadLevel("RACING");
    }

    public void REALLY_MENU_()
    {
        PAUSE_MAIN.SetActive(false);
        REALLY_QUIT.SetActive(true);
    }

    public void REALLY_MENU_NO()
    {
        PAUSE_MAIN.SetActive(true);
        REALLY_QUIT.SetActive(false);
    }

    public void REALLY_MENU_YES()
    {
        REALLY_QUIT.SetActive(false);
        CANVAS_OLD.SetActive(false);
        CANVAS_NEW.SetActive(true);
        Application.LoadLevel(0);
    }

}
