/*
 * Loads the player's settings and progress from PlayerPrefs into public static fields in Awake,
 * then applies camera, terrain, audio and input options in Awake and Start. Other scripts read and
 * change those statics and raise flags such as SAVE_GAME, LOAD_GAME, SHOW_RESPECT and
 * DYNAMIC_EVENT.DYNAMIC_EVENT_, and Update acts on them each frame. SAVE_GAME_ writes the statics
 * back under the same keys Awake reads. Pausing runs through Time.timeScale: 1.1 means running and
 * 0.0001 means paused, and the Escape pause opens only at exactly 1.1. The public button handlers
 * switch the pause menu, photo mode, XP window, restart and quit panels on and off and reload
 * scenes.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.ImageEffects;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using System.IO;
using System;
using UnityEngine.UI;

public class GAME : MonoBehaviour {

//--------------------ПЕРЕМЕННЫЕ ДЛЯ НАСТРОЕК---------------------//

	public static string LANGUAGE;
	/// <summary>
	/// CONTROL_TYPE picks the steering mode in Start: 0 is buttons, 1 is the on-screen wheel and 2
	/// is the accelerometer. JOYSTICK_ENABLE 1 selects the Custom controller type and hides the
	/// touch controls every frame.
	/// </summary>
	public static int CONTROL_TYPE,JOYSTICK_ENABLE;
	/// <summary>
	/// These are sensitivity settings read in Awake. Update scales them into RCC_Settings the first
	/// time the UI is shown.
	/// </summary>
	public static float SPEED_CONTROl,SPEED_ACS;
	/// <summary>
	/// MASTER_VOLUME keeps the stored value unchanged, while AudioListener.volume is set to ten
	/// times that value.
	/// </summary>
	public static float MASTER_VOLUME,RADIO_VOLUME,ENGINE_VOLUME;

//--------------------ПЕРЕМЕННЫЕ ИГРОКА И СОХРАНЕНИЙ---------------------//

	public static int PLAYER_MONEY;
	public static int PLAYER_LEVEL;
	public static float PLAYER_XP;
	public static int PLAYER_LICENSE;
	public static int PLAYER_XP_ECO;
	public static int PLAYER_XP_STAMINA;
	public static int PLAYER_XP_ELOQ;
	public static int PLAYER_XP_LIDER;
	public static int PLAYER_XP_ANTIC;
    public static int RAMA_, ANTIRADAR_;
	public static int PLAYER_DRIVER_STATUS;
	public static int KILOMETER_ALL;
	public static int XP_POINTS;
	public static int DTP_ALL;
	public static float SLEEP;
	/// <summary>
	/// BENZIN_ALL is the tank capacity. Awake recomputes it from BENZIN_DOUBLEBAK, so the stored
	/// capacity is overwritten on every load.
	/// </summary>
	public static int BENZIN_CURRENT;
	public static int BENZIN_ALL;
	public static int BENZIN_DOUBLEBAK;
	public static int KUZOV_SELECT;
	public static int CARGO_ALL;
    public static float ZIL_DIRT_ALPHA,WHEELS_DIRT_ALPHA,KUZOV_DIRT_ALPHA;
	public static float TANKER_DIRT_ALPHA;
	public static int CARGO_MODE;
    /// <summary>
    /// These are request flags raised elsewhere. Update handles them only on every 250th frame and
    /// clears each one after handling it.
    /// </summary>
    public static bool SAVE_GAME,LOAD_GAME;
	public static int CURRENT_SECTOR,OLD_SECTOR;
	/// <summary>
	/// SHOW_RESPECT_ clamps RESPECT to 0..10, with 0 at the law-abiding end and 10 at the bandit
	/// end. The clamp only happens while the panel is being shown.
	/// </summary>
	public static int RESPECT;
	/// <summary>
	/// Set this to true to ask for the respect panel. SHOW_RESPECT_ clears it once the panel is
	/// displayed, or when a mission hides the panel.
	/// </summary>
	public static bool SHOW_RESPECT;
    public static int MY_COMPANY;
    public static string MY_COMPANY_NAME;
    public static string CAR_NOMER,CAR_REGION;
    public static float RUST_LEVEL;
    public static int POLIROVKA_TYPE;
    public static float ANTI_DIRT;

//--------------------ПЕРЕМЕННЫЕ ВРЕМЯ ДНЯ И ПОГОДА---------------------//	

	public static int RAIN_,HITS_, TIME_OF_DAY_;

//--------------------ПЕРЕМЕННЫЕ ВИДА И КАЧЕСТВА---------------------//

	public static int ARCADE_MODE;
	public static int TRAFFIC ,PED, ANIMAL;
	/// <summary>
	/// CAM_VIEW is a view-distance index from 0 to 3. Awake maps it to far clip planes of 180, 240,
	/// 300 and 400.
	/// </summary>
	public static int CAM_VIEW;
	public static int EVENTS;
	/// <summary>
	/// BLUR_UI is true while a blurred overlay such as the pause menu or the XP window is open. It
	/// drives the BLUR_UI_ ramp and blocks the Escape pause.
	/// </summary>
	public static bool BLUR_UI;
	public static int VIBRATE;
	public static int SHADOW;
	public static int GAME_RESOLUTION;
	public static int CITIZENS;
	/// <summary>
	/// GRAPHICS_PROFILE is not loaded in this class. SET_GRAPHICS_PROFILE uses whatever value it
	/// holds when called.
	/// </summary>
	public static int GRAPHICS_PROFILE;
	public static int LIGHT_QUALITY;

	int FIRST_LAUNCH;

//--------------------ПЕРЕМЕННЫЕ РАДАРА---------------------//	

	public static bool RADAR_ALERT;
	public static int RADAR_SPEED;

	/// <summary>
	/// BLUR_SIZE_ is the current blur strength, animated by BLUR_UI_ between 0 and 5 and mirrored
	/// into the BlurOptimized component.
	/// </summary>
	float BLUR_SIZE_;
    /// <summary>
    /// fs_show makes the first-show setup in Update run only once per instance of this component.
    /// </summary>
    bool fs_show;
    int house_money;

//--------------------ССЫЛКИ НА ПРЕФАБЫ,СЦЕНЫ,СЦЕНЫ---------------------//	

	public GameObject UI,UI_PLAYER,QUIT_CANVAS,GLOBAL_MAP_;
	public BlurOptimized BLUR;
	public CC_HueSaturationValue cc_saturation;
	public GameObject SAVE_GAME_OBJ,RESPECT_UI,RESPECT_UI_POLOSA;
	public Text RESPECT_UI_TEXT;

//--------------------ПЕРЕМЕННЫЕ МЕНЮ ПАУЗЫ---------------------//	

	public GameObject PAUSE_UI;
	public GameObject Brake_button;
	public GameObject GAME_UI,PAUSE_MAIN,PAUSE_RESTART,MENUQUIT,OPTIONS,XP_WINDOW;
	public GameObject INDICATORS,INDICATORS_WHEEL,INDICATORS_ACC,GM,CANVAS,ENGINE_RUN;

	/// <summary>
	/// PLAYER is looked up by object name in Awake, so a scene without that object leaves it null.
	/// ENGINE_START, RESUME_GAME and LOAD_GAME_ all use it.
	/// </summary>
	public static GameObject PLAYER;
	public VignetteAndChromaticAberration FX_;
	public AudioClip FX_SOUND,CLICK,BUY_SND,PEN_SND;

//--------------------ПЕРЕМЕННЫЕ СОБЫТИЙ И ФОТО РЕЖИМА---------------------//

	public GameObject BENZ_END,WATER_END,DAMAGE_END,TURN_END,RESP_POLICE,RESP_BANDIT;
	public bl_CameraOrbit ORB_SCR;
	public bl_OrbitTouch ORB_SCR2;
	public GameObject PHOTO_MODE1,PHOTO_MODE2,SHOT,SHOT2,LIGHT1,LIGHT2,COLLIDER2,COLLIDER1,COLLIDER3,PHOTO_MODE_COLLIDER;
	public Flare FLARE;
	public Slider HUE,SAT,BRIGHT; 
	float HUE_,SAT_,BRIGHT_;
	/// <summary>
	/// resp_old holds the last saved RESPECT, read back from PlayerPrefs and compared with the live
	/// value to colour the panel icons.
	/// </summary>
	float resp_old;
	/// <summary>
	/// de_timer is the time left on the dynamic-event screen effect. It counts down at half the
	/// game-time rate.
	/// </summary>
	float de_timer;
	int de_rnd;
    /// <summary>
    /// Start hides these panels, moves the money display and locks the XP button when career mode
    /// is on.
    /// </summary>
    public GameObject ARCADE_MODE1,ARCADE_MODE2,ARCADE_MODE3,ARCADE_MODE4,ARCADE_MODE5_MONEY,XP_BUTTON;
    public GameObject ARCADE_MODE6,ARCADE_MODE7,REMONT_BUTTON;

//--------------------ЗВУКИ КНОПОК,И ТП В БЕНЗОКОЛОНКИ И Т.Д.---------------------//

	public void PLAY_PEN()
	{ 
		// Each of the three sound helpers plays a one-shot at the main camera's position, so
		// Camera.main must exist when they are called.
		AudioSource.PlayClipAtPoint(PEN_SND,Camera.main.transform.position);
	}

	public void PLAY_CLICK()
	{
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
	}

	public void PLAY_BUY()
	{
		AudioSource.PlayClipAtPoint(BUY_SND,Camera.main.transform.position);
	}

	/// <summary>
	/// The ENGINE_RUN button: starts the engine, releases the handbrake and brings the driving UI back.
	/// </summary>
	public void ENGINE_START()
	{
		PLAYER.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
		PLAYER.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0;
		ENGINE_RUN.SetActive (false);
		GAME_UI.SetActive (true);
		// The brake button image is turned back on here because pausing and the XP window switch
		// it off.
		Brake_button.GetComponent<Image> ().enabled = true;
	}

	void  Awake ()
    {
      PLAYER = GameObject.Find("ZIL130_MAIN");
		// Clears the race flag so that a freshly loaded scene starts with no race running.
		RACING_MANAGMENT.start_race = false;
		//START MAIN SETTINGS
         Application.backgroundLoadingPriority = ThreadPriority.Low;
         Screen.sleepTimeout = (UnityEngine.SleepTimeout.NeverSleep);
        //VOLUME SETTINGS
        MASTER_VOLUME = PlayerPrefs.GetFloat("MASTER_VOLUME");
        // The stored master volume is multiplied by ten. For example, a stored 0.05 gives a
        // listener volume of 0.5.
        AudioListener.volume = (PlayerPrefs.GetFloat("MASTER_VOLUME")*10);
        RADIO_VOLUME = PlayerPrefs.GetFloat("RADIO_VOLUME");
        ENGINE_VOLUME = PlayerPrefs.GetFloat("ENGINE_VOLUME");
        //JOYSTICK
        JOYSTICK_ENABLE = PlayerPrefs.GetInt("GAME_JOYSTICK");
        CONTROL_TYPE = PlayerPrefs.GetInt("CONTROL");
        SPEED_CONTROl = PlayerPrefs.GetFloat("CONTROL_SPEED");
        SPEED_ACS = PlayerPrefs.GetFloat("ACS_SPEED");
        LANGUAGE = PlayerPrefs.GetString ("LANGUAGE");
        // PLAYER SETTINGS
        PLAYER_LEVEL = PlayerPrefs.GetInt("PLAYER_LEVEL");
        PLAYER_XP = PlayerPrefs.GetFloat("PLAYER_XP");
        PLAYER_DRIVER_STATUS = PlayerPrefs.GetInt("PLAYER_DRIVER_STATUS");
        XP_POINTS = PlayerPrefs.GetInt("PLAYER_POINTS");
        PLAYER_XP_ECO = PlayerPrefs.GetInt("PLAYER_XP_ECO");
        PLAYER_XP_STAMINA = PlayerPrefs.GetInt("PLAYER_XP_STAMINA");
        PLAYER_XP_ELOQ = PlayerPrefs.GetInt("PLAYER_XP_ELOQ");
        PLAYER_XP_LIDER = PlayerPrefs.GetInt("PLAYER_XP_LIDER");
        PLAYER_XP_ANTIC = PlayerPrefs.GetInt("PLAYER_XP_ANTIC");
        MY_COMPANY=PlayerPrefs.GetInt("COMPANY");
        POLIROVKA_TYPE = PlayerPrefs.GetInt("POLIROVKA_TYPE");
        ANTI_DIRT = PlayerPrefs.GetFloat("ANTIDIRT");
        ZIL_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_MAIN_DIRT");
        WHEELS_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_WHEEL_DIRT");
        KUZOV_DIRT_ALPHA = PlayerPrefs.GetFloat("ZIL_KUZOV_DIRT");
        //PLAYER DRIVE LICENSE
        PLAYER_LICENSE = PlayerPrefs.GetInt("LICENSE");
        //VIBRATE SETTINGS
        VIBRATE = PlayerPrefs.GetInt ("VIBRATE");
        //LOAD SLEEP,MONEY,BENZIN,KILOMETRES,RUST LEVEL....
        SLEEP = PlayerPrefs.GetFloat ("PLAYER_SLEEP");
        PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
        BENZIN_ALL = PlayerPrefs.GetInt ("BENZIN_ALL");
        BENZIN_CURRENT = PlayerPrefs.GetInt ("BENZIN_CURRENT");
        BENZIN_DOUBLEBAK = PlayerPrefs.GetInt ("BENZIN_DOUBLEBAK");

        // Capacity is 350 with the double tank and 175 without. The value is written straight back
        // so the saved key matches.
        if (BENZIN_DOUBLEBAK == 1) {
            BENZIN_ALL = 350;
            PlayerPrefs.SetInt ("BENZIN_ALL",BENZIN_ALL);
		}
        else {
            BENZIN_ALL = 175;
            PlayerPrefs.SetInt ("BENZIN_ALL",BENZIN_ALL);
        }

        KILOMETER_ALL = PlayerPrefs.GetInt("PLAYER_KILOMETER_ALL");
        RUST_LEVEL = PlayerPrefs.GetFloat("PLAYER_RUST");
        DTP_ALL = PlayerPrefs.GetInt ("DTP_ALL");
        RESPECT = PlayerPrefs.GetInt ("RESPECT");
        //LOAD SHADOW SETTINGS
        SHADOW = PlayerPrefs.GetInt("SHADOW");
        //LOAD LIGHT QUALITY SETTINGS
        LIGHT_QUALITY = PlayerPrefs.GetInt ("LIGHT_QUALITY");
		//LOAD CITIZENS SETTINGS
		CITIZENS = PlayerPrefs.GetInt("CITIZENS");
		//TRAFFIC
		TRAFFIC = PlayerPrefs.GetInt ("TRAFFIC");
		//PEDESTRIAN
		PED =  PlayerPrefs.GetInt ("PEDESTRIAN");
		//ANIMAL
		ANIMAL =  PlayerPrefs.GetInt ("ANIMAL");
		//EVENTS
		EVENTS =  PlayerPrefs.GetInt ("EVENTS");
		//WEATHER SETTINGS...
		TIME_OF_DAY_ = PlayerPrefs.GetInt("TIME_OF_DAY");
        RAIN_ = PlayerPrefs.GetInt("RAIN");
        HITS_ = PlayerPrefs.GetInt("HINTS");
		//ARCADE MODE (CARRER_MODE 1)
		ARCADE_MODE = PlayerPrefs.GetInt("CARRER_MODE");
		//KUZOV SETTINGS
		KUZOV_SELECT = 0;
		//CARGO MODE NONE
		CARGO_MODE = 0;
        // 1.1 is the running time scale. The Escape pause check in Update and RESUME_GAME both
        // compare against or restore this exact value, so all three must change together.
        Time.timeScale = 1.1f;
        //RATE SETTINGS
        if (PlayerPrefs.GetInt ("RATE_AFTER_GAME") == 0) {
            PlayerPrefs.SetInt ("RATE_AFTER_GAME",1);
        }
		//-------------ЗАГРУЗКА НАСТРОЕК КАЧЕСТВА И ВИДА--------------//
		CAM_VIEW =PlayerPrefs.GetInt("VIEW_DISTANCE");
		// CAM_VIEW values outside 0..3 leave the camera's own far clip plane in place.
		if (CAM_VIEW == 0) {
			Camera.main.farClipPlane = 180f;
		}
		if (CAM_VIEW == 1) {
			Camera.main.farClipPlane = 240f;
		}
		if (CAM_VIEW == 2) {
			Camera.main.farClipPlane = 300f;
		}
		if (CAM_VIEW == 3) {
			Camera.main.farClipPlane = 400f;
		}
		// ДИСТАНЦИЯ РЕНДЕРА ТЕРРЕЙНА
		Terrain.activeTerrain.basemapDistance = Camera.main.farClipPlane - 40;
		// ВКЛЮЧЕНИЕ/ВЫКЛЮЧНИЕ ЭФФЕКТОВ
		if (PlayerPrefs.GetInt ("NOISE") == 1) {
			Camera.main.GetComponent<UBSimplesNoisePE> ().enabled = true;
		}

		//СИЛА/КАЧЕСТВО ТЕРРЕЙНА
		if (PlayerPrefs.GetInt("TERRAIN") == 0) {
			Terrain.activeTerrain.heightmapPixelError = 150;
		}
		if (PlayerPrefs.GetInt("TERRAIN") == 1) {
			Terrain.activeTerrain.heightmapPixelError = 50;
		}
		if (PlayerPrefs.GetInt("TERRAIN") == 2) {
			Terrain.activeTerrain.heightmapPixelError = 25;
		}
      //------------КОНТРОЛЛЕР НАСТРОЙКИ--------------//
      //В РЕДАКТОРЕ
		if(Application.isEditor)
		{
			if(JOYSTICK_ENABLE == 0)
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
		else    //НА УСТРОЙСТВЕ
		{
			if(JOYSTICK_ENABLE == 0)
			{
			RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;
			}
			else
			{
				RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;
			}
		}
		//END MAIN SETTINGS
		BLUR_UI = false;
		BLUR_SIZE_ = 0f;
		BLUR.GetComponent<BlurOptimized> ().blurSize = BLUR_SIZE_;
		BLUR.enabled = false;
		cc_saturation.enabled = false;
		//FIX BUG BRAKE CARGO
		PASSENGER_SERVICE.PASSENGER_PICKUP = false;

        DPS_PATRUL.CHASE = false;
		//CARGO MODE 0

		CARGO_MODE = 0;

		// Headlight flares are removed here; OPEN_PHOTOMODE attaches them.
		LIGHT1.GetComponent<Light> ().flare = null;
		LIGHT2.GetComponent<Light> ().flare = null;

		//ЕСЛИ НАСТРОЙКИ ВИНТЕЙЖ ЭФФЕКТА СТОЯТ
		if (PlayerPrefs.GetInt ("VINTAGE") == 1) {
			Camera.main.GetComponent<CC_Vintage>().enabled = true;
		}

		if (Application.isEditor) {
		} 
		else {

			// On a device, the music folder is created on external storage if it is missing.
			// Nothing is created in the editor.
			if(!Directory.Exists("/mnt/sdcard/ZIL130_Music"))
			{
				Directory.CreateDirectory("/mnt/sdcard/ZIL130_Music");
			} 

		}
    }
    void  Start ()
    {

        //ЕСЛИ УПРАВЛЕНИЕ С ПОМОЩЬЮ КНОПОК
	    if (  CONTROL_TYPE == 0 ) {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
		    RCC_Settings.instance.useAccelerometerForSteering = false;
            }

        //ЕСЛИ УПРАВЛЕНИЕ С ПОМОЩЬЮ РУЛЯ
        if ( CONTROL_TYPE == 1  ) {
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            RCC_Settings.instance.useAccelerometerForSteering =false;
            }
        //ЕСЛИ УПРАВЛЕНИЕ С ПОМОЩЬЮ ГИРОСКОПА
        if ( CONTROL_TYPE == 2 ) {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = true;
            }

        //ВКЛЮЧЕНИЕ ОДНОГО НУЖНОГО УПРАВЛЕНИЯ

        //ЕСЛИ УПРАВЛЕНИЕ С ПОМОЩЬЮ КНОПОК
        if ( CONTROL_TYPE == 0  ) {
            INDICATORS_WHEEL.SetActive(false);
		    INDICATORS.SetActive(true);
		    INDICATORS_ACC.SetActive(false);
		    }
        //ЕСЛИ УПРАВЛЕНИЕ С ПОМОЩЬЮ РУЛЯ
        if ( CONTROL_TYPE == 1  ) {
            INDICATORS_WHEEL.SetActive(true);
		    INDICATORS.SetActive(false);
		    INDICATORS_ACC.SetActive(false);
		    }
        //ЕСЛИ УПРАВЛЕНИЕ С ПОМОЩЬЮ ГИРОСКОПА
        if ( CONTROL_TYPE == 2  ) {
            INDICATORS_WHEEL.SetActive(false);
		    INDICATORS.SetActive(false);
		    INDICATORS_ACC.SetActive(true);
		    }
		//EFECT VIBRATE
		if (VIBRATE == 1 & Application.isMobilePlatform == true) {
			IntenseVibration.Instance.Vibrate(1, 0);
		}

        // MODE CARRER
        if(PlayerPrefs.GetInt("CARRER_MODE") == 1)
        {
            ARCADE_MODE  = PlayerPrefs.GetInt("CARRER_MODE");
            ARCADE_MODE7.SetActive(false);
            ARCADE_MODE6.SetActive(false);
            ARCADE_MODE1.SetActive(false);
            ARCADE_MODE2.SetActive(false);
            ARCADE_MODE3.SetActive(false);
            ARCADE_MODE4.SetActive(false);
            ARCADE_MODE5_MONEY.transform.localPosition = new Vector3(200, 964.9f, -772);
            XP_BUTTON.GetComponent<Button>().interactable = false;
            PLAYER_XP_ECO = 2;
            PLAYER_XP_STAMINA = 2;
        }
    }


	void   Update ()
    {
        // This is checked every frame, so with a joystick the touch controls stay hidden even if
        // another panel turns them back on.
        if (JOYSTICK_ENABLE == 1) {
			UI_PLAYER.SetActive (false);
			Brake_button.GetComponent<Image> ().enabled = false;
		} 
		// Runs once, the first time the UI is active: it raises SHOW_RESPECT and pushes
		// sensitivities to RCC_Settings. A stored 0.1 is used as is; otherwise button sensitivity
		// is 1.5 times the setting and gyro is 3 times, so 0.4 becomes 0.6 and 1.2.
		if (UI.activeInHierarchy == true & SHOW_RESPECT == false & (fs_show == false)) {
			fs_show = true;
			SHOW_RESPECT = true;
			if (SPEED_CONTROl == 0.1f) {
				RCC_Settings.instance.UIButtonSensitivity = 0.1f;
			} else {
				RCC_Settings.instance.UIButtonSensitivity = SPEED_CONTROl * 1.5f;
			}
			if (SPEED_ACS == 0.1f & RCC_Settings.instance != null) {
				RCC_Settings.instance.gyroSensitivity = 0.1f;
			} else {
				RCC_Settings.instance.gyroSensitivity = SPEED_ACS * 3.0f;
			}
		}
        // Each frame runs in this order: house rent, respect panel, blur ramp, photo-mode exit,
        // pause, dynamic-event effect, then the deferred save and load.
        HOUSE_MONEY ();
        SHOW_RESPECT_ ();
		BLUR_UI_ ();
		// With the global map closed, Escape in photo mode returns to the pause menu. Colours are
		// reset with saturation at -100, the headlights go back to z 1.93, the colliders are
		// restored, the orbit cameras are turned off and blur is turned on.
		if (GLOBAL_MAP_.activeInHierarchy == false) {
			if ((Input.GetKeyUp (KeyCode.Escape) || Input.GetButtonUp ("BACK")) & PHOTO_MODE1.activeInHierarchy == true) {
				HUE_ = 0f;
				SAT_ = 0f;
				BRIGHT_ = 0f;
				cc_saturation.GetComponent<CC_HueSaturationValue> ().hue = HUE_;
				cc_saturation.GetComponent<CC_HueSaturationValue> ().saturation = -100f;
				cc_saturation.GetComponent<CC_HueSaturationValue> ().value = BRIGHT_;

				COLLIDER1.SetActive (true);
				PHOTO_MODE_COLLIDER.SetActive (false);
				COLLIDER3.SetActive (true);
				LIGHT1.transform.localPosition = new Vector3 (0.98f, LIGHT1.transform.localPosition.y, 1.93f);
				LIGHT2.transform.localPosition = new Vector3 (-1.19f, LIGHT2.transform.localPosition.y, 1.93f);
				COLLIDER2.SetActive (true);
				RenderSettings.flareFadeSpeed = 1;

				PHOTO_MODE1.SetActive (false);
				PHOTO_MODE2.SetActive (false);
				PAUSE_MAIN.SetActive (true);

				BLUR.enabled = true;
				cc_saturation.enabled = true;
				ORB_SCR.enabled = false;
				ORB_SCR2.enabled = false;

			}
		}
		// The pause opens only when nothing else covers the game: no overlay blur, map closed,
		// time scale at the running 1.1, and none of the fuel, water, damage or turn end panels
		// showing.
		if (BLUR_UI == false & GLOBAL_MAP.MAPVIEW == false & Time.timeScale == 1.1f & BENZ_END.activeInHierarchy == false & WATER_END.activeInHierarchy == false & DAMAGE_END.activeInHierarchy == false & TURN_END.activeInHierarchy == false & GLOBAL_MAP.MAPVIEW == false & GLOBAL_MAP_.activeInHierarchy == false) {
			if (Input.GetKeyUp (KeyCode.Escape) || Input.GetButtonUp ("BACK")) {
				// When RCC_Camera.camera_mod is 1, RCC_Camera.CHANGE_CAM is raised before pausing;
				// OPEN_PHOTOMODE raises the same flag.
				if (RCC_Camera.camera_mod == 1) {
					RCC_Camera.CHANGE_CAM = 1;
				}
				// Pausing mutes all audio. RESUME_GAME restores the volume from the saved master
				// setting.
				AudioListener.volume = 0f;
				Camera.main.GetComponent<GUILayer> ().enabled = false;
				CANVAS.SetActive (false);
				UI.SetActive (false);
				Time.timeScale = 0.0001f;
				BLUR_UI = true;
				Brake_button.GetComponent<Image> ().enabled = false;
				GAME_UI.SetActive (false);
				PAUSE_RESTART.SetActive (false);
				PAUSE_UI.SetActive (true);
				OPTIONS.SetActive (false);
				XP_WINDOW.SetActive (false);
				PAUSE_MAIN.SetActive (true);
				// Blur jumps straight to full strength 5 instead of ramping, and BLUR_SIZE_ is set
				// to match so BLUR_UI_ does not animate it.
				BLUR.GetComponent<BlurOptimized> ().blurSize = 5;
				BLUR.enabled = true;
				BLUR_SIZE_ = 5f;
				cc_saturation.enabled = true;
			}
		}
		// From 1 the timer falls below 0.1 after 1.8 game seconds, about 1.64 real seconds at the
		// 1.1 scale. At that point the vignette turns off.
		if (de_timer > 0) {
			de_timer -= Time.deltaTime / 2;
			if (de_timer < 0.1f) {
				de_timer = 0;
				FX_.enabled = false;
			}
		}
		// Whether the effect shows depends on PLAYER_XP_ANTIC. Integer Random.Range excludes its
		// upper bound, so level 1 draws 0..2 (one chance in three) and level 2 draws 0..1 (one in
		// two). Values other than 1 to 3 never show it. The event flag is cleared after this
		// single check.
		if (DYNAMIC_EVENT.DYNAMIC_EVENT_) {

			if (PLAYER_XP_ANTIC == 1) {
                de_rnd = UnityEngine.Random.Range(0,3);
				if(de_rnd == 1)
				{
				FX_.enabled = true;
				AudioSource.PlayClipAtPoint (FX_SOUND, Camera.main.transform.position);
				de_timer = 1f;
				}
			}
			if (PLAYER_XP_ANTIC == 2) {
                de_rnd = UnityEngine.Random.Range(0,2);
				if(de_rnd == 1)
				{
					FX_.enabled = true;
					AudioSource.PlayClipAtPoint (FX_SOUND, Camera.main.transform.position);
					de_timer = 1f;
				}
			}
			if (PLAYER_XP_ANTIC == 3) {
                // Always gives the effect when PLAYER_XP_ANTIC is 3.
                de_rnd = UnityEngine.Random.Range(1,2);
				if(de_rnd == 1)
				{
					FX_.enabled = true;
					AudioSource.PlayClipAtPoint (FX_SOUND, Camera.main.transform.position);
					de_timer = 1f;
				}
			}
			DYNAMIC_EVENT.DYNAMIC_EVENT_ = false;
		}
		// Save and load wait for every 250th frame, so a raised flag can wait up to 249 frames. If
		// both flags are set, the save runs before the load.
		if (Time.frameCount % 250 == 0) {
			if (SAVE_GAME) {
				SAVE_GAME_OBJ.SetActive (true);
				SAVE_GAME_ ();
				SAVE_GAME = false;
			}
			//LOAD GAME
			if (LOAD_GAME)
            {
				LOAD_GAME_ ();
				LOAD_GAME = false;
			}
		}
    }

	public void RESUME_GAME()
	{
		// The volume is restored as ten times the stored master value, the same as in Awake.
		AudioListener.volume = (PlayerPrefs.GetFloat ("MASTER_VOLUME") * 10);
		Camera.main.GetComponent<GUILayer> ().enabled = true;
		Time.timeScale = 1.1f;
		BLUR_UI = false;
		CANVAS.SetActive (true);
		UI.SetActive (true);
		PAUSE_UI.SetActive (false);
		cc_saturation.enabled = false;
		XP_WINDOW.SetActive (false);
		// The driving UI comes back only if the engine is running; otherwise the engine start
		// button is shown. A WATER_LEVEL_ of -1 overrides this and always restores the driving UI.
		if (PLAYER.GetComponent<RCC_CarControllerV3> ().engineRunning)
        {
			GAME_UI.SetActive (true);
			Brake_button.GetComponent<Image> ().enabled = true;
		} else {
			ENGINE_RUN.SetActive (true);
		}
		if (WEATHER_CONTROL.WATER_LEVEL_ == -1) {
			ENGINE_RUN.SetActive (false);
			GAME_UI.SetActive (true);
			Brake_button.GetComponent<Image> ().enabled = true;
		}
	}
    IEnumerator FOTO_ ()
    {
        // The wait uses real time, so it still completes while the game is paused at a tiny time
        // scale.
        yield return new WaitForSecondsRealtime(1.2f);
        SHOT.SetActive(true);
		SHOT2.SetActive(true);
    }

    IEnumerator FORWARD_TIME()
    {
        yield return new WaitForSecondsRealtime(0.15f);
        // A game resumed meanwhile (at 1.1) stays running.
        if (Time.timeScale == 1f) {
            Time.timeScale = 0.0001f;
        }
    }

    /// <summary>
    /// Sets the time scale to 1 for 0.15 real seconds and then drops it back to the paused value.
    /// At 1, the Escape pause check in Update, which needs 1.1, does not fire.
    /// </summary>
    public void PEREMOTKA ()
    {
		Time.timeScale = 1f;
        StartCoroutine (FORWARD_TIME());
    }

    public void TAKE_SCREENSHOT()
    {
        // bl_OrbitTouch.BUSY is set before the photo controls act; the slider handlers do the
        // same.
        bl_OrbitTouch.BUSY = true;
        // Both shot buttons are hidden before the screenshot is saved. FOTO_ turns them back on
        // 1.2 real seconds later.
        SHOT.SetActive(false);
		SHOT2.SetActive(false);
        ScreenshotManager.SaveScreenshot ("ZIL130_Images", "RCD_ZIL130", "jpeg");
        StartCoroutine(FOTO_());
    }
    public void HUE_CHANGE ()
    {
        bl_OrbitTouch.BUSY = true;
        HUE_ = HUE.value;
        cc_saturation.hue = HUE_;
        // The change flag tells the colour effect to apply the new value.
        cc_saturation.change = true;
    }
    public void SAT_CHANGE ()
    {
        bl_OrbitTouch.BUSY = true;
        SAT_ = SAT.value;
        cc_saturation.saturation = SAT_;
        cc_saturation.change = true; 
    }
    public void BRIGHT_CHANGE ()
    {
        bl_OrbitTouch.BUSY = true;
        BRIGHT_ = BRIGHT.value;
        cc_saturation.value = BRIGHT_;
        cc_saturation.change = true; 
    }
    /// <summary>
    /// Sliders, cached values and effect values are all zeroed together so they stay in agreement.
    /// </summary>
    public void RESET_ ()
    {
        HUE_ = 0f;
        SAT_ = 0f;
        BRIGHT_ =0f;
        HUE.value = 0f;
        SAT.value = 0f;
        BRIGHT.value = 0f;
        cc_saturation.hue = HUE_;
        cc_saturation.saturation = SAT_;
        cc_saturation.value = BRIGHT_;
        cc_saturation.change = true; 
    }
    public void OPEN_PHOTOMODE ()
    {
	// Photo mode does not open while the wash camera is active.
	if (WASH_CAM_TRIGGER.CAM_WASH == false)
	{
        RCC_Camera.CHANGE_CAM = 1;
        HUE.value = 0f;
        SAT.value = 0f;
        BRIGHT.value = 0f;
        HUE_ = 0f;
        SAT_ = 0f;
        BRIGHT_ = 0f;
        cc_saturation.hue = HUE_;
        cc_saturation.saturation = SAT_;
        cc_saturation.value = BRIGHT_;
        cc_saturation.enabled = true;
        COLLIDER1.SetActive(false);
		COLLIDER3.SetActive(false);
		PHOTO_MODE_COLLIDER.SetActive(true);
		LIGHT1.GetComponent<Light>().flare = FLARE;
		LIGHT2.GetComponent<Light>().flare = FLARE;
		// The headlights move forward to z 3.55 with a flare, and the flare fade speed rises to
		// 6000. The Escape exit in Update moves them back to 1.93 and sets the fade speed to 1.
		LIGHT1.transform.localPosition = new Vector3 (0.98f, LIGHT1.transform.localPosition.y, 3.55f);
		LIGHT2.transform.localPosition = new Vector3 (-1.19f, LIGHT2.transform.localPosition.y, 3.55f);
		COLLIDER2.SetActive(false);
        Camera.main.GetComponent<GUILayer>().enabled = false;
        RenderSettings.flareFadeSpeed = 6000;
        PHOTO_MODE1.SetActive(true);
        PHOTO_MODE2.SetActive(true);
        PAUSE_MAIN.SetActive(false);
        BLUR.enabled = false;
        ORB_SCR.enabled = true;
        ORB_SCR2.enabled = true;
	}
    }
    public void OPEN_QUITMENU()
    {
          MENUQUIT.SetActive(true);
          PAUSE_MAIN.SetActive(false);
    }
    public void QUITMENU_NO()
    {
    MENUQUIT.SetActive(false);
    PAUSE_MAIN.SetActive(true);
    }
    public void QUITMENU_YES()
    {
        // LOAD_MENU starts loading the menu scene first, and then the two panels are switched off.
        LOAD_MENU ();
        MENUQUIT.SetActive(false);
        PAUSE_MAIN.SetActive(false);
    }
    public void OPEN_RESTART()
    {
    PAUSE_RESTART.SetActive(true);
    PAUSE_MAIN.SetActive(false);
    }
    public void OPEN_OPTIONS()
    {
    OPTIONS.SetActive(true);
    PAUSE_MAIN.SetActive(false);
    }
    public void OPEN_XP_WINDOW()
    {
        // Works only outside career mode (ARCADE_MODE 0). It ends with time at 0.0001, full blur
        // and the XP window open. RESUME_GAME closes the window and restores the running time
        // scale.
        if (ARCADE_MODE == 0) {
            Time.timeScale = 0.001f;
            BLUR_UI = true;
            Brake_button.GetComponent<Image> ().enabled = false;
            GAME_UI.SetActive (false);
            BLUR.GetComponent<BlurOptimized> ().blurSize = 5;
            BLUR.enabled = true;
            BLUR_SIZE_ = 5f;
            CANVAS.SetActive (false);
            UI.SetActive (false);
            Time.timeScale = 0.0001f;
            BLUR_UI = true;
            cc_saturation.enabled = true;
            PAUSE_MAIN.SetActive (false);
            XP_WINDOW.SetActive (true);
        }
    }
    public void CLOSE_OPTIONS()
    {
    OPTIONS.SetActive(false);
    PAUSE_MAIN.SetActive(true);
    }
    public void RESTART_NO()
    {
         PAUSE_RESTART.SetActive(false);
         PAUSE_MAIN.SetActive(true);
    }
    public void RESTART_YES()
    {
		// Non-premium restarts show an interstitial ad one time in three (when Random.Range(0,3)
		// returns 1), then reload the career scene.
		if (MENU_MANAGER.PREMIUM_VERSION == false) {
			int rnd = UnityEngine.Random.Range (0, 3);
			if (rnd == 1) {
				Appodeal.show (Appodeal.INTERSTITIAL);
			}
		}
        PAUSE_RESTART.SetActive(false);
        PAUSE_MAIN.SetActive(false);
		LOAD_GAME_ ();
    }
	/// <summary>
	/// Blur changes by 6 units per game second. Opening jumps straight to 5, so mostly the fade-out
	/// runs: at the 1.1 scale, going from 5 to below 0.1 takes about 4.9 / 6.6 ≈ 0.74 seconds.
	/// After that, blur turns off and GUILayer turns back on.
	/// </summary>
	void BLUR_UI_ ()
	{
		//ВКЛЮЧИТЬ АНИМАЦИЮ БЛЮРА UI
		if (BLUR_UI == true & BLUR_SIZE_ < 5) {
			BLUR.enabled = true;
			Camera.main.GetComponent<GUILayer> ().enabled = false;
			BLUR_SIZE_ += Time.deltaTime *6;
			BLUR.GetComponent<BlurOptimized> ().blurSize = BLUR_SIZE_;
			if (BLUR_SIZE_ > 4.9f) {
				BLUR_SIZE_ = 5;
			}
		} else if (BLUR_UI == false & BLUR_SIZE_ > 0) {
			BLUR_SIZE_ -= Time.deltaTime *6;
			BLUR.GetComponent<BlurOptimized> ().blurSize = BLUR_SIZE_;
			if (BLUR_SIZE_ < 0.1f) {
				BLUR_SIZE_ = 0;
				Camera.main.GetComponent<GUILayer> ().enabled = true;
				BLUR.enabled = false;
			}
		}
}
	public void SHOW_RESPECT_ ()
    {

		// During a mission, an open respect panel is closed and the pending request is dropped.
		if (MISSION_MANAGER.IN_MISSION == true & RESPECT_UI.activeInHierarchy == true)            // выключение ивента во время миссиии!
        {
			SHOW_RESPECT = false;
			RESPECT_UI.SetActive (false);
		}

        // The panel appears only once the car's speed is above 5. Until then SHOW_RESPECT stays
        // true and the check repeats every frame.
        if (SHOW_RESPECT == true  & RCC_CarControllerV3.CAR_SPEED > 5)
        {
            // If the current value is above the saved one, the police icon turns red; if it is
            // below, the bandit icon turns red; if they are equal, both stay white. This
            // comparison uses the value before clamping.
            resp_old = PlayerPrefs.GetInt("RESPECT");
			if (resp_old > RESPECT) {
				RESP_POLICE.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.8f);
				RESP_BANDIT.GetComponent<Image> ().color = new Color (1f, 0f, 0f, 0.8f); 
			}
			if (resp_old < RESPECT) {
				RESP_POLICE.GetComponent<Image> ().color = new Color (1f, 0f, 0f, 0.8f);
				RESP_BANDIT.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.8f); 
			}
			if (resp_old == RESPECT) {
				RESP_POLICE.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.8f);
				RESP_BANDIT.GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.8f); 
			}
            // Clamping happens after the colour comparison, so an out-of-range value still colours
            // the icons.
            if (RESPECT < 0.0f)
            {
                RESPECT = 0;
            }
			if (RESPECT > 10 )
            {
                RESPECT = 10;
            }
    // The label comes from a chain of ifs that each overwrite the last, so the highest threshold
    // reached wins. For example, RESPECT 7 ends on the seventh label, and at 10 the ninth label is
    // replaced by the bandit one. Values 0 and 10 also report their achievement at 100 percent
    // when signed in.
    if(LANGUAGE == "RUSSIAN")
    {
        if (RESPECT == 0 ) {

			if (Social.localUser.authenticated) {
				Social.ReportProgress (GPGSIds.achievement_zakonoposlushnii, 100, (bool success) => {
				});
			}

            RESPECT_UI_TEXT.text = "ЗАКОНОПОСЛУШНЫЙ";
        }
        if (RESPECT >= 1) {
            RESPECT_UI_TEXT.text = "НАДЕЖНЫЙ";
        }
        if (RESPECT >= 2)
        {
            RESPECT_UI_TEXT.text = "ДРУЖЕЛЮБНЫЙ";
        }
        if (RESPECT >= 3)
        {
            RESPECT_UI_TEXT.text = "ПОЛОЖИТЕЛЬНЫЙ";
        }
        if (RESPECT >= 4)
        {
            RESPECT_UI_TEXT.text = "МИРНЫЙ";
        }
        if (RESPECT >= 5)
        {
            RESPECT_UI_TEXT.text = "НЕЙТРАЛЬНЫЙ";
        }
        if (RESPECT >= 6)
        {
            RESPECT_UI_TEXT.text = "ПОДОЗРИТЕЛЬНЫЙ";
        }
        if (RESPECT >= 7)
        {
            RESPECT_UI_TEXT.text = "ПОДОЗРЕВАЕМЫЙ";
        }
        if (RESPECT >= 8)
        {
            RESPECT_UI_TEXT.text = "ОПАСНЫЙ";
        }
        if (RESPECT >= 9)
        {
            RESPECT_UI_TEXT.text = "РИСКОВАННЫЙ";
        }
        if (RESPECT == 10 ) {

			if (Social.localUser.authenticated) {
				Social.ReportProgress (GPGSIds.achievement_bandit, 100, (bool success) => {
				});
			}
			RESPECT_UI_TEXT.text = "БАНДИТ";
        }
    }
    else
    {
            // Any LANGUAGE other than "RUSSIAN" uses this branch. It has the same thresholds and
            // achievements, with English labels.
            if (RESPECT == 0 ) {

                if (Social.localUser.authenticated) {
                    Social.ReportProgress (GPGSIds.achievement_zakonoposlushnii, 100, (bool success) => {
                    });
                }
            RESPECT_UI_TEXT.text = "LEGISLATIVE";
        }
        if (RESPECT >= 1) {
            RESPECT_UI_TEXT.text = "RELIABLE";
        }
        if (RESPECT >= 2)
        {
            RESPECT_UI_TEXT.text = "FRIENDLY";
        }
        if (RESPECT >= 3)
        {
            RESPECT_UI_TEXT.text = "POSITIVE";
        }
        if (RESPECT >= 4)
        {
            RESPECT_UI_TEXT.text = "PEACEFUL";
        }
        if (RESPECT >= 5)
        {
            RESPECT_UI_TEXT.text = "NEUTRAL";
        }
        if (RESPECT >= 6)
        {
            RESPECT_UI_TEXT.text = "SUSPICIOUS";
        }
        if (RESPECT >= 7)
        {
            RESPECT_UI_TEXT.text = "SUSPECT";
        }
        if (RESPECT >= 8)
        {
            RESPECT_UI_TEXT.text = "DANGEROUS";
        }
        if (RESPECT >= 9)
        {
            RESPECT_UI_TEXT.text = "RISKY";
        }
        if (RESPECT == 10 ) {

                if (Social.localUser.authenticated) {
                    Social.ReportProgress (GPGSIds.achievement_bandit, 100, (bool success) => {
                    });
                }
            RESPECT_UI_TEXT.text = "BANDIT";
        }

        }
          // The fill amount is RESPECT divided by 10, so 7 gives 700 / 1000 = 0.7.
          RESPECT_UI_POLOSA.GetComponent<Image>().fillAmount = ((float)RESPECT * 100) / 1000;
          RESPECT_UI.SetActive(true);
		  SHOW_RESPECT = false;
		}
	}
    /// <summary>
    /// One rent payout happens per NEW_DAY flag. Each house flagged 1 adds its rent to its own
    /// accumulated key: 400, 500, 300, 350, 400, 250, 400, 250 and 400 for houses 1 to 9.
    /// PLAYER_MONEY is not changed here.
    /// </summary>
    void HOUSE_MONEY ()
    {
        if(HOUSE_SERVICE.NEW_DAY)
        {
            //ДОХОД ОТ ДОМА 1
            if (PlayerPrefs.GetInt("HOUSE_1") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA1");
                // The compound assignment updates the field and passes the new total, so a stored
                // 800 becomes 1200.
                PlayerPrefs.SetInt("HOUSE_ARENDA1", house_money += 400);
            }
            //ДОХОД ОТ ДОМА 2
            if (PlayerPrefs.GetInt("HOUSE_2") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA2");
                PlayerPrefs.SetInt("HOUSE_ARENDA2", house_money += 500);
            }
            //ДОХОД ОТ ДОМА 3
            if (PlayerPrefs.GetInt("HOUSE_3") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA3");
                PlayerPrefs.SetInt("HOUSE_ARENDA3", house_money += 300);
            }
            //ДОХОД ОТ ДОМА 4
            if (PlayerPrefs.GetInt("HOUSE_4") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA4");
                PlayerPrefs.SetInt("HOUSE_ARENDA4", house_money += 350);
            }
            //ДОХОД ОТ ДОМА 5
            if (PlayerPrefs.GetInt("HOUSE_5") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA5");
                PlayerPrefs.SetInt("HOUSE_ARENDA5", house_money += 400);
            }
            //ДОХОД ОТ ДОМА 6
            if (PlayerPrefs.GetInt("HOUSE_6") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA6");
                PlayerPrefs.SetInt("HOUSE_ARENDA6", house_money += 250);
            }
            //ДОХОД ОТ ДОМА 7
            if (PlayerPrefs.GetInt("HOUSE_7") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA7");
                PlayerPrefs.SetInt("HOUSE_ARENDA7", house_money += 400);
            }
            //ДОХОД ОТ ДОМА 8
            if (PlayerPrefs.GetInt("HOUSE_8") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA8");
                PlayerPrefs.SetInt("HOUSE_ARENDA8", house_money += 250);
            }
            //ДОХОД ОТ ДОМА 9
            if (PlayerPrefs.GetInt("HOUSE_9") == 1) {
                house_money = PlayerPrefs.GetInt("HOUSE_ARENDA9");
                PlayerPrefs.SetInt("HOUSE_ARENDA9", house_money += 400);
            }
            HOUSE_SERVICE.NEW_DAY = false;
        }
    }
    /// <summary>
    /// Writes the player statics, the current game hour and the damage levels, then
    /// PlayerPrefs.Save flushes them to disk at once. This class only writes the hour and damage
    /// keys and never reads them.
    /// </summary>
    public void SAVE_GAME_ ()
    {
		SAVE_GAME_OBJ.SetActive (true);
        PlayerPrefs.SetInt("CURRENT_TIME", TOD_Time.GAME_HOUR);
       // PLAYER SETTINGS
        PlayerPrefs.SetInt("PLAYER_LEVEL",PLAYER_LEVEL);
        PlayerPrefs.SetFloat("PLAYER_XP",PLAYER_XP);
        PlayerPrefs.SetInt("LICENSE",PLAYER_LICENSE);
        PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS",PLAYER_DRIVER_STATUS);
        PlayerPrefs.SetInt("PLAYER_POINTS",XP_POINTS);
        PlayerPrefs.SetInt("PLAYER_XP_ECO",PLAYER_XP_ECO);
        PlayerPrefs.SetInt("PLAYER_XP_STAMINA",PLAYER_XP_STAMINA);
        PlayerPrefs.SetInt("PLAYER_XP_ELOQ",PLAYER_XP_ELOQ);
        PlayerPrefs.SetInt("PLAYER_XP_LIDER",PLAYER_XP_LIDER);
        PlayerPrefs.SetInt("PLAYER_XP_ANTIC",PLAYER_XP_ANTIC);
		PlayerPrefs.SetFloat("ENGINE_LEVEL_",DAMAGE_SYSTEM.ENGINE_LEVEL);
		PlayerPrefs.SetFloat("GEAR_LEVEL_",DAMAGE_SYSTEM.GEAR_LEVEL);
		PlayerPrefs.SetFloat("BRAKE_LEVEL_",DAMAGE_SYSTEM.BRAKE_LEVEL);
		PlayerPrefs.SetFloat("LIGHTS_LEVEL_",DAMAGE_SYSTEM.LIGHTS_LEVEL);
		PlayerPrefs.SetFloat("DVORN_LEVEL_",DAMAGE_SYSTEM.DVORN_LEVEL);
		PlayerPrefs.SetFloat("RUL_LEVEL_",DAMAGE_SYSTEM.RUL_LEVEL);
		PlayerPrefs.SetFloat("KUZOV_LEVEL_",DAMAGE_SYSTEM.KUZOV_LEVEL);
		PlayerPrefs.SetFloat ("HAND_BRAKE_", BRAKE_.DAMAGED);
        PlayerPrefs.SetFloat("PLAYER_RUST",RUST_LEVEL);
        PlayerPrefs.SetFloat("ANTIDIRT",ANTI_DIRT);
        PlayerPrefs.SetFloat("ZIL_MAIN_DIRT",ZIL_DIRT_ALPHA);
        PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT",WHEELS_DIRT_ALPHA);
        PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT",KUZOV_DIRT_ALPHA);
        // SAVE SLEEP,MONEY,BENZIN,KILOMETRES,RUST LEVEL....
        PlayerPrefs.SetFloat ("PLAYER_SLEEP", SLEEP);
        PlayerPrefs.SetInt ("PLAYER_MONEY", PLAYER_MONEY);
        PlayerPrefs.SetInt ("BENZIN_ALL", BENZIN_ALL);
        PlayerPrefs.SetInt ("BENZIN_CURRENT", BENZIN_CURRENT);
        PlayerPrefs.SetInt ("BENZIN_DOUBLEBAK", BENZIN_DOUBLEBAK);
        PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL",KILOMETER_ALL);
        PlayerPrefs.SetInt ("DTP_ALL", DTP_ALL);
        PlayerPrefs.SetInt("RESPECT",RESPECT);
        PlayerPrefs.Save();
    }

    public void LOAD_GAME_()
    {
        CARGO_MODE = 0;
        KUZOV_SELECT = 0;
        // The truck is moved far away and the career scene is reloaded. Awake in the new scene
        // then replaces in-memory statics such as PLAYER_MONEY with the saved values, so unsaved
        // progress is lost.
        PLAYER.transform.position = new Vector3(10000, 10000, 10000);
        Application.LoadLevel("CARRER");
    }
    public void LOAD_MENU()
    {
        CANVAS.SetActive(false);
        UI.SetActive(false);
        // The quit canvas stays up while the menu scene loads.
        QUIT_CANVAS.SetActive(true);
        Application.LoadLevel("MENU");
    }

    public void SET_GRAPHICS_PROFILE()
    {
         
            // Profile 0 uses vSync every second blank with no cap, 1 turns vSync off with a 45 fps
            // target, and 2 uses vSync every blank. Other values leave the current settings
            // unchanged.
            if(GRAPHICS_PROFILE == 0)
            {
			QualitySettings.vSyncCount = 2;	
			Application.targetFrameRate = -1;
            }
			if(GRAPHICS_PROFILE == 1)
			{
				QualitySettings.vSyncCount = 0;	
				Application.targetFrameRate = 45;
			}
			if(GRAPHICS_PROFILE == 2)
			{
				QualitySettings.vSyncCount = 1;	
				Application.targetFrameRate = -1;
			} 
    }

}
