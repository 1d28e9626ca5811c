/*
 * Drives the main menu. On load it either starts the ad SDK or applies the premium layout, signs
 * in to Play Games once per process, writes a full set of PlayerPrefs defaults on first launch,
 * and applies stored graphics, audio and language settings to the scene. Button handlers then
 * switch which panel is active, usually playing a click and toggling the two blur components as a
 * pair, while Update only cycles the two menu cameras. Season cups pass through two methods.
 * Opening a mode panel starts a short coroutine that calls CHECK_KUBOK, which tests the static
 * season scores of each mode against three thresholds and steps the stored cup state. APPLY_KUBOK
 * then turns the stored states into trophy models on the shelves and zeroes the scores.
 * PlayerPrefs is the state shared with the rest of the game, and the static GAME fields carry
 * language, volume and joystick choice beyond this component.
 */
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using GooglePlayGames;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Main-menu controller. It runs first-launch setup, applies stored settings, switches panels, and
/// awards and shows season cups. It also receives the Appodeal Android permission callbacks.
/// </summary>
public class MENU_MANAGER : MonoBehaviour, IPermissionGrantedListener
{
    /// <summary>
    /// Inspector switch for the build type. Awake copies it into the static PREMIUM_VERSION, and
    /// every check in this class reads the static copy rather than this field.
    /// </summary>
    public bool PREMIUM_VERSION_;
    /// <summary>
    /// Static copy of the inspector flag, set in Awake. Other code reads this without needing a
    /// reference to this component.
    /// </summary>
    public static bool PREMIUM_VERSION;
    /// <summary>
    /// Static, so it survives scene reloads. Play Games activation and sign-in therefore run at
    /// most once per process, however often the menu loads.
    /// </summary>
    static public int GPG_CONNECT;
    /// <summary>
    /// PREMIUM through PREMIUM6, NEW_PREMIUM and NEW_PREMIUM2 are touched only in the premium
    /// branch of Awake: PREMIUM, PREMIUM3 and PREMIUM4 are shown and the rest are hidden. In the
    /// free build they keep whatever state the scene gave them.
    /// </summary>
    public GameObject PREMIUM;
    public GameObject PREMIUM1;
    public GameObject PREMIUM2;
    public GameObject PREMIUM3;
    public GameObject PREMIUM4;
    public GameObject PREMIUM5;
    public GameObject PREMIUM6;
    public GameObject NEW_PREMIUM;
    public GameObject NEW_PREMIUM2;
    /// <summary>
    /// Awake sets this active or inactive on every menu load, so its scene default never survives
    /// past Awake.
    /// </summary>
    public GameObject REKLAMA_SPONSOR;
    /// <summary>
    /// Lock icons over the racing and rally entries. OnEnable can only hide them, and nothing in
    /// this class shows them again, so an unlocked mode stays unlocked for the rest of the scene's
    /// life.
    /// </summary>
    public GameObject RACING_ZAMOK;
    public GameObject RALLY_ZAMOK;
    /// <summary>
    /// Mode manager objects in the scene. OPEN_RACING and OPEN_RALLY activate the racing and rally
    /// ones. The season scores this class reads are static fields on the PARKING_MANAGER,
    /// TRAFFIC_MANAGER, RACING_MANAGER, RALLY_MANAGER and HILL_MANAGER types, not members of these
    /// objects.
    /// </summary>
    public GameObject PARKING_MANAGER_;
    public GameObject TRAFFIC_MANAGER_;
    public GameObject RACING_MANAGER_;
    public GameObject RALLY_MANAGER_;
    /// <summary>
    /// Cup award panel. CHECK_KUBOK fills its three medal images and KUBOK_TEXT before showing it,
    /// OnEnable checks whether it is already active to decide whether the menu stays hidden, and
    /// CLOSE_KUBOK hides it.
    /// </summary>
    public GameObject KUBOK_UI;
    public Image KUBOK_MEDAL_1;
    public Image KUBOK_MEDAL_2;
    public Image KUBOK_MEDAL_3;
    public Text KUBOK_TEXT;
    /// <summary>
    /// Award sprites chosen by the state just reached: bronze when a season moves to 3, silver when
    /// it moves to 2, gold when it moves to 1.
    /// </summary>
    public Sprite GOLD_KUB;
    public Sprite SILVER_KUB;
    public Sprite BRONZE_KUB;
    /// <summary>
    /// Placeholder shelf objects, one per season at indexes 0, 1 and 2. Once a season has a cup,
    /// APPLY_KUBOK hides its placeholder and spawns a trophy prefab at the same position and
    /// rotation.
    /// </summary>
    public GameObject[] PARKING_KUBOK;
    public GameObject[] RALLY_KUBOK;
    public GameObject[] RACING_KUBOK;
    public GameObject[] VOSXOD_KUBOK;
    public GameObject[] TRAFFIC_KUBOK;
    /// <summary>
    /// Trophy models instantiated in world space at a placeholder's pose. The instances are not
    /// parented or stored in any field.
    /// </summary>
    public GameObject GOLD_KUBOK_PREFAB;
    public GameObject SILVER_KUBOK_PREFAB;
    public GameObject BRONZE_KUBOK_PREFAB;
    /// <summary>
    /// Two blur effects that most panel handlers enable and disable together. CAMERA_ANIM treats
    /// either one being enabled as a dialog being open and pauses its idle timer.
    /// </summary>
    public BlurOptimized BLUR;
    public BlurOptimized BLUR2;
    /// <summary>
    /// CAMERA_1 and CAMERA_2 take turns as the live menu view by enabling their Camera and
    /// ScreenFader2 components, while their GameObjects stay active. CAMERA_3 is the trophy-shelf
    /// camera, and OPEN_PRIZES and CLOSE_PRIZES switch it as a whole GameObject.
    /// </summary>
    public GameObject CAMERA_1;
    public GameObject CAMERA_2;
    public GameObject CAMERA_3;
    /// <summary>
    /// Effect objects, one per menu camera, switched in step with whichever camera is live.
    /// OnEnable starts with CAMERA_1_EFFECT on and CAMERA_2_EFFECT off to match current_camera 0.
    /// </summary>
    public GameObject CAMERA_1_EFFECT;
    public GameObject CAMERA_2_EFFECT;
    /// <summary>
    /// Holds the stored FIRST_LAUNCH value. 0 means no defaults have been written yet.
    /// </summary>
    private int FIRST_MENU;
    /// <summary>
    /// Seconds spent idle on the main menu. When it passes 14, CAMERA_ANIM switches cameras and
    /// resets it to 0.
    /// </summary>
    float change_camera_animation;
    /// <summary>
    /// Which menu camera is live: 0 is CAMERA_1, 1 is CAMERA_2.
    /// </summary>
    int current_camera;
    /// <summary>
    /// Index of the trophy shelf shown by CAMERA_3. It always stays in 0..2.
    /// </summary>
    private int prize_position;

    /// <summary>
    /// Played with AudioSource.PlayClipAtPoint at the main camera's position. This is a one-shot on
    /// a temporary source, so it still plays while the menu's own AudioSource is disabled.
    /// Camera.main must find an enabled camera tagged MainCamera, or the position lookup throws.
    /// </summary>
    public AudioClip CLICK;
    /// <summary>
    /// Used only by CLOSE_HISTORY, in place of CLICK.
    /// </summary>
    public AudioClip CLOSE_BOOK;
    /// <summary>
    /// Root menu panel. Being active is one of the conditions CAMERA_ANIM needs to count idle time,
    /// so any handler that leaves it hidden also stops the camera cycle.
    /// </summary>
    public GameObject MAIN_MENU_UI;
    /// <summary>
    /// Secondary menu reached through OPEN_ADDON_MENU. The history, gallery, trophy and other-games
    /// handlers return to it, while most share and rate handlers return to the main menu instead.
    /// </summary>
    public GameObject ADDON_MENU_UI;
    /// <summary>
    /// Entry to the trophy view. Awake hides it, and it comes back in OnEnable on later launches or
    /// in CLOSE_WELCOME on the first one.
    /// </summary>
    public GameObject PRIZES;
    /// <summary>
    /// Locked-mode notices, shown instead of a mode panel. Each one has a CLOSE_CLOSE_ handler that
    /// returns to the main menu and clears the blur.
    /// </summary>
    public GameObject CLOSED_RACING;
    public GameObject CLOSED_RALLY;
    public GameObject CLOSED_VOSXOD;
    /// <summary>
    /// Quit confirmation. The application ends only through QUIT_YES.
    /// </summary>
    public GameObject QUIT_GAME;
    /// <summary>
    /// The history panel opens and closes without touching the blur, so CAMERA_ANIM tests this
    /// object separately to pause the camera cycle.
    /// </summary>
    public GameObject HISTORY_UI;
    public GameObject PRIZES_UI;
    /// <summary>
    /// Rate dialog opened from the add-on menu. RATE_AFTER_GAME is a separate prompt that OnEnable
    /// raises in the free build while the stored RATE_AFTER_GAME value is 1.
    /// </summary>
    public GameObject RATE;
    public GameObject RATE_AFTER_GAME;
    /// <summary>
    /// Panel opened by OPEN_SELNETO. OPEN_SELNETO_URL and CLOSE_SELNETO are its two exits.
    /// </summary>
    public GameObject ANOTHER_GAMES;
    public GameObject NO_ADS;
    public GameObject FACE_BOOK;
    public GameObject VK;
    public GameObject GALLERY;
    /// <summary>
    /// First-launch panel. OnEnable shows it only when FIRST_LAUNCH reads 0, and CLOSE_WELCOME
    /// dismisses it and reveals the menu.
    /// </summary>
    public GameObject WELCOME_;
    /// <summary>
    /// Career flow panels. CARRER_MENU is the entry, NEW_CARRER is a confirmation step, and
    /// NEW_CARRER_UI follows acceptance. The handlers for these only switch panels and blur; they
    /// write no PlayerPrefs.
    /// </summary>
    public GameObject CARRER_MENU;
    public GameObject NEW_CARRER;
    public GameObject NEW_CARRER_UI;
    /// <summary>
    /// Mode panels. Each OPEN_ handler turns the menu music off and shows one of these, and the
    /// matching CLOSE_ handler places cups and brings the music back.
    /// </summary>
    public GameObject PARKING_UI;
    public GameObject TRAFFIC_UI;
    public GameObject RACING_UI;
    public GameObject RALLY_UI;
    /// <summary>
    /// Options panel, opened and closed with the blur so the camera cycle pauses while it is up.
    /// </summary>
    public GameObject OPTIONS;
    /// <summary>
    /// A pair switched together from the SHADOW pref in OnEnable: 1 shows both, any other value
    /// hides both.
    /// </summary>
    public GameObject SHADOW;
    public GameObject SHADOW2;
    /// <summary>
    /// Holds the GARAGE_DESIGN value read by the latest CHECK_DESIGN call. It is only used inside
    /// that call.
    /// </summary>
    int DESIGN;
    /// <summary>
    /// Indexed directly by the stored GARAGE_DESIGN value, so the array needs at least one more
    /// entry than the highest design value that can be stored.
    /// </summary>
    public Texture[] GARAGE_TEXTURE;
    public Material GARAGE_MATERIAL;
    /// <summary>
    /// Base of the tweet-intent page. Share appends the whole query string to it.
    /// </summary>
    private const string Address = "http://twitter.com/intent/tweet";
    /// <summary>
    /// Passed to Appodeal.initialize in Awake, on the free-build path only.
    /// </summary>
    private const string App_Key = "YOUR_APPODEAL_APP_KEY";
    /// <summary>
    /// Applies the stored garage texture. GARAGE_DESIGN must be a valid index into GARAGE_TEXTURE,
    /// or the lookup throws. First launch stores 0.
    /// </summary>
    public void CHECK_DESIGN()
    {
        // A missing key reads as 0, which selects the first texture.
        DESIGN = PlayerPrefs.GetInt("GARAGE_DESIGN");
        // This assigns to the material asset referenced in the inspector, so every renderer
        // sharing GARAGE_MATERIAL shows the new texture.
        GARAGE_MATERIAL.mainTexture = GARAGE_TEXTURE[DESIGN];
    }
   /// <summary>
   /// Shows the achievements screen through Unity's Social API. PlayGamesPlatform.Activate in Awake
   /// routes that API to Play Games.
   /// </summary>
   public void OPEN_ACHIV()
   {
       // No sign-in check is made here. What happens when no user is authenticated is left to the
       // active platform.
       Social.ShowAchievementsUI();
   }
    /// <summary>
    /// Opens a tweet-intent page. Each value is URL-escaped separately so spaces, '&amp;' and '='
    /// in the text cannot break the query string.
    /// </summary>
    void Share(string text, string url, string related, string lang = "en")
    {
        // Each value becomes name=value after escaping. The first is joined with '?' and the rest
        // with '&', in the fixed order text, url, related, lang. The lang parameter defaults to
        // "en".
        Application.OpenURL(Address + "?text=" + WWW.EscapeURL(text) + "&url=" + WWW.EscapeURL(url) + "&related=" +
            WWW.EscapeURL(related) + "&lang=" + WWW.EscapeURL(lang));
    }
    /// <summary>
    /// Opens a fixed store page. No panel, blur or stored value is changed.
    /// </summary>
    public void OPEN_VAZ()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AB.RCDHD");
    }
    /// <summary>
    /// Opens the VK share page with a localized description. Only the exact value "RUSSIAN" selects
    /// the Russian text; any other language gets English.
    /// </summary>
    void SHARE_VK()
    {
        // Store link used as the url parameter in both language branches below.
        string a = "https://play.google.com/store/apps/details?id=com.AB.RCDZIL";

        // GAME.LANGUAGE was loaded from the LANGUAGE pref in OnEnable. The comparison is exact and
        // case-sensitive, so "russian" falls to the English branch.
        if (GAME.LANGUAGE == "RUSSIAN")
            Application.OpenURL("http://m.vk.com/share.php?url="+a+"&title=Russian Car Driver: ZIL 130&description=Присоединяйся ко мне в симуляторе RUSSIAN CAR DRIVER: ZIL 130! Здесь тебя ждет много приключений и испытаний на легендарном советском грузовик ЗИЛ 130!&image=https://s8.hostingkartinok.com/uploads/images/2018/03/c819b6d05b59d8adc58f70543b7b1e74.png");
        else
            Application.OpenURL("http://m.vk.com/share.php?url="+a+"&title=Russian Car Driver: ZIL 130&description=Join me in the simulator RUSSIAN CAR DRIVER: ZIL 130! Here you will find many adventures and trials on the legendary Soviet ZIL 130 truck!&image=https://s8.hostingkartinok.com/uploads/images/2018/03/c819b6d05b59d8adc58f70543b7b1e74.png");
    }

    /// <summary>
    /// Posts through Share with text and a lang code matching GAME.LANGUAGE. The related field is
    /// left empty.
    /// </summary>
    void SHARE_FACEBOOK()
    {
        // Goes through Share, so the page that opens is the tweet intent at Address, with the
        // store link as its url and an empty related value.
        if (GAME.LANGUAGE == "RUSSIAN")
            Share("Присоединяйся ко мне в симуляторе RUSSIAN CAR DRIVER: ZIL 130! Здесь тебя ждет много приключений и испытаний на легендарном советском грузовик ЗИЛ 130!", "https://play.google.com/store/apps/details?id=com.AB.RCDZIL", string.Empty,"ru");
        else
            Share("Join me in the simulator RUSSIAN CAR DRIVER: ZIL 130! Here you will find many adventures and trials on the legendary Soviet ZIL 130 truck!", "https://play.google.com/store/apps/details?id=com.AB.RCDZIL", string.Empty,"en");
    }

        /// <summary>
        /// Appodeal permission callback. Per these logs, 0 means granted and any other value means
        /// refused. The result is only logged.
        /// </summary>
        public void writeExternalStorageResponse(int result)
    {
        // Called by Appodeal after Awake registers this component through
        // requestAndroidMPermissions(this). That call only happens in the free build.
        if (result == 0)
        {
            Debug.Log("WRITE_EXTERNAL_STORAGE permission granted");
        }
        else
        {
            Debug.Log("WRITE_EXTERNAL_STORAGE permission grant refused");
        }
    }

    /// <summary>
    /// Same convention as above: 0 is granted, anything else refused. Logging only.
    /// </summary>
    public void accessCoarseLocationResponse(int result)
    {
        if (result == 0)
        {
            Debug.Log("ACCESS_COARSE_LOCATION permission granted");
        }
        else
        {
            Debug.Log("ACCESS_COARSE_LOCATION permission grant refused");
        }
    }

    /// <summary>
    /// Awake runs before OnEnable. The premium flag, ad SDK, sign-in and cup display are set here,
    /// before OnEnable reads the stored settings.
    /// </summary>
    private void Awake()
    {
        // Must come first, because every later PREMIUM_VERSION check in this class reads the
        // static value.
        PREMIUM_VERSION = PREMIUM_VERSION_;
        // Tests the static value that was just copied. The free path starts ads, and the premium
        // path only changes which objects are visible.
        if (!PREMIUM_VERSION)
        {
            // Ad setup runs only in the free build. Rewarded video is not auto-cached, so it loads
            // only when requested elsewhere. The listed networks are excluded before initialize,
            // because network choices must be set before the SDK starts.
            Appodeal.requestAndroidMPermissions(this);
            // With the location and storage checks disabled, the SDK does not look for those
            // permissions itself. The permission callbacks above only log what they receive.
            Appodeal.disableLocationPermissionCheck();
            Appodeal.disableWriteExternalStoragePermissionCheck();
            Appodeal.disableLocationPermissionCheck();
            Appodeal.setAutoCache(Appodeal.REWARDED_VIDEO, false);
            Appodeal.disableNetwork("ogury");
            Appodeal.disableNetwork("yandex");
            Appodeal.disableNetwork("mmedia");
            Appodeal.disableNetwork("mobvista");
            // Both ad types are combined with a bitwise OR, so a single initialize call enables
            // interstitial and rewarded video.
            Appodeal.initialize(App_Key, Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO);
        }
        else
        {
            // Premium build: shows one set of PREMIUM objects and hides the others. No ad SDK call
            // is made on this path.
            PREMIUM1.SetActive(false);
            PREMIUM2.SetActive(false);
            // No ad setup runs on this path, so Appodeal is never initialized in a premium build.
            PREMIUM.SetActive(true);
            PREMIUM3.SetActive(true);
            PREMIUM4.SetActive(true);
            NEW_PREMIUM.SetActive(false);
            NEW_PREMIUM2.SetActive(false);
            PREMIUM5.SetActive(false);
            PREMIUM6.SetActive(false);
        }

        // GPG_CONNECT is a static int and starts at 0, so only the first menu load in a process
        // takes this branch.
        if (GPG_CONNECT == 0)
        {
            // Activate makes Play Games the provider behind Unity's Social API. Every later Social
            // call in this class goes through it.
            PlayGamesPlatform.Activate();
            // The sign-in result is ignored. Achievement reports further down check
            // localUser.authenticated before reporting.
            Social.localUser.Authenticate((bool success) =>
            {
            });
            // Set as soon as sign-in starts, without waiting for the callback, so a failed sign-in
            // is not retried on later menu loads.
            GPG_CONNECT = 1;
        }

        // Keeps the screen awake while the menu is open.
        Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;

        if (!PREMIUM_VERSION)
        {
            // The sponsor object is shown only in the free build, and only while RATE_AFTER_GAME
            // is exactly 1. OPEN_RATE_URL sets it to 2, which hides it from then on.
            if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 1)
                REKLAMA_SPONSOR.SetActive(true);
            else
                REKLAMA_SPONSOR.SetActive(false);
        }
        else
            REKLAMA_SPONSOR.SetActive(false);

        // Only CONTROL value 3 turns the joystick on. Every other value, including the
        // first-launch default 0, turns it off.
        if (PlayerPrefs.GetInt("CONTROL") == 3)
            GAME.JOYSTICK_ENABLE = 1;
        else
            GAME.JOYSTICK_ENABLE = 0;

        // Places trophies for cups already won. It also zeroes the season scores of four modes, so
        // stale scores from an earlier visit cannot trigger an award.
        APPLY_KUBOK();

        // Both start hidden. OnEnable runs right after Awake and shows them, unless the
        // first-launch welcome, an open cup panel or the rate prompt takes over.
        PRIZES.SetActive(false);
        MAIN_MENU_UI.SetActive(false);
        // The language is read here so Awake-time text matches it. OnEnable reads it again after
        // first-launch defaults may have written "ENGLISH".
        GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");

        // The same zeroing that APPLY_KUBOK just did, repeated for these four managers.
        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_1 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_2 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_3 = 0;
        RACING_MANAGER.SCORES_SEASON_1 = 0;
        RACING_MANAGER.SCORES_SEASON_2 = 0;
        RACING_MANAGER.SCORES_SEASON_3 = 0;
        RALLY_MANAGER.SCORES_SEASON_1 = 0;
        RALLY_MANAGER.SCORES_SEASON_2 = 0;
        RALLY_MANAGER.SCORES_SEASON_3 = 0;

    }
    /// <summary>
    /// Runs each time the menu object is enabled. It restores the default camera, applies stored
    /// settings, and decides which panel opens first.
    /// </summary>
    void OnEnable()
    {
        // Restores normal time in case the menu is entered while the game is paused or slowed.
        Time.timeScale = 1;
        // The trophy camera is always off when the menu is re-enabled, and CAMERA_1 becomes the
        // live view whichever camera was live before.
        CAMERA_3.SetActive(false);
        CAMERA_1.GetComponent<Camera>().enabled = true;
        CAMERA_1.GetComponent<ScreenFader2>().enabled = true;
        CAMERA_1_EFFECT.SetActive(true);
        CAMERA_2_EFFECT.SetActive(false);
        // Matches the components just enabled, so the next CAMERA_ANIM switch goes to CAMERA_2.
        current_camera = 0;
        // The trophy view always reopens at the first shelf.
        prize_position = 0;

        // A missing key reads as 0, so a fresh install takes the first-launch branch.
        FIRST_MENU = PlayerPrefs.GetInt("FIRST_LAUNCH");

        // First launch: show the welcome panel over a blurred background and write every default.
        // FIRST_LAUNCH is set to 1 and saved only at the end, so an interrupted run repeats the
        // whole block.
        if (FIRST_MENU == 0)
        {
            // WELCOME_ covers the menu. With both blurs on, CAMERA_ANIM holds the camera still
            // until CLOSE_WELCOME clears them.
            WELCOME_.SetActive(true);
            MAIN_MENU_UI.SetActive(false);
            BLUR.enabled = true;
            BLUR2.enabled = true;
            // A value of 0 keeps the sponsor object and the rate prompt hidden, because both test
            // only for 1.
            PlayerPrefs.SetInt("RATE_AFTER_GAME", 0);
            PlayerPrefs.SetInt("CARRER_MODE", 0);
            PlayerPrefs.SetInt("COMPLETE_STORY", 0);
            PlayerPrefs.SetInt("COMPLETE_CARRER", 0);
            PlayerPrefs.SetInt("CARRER", 0);
            // CONTROL 0 leaves the joystick off. Awake has already read the missing key as 0, so
            // the flag it set agrees with this default.
            PlayerPrefs.SetInt("CONTROL", 0);
            // Control and audio defaults. Later in this method MASTER_VOLUME 0.1 becomes a
            // listener volume of 1.0.
            PlayerPrefs.SetFloat("CONTROL_SPEED", 0.5f);
            PlayerPrefs.SetFloat("ACS_SPEED", 0.5f);
            PlayerPrefs.SetFloat("CC_SPEED", 0.8f);
            PlayerPrefs.SetFloat("MASTER_VOLUME", 0.1f);
            PlayerPrefs.SetFloat("RADIO_VOLUME", 0.06f);
            PlayerPrefs.SetFloat("ENGINE_VOLUME", 0.1f);
            PlayerPrefs.SetInt("GAME_JOYSTICK", 0);
            PlayerPrefs.SetInt("VIBRATE", 0);
            // These are stored for use outside this class, which reads none of TIME_OF_DAY, RAIN,
            // HINTS or CURRENT_TIME.
            PlayerPrefs.SetInt("TIME_OF_DAY", 1);
            PlayerPrefs.SetInt("RAIN", 1);
            PlayerPrefs.SetInt("HINTS", 1);
            PlayerPrefs.SetInt("CURRENT_TIME", 8);
            PlayerPrefs.SetString("LANGUAGE", "ENGLISH");
            // MAXIMUM_UPGRADE starts at 0, like the upgrade item keys cleared below.
            PlayerPrefs.SetInt("MAXIMUM_UPGRADE", 0);
            // Clears slots 0..16. The upper bound must match however many BOOK_ keys the game
            // reads.
            for (int g = 0; g < 17; g++)
                PlayerPrefs.SetInt("BOOK_" + g, 0);

            // UPG_ITEM keys start at 1, so 11 keys are written: 1..11.
            for (int g = 1; g < 12; g++)
                PlayerPrefs.SetInt("UPG_ITEM" + g, 0);

            // Season cup state per mode: 0 = no cup, 3 = bronze, 2 = silver, 1 = gold. CHECK_KUBOK
            // steps the value 0→3→2→1. APPLY_KUBOK picks the trophy prefab from it.
            PlayerPrefs.SetInt("PARKING_SEASON_1", 0);
            PlayerPrefs.SetInt("PARKING_SEASON_2", 0);
            PlayerPrefs.SetInt("PARKING_SEASON_3", 0);
            PlayerPrefs.SetInt("RALLY_SEASON_1", 0);
            PlayerPrefs.SetInt("RALLY_SEASON_2", 0);
            PlayerPrefs.SetInt("RALLY_SEASON_3", 0);
            PlayerPrefs.SetInt("RACING_SEASON_1", 0);
            PlayerPrefs.SetInt("RACING_SEASON_2", 0);
            PlayerPrefs.SetInt("RACING_SEASON_3", 0);
            PlayerPrefs.SetInt("HILL_SEASON_1", 0);
            PlayerPrefs.SetInt("HILL_SEASON_2", 0);
            PlayerPrefs.SetInt("HILL_SEASON_3", 0);
            PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 0);
            PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 0);
            PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 0);

            // 64 slots per mode, 0..63. Loops and keys further down assume the same count.
            for (int g = 0; g < 64; g++)
                PlayerPrefs.SetInt("PARKING_REC" + g, 0);

            // PARKING keys are a separate set from PARKING_REC keys. Both get 64 zeroed slots, and
            // only the PARKING set is then seeded with 1s.
            for (int g = 0; g < 64; g++)
                PlayerPrefs.SetInt("PARKING" + g, 0);

            // Slots 0, 21 and 42 are seeded with 1. They are 21 apart, one per block of 21.
            PlayerPrefs.SetInt("PARKING0", 1);
            PlayerPrefs.SetInt("PARKING21", 1);
            PlayerPrefs.SetInt("PARKING42", 1);

            // Every parking medal starts at 4. The racing unlock tests PARKING_MEDAL20 < 4, so it
            // opens once slot 20 holds any value below this default.
            for (int g = 0; g < 64; g++)
                PlayerPrefs.SetInt("PARKING_MEDAL" + g, 4);

            // Traffic slots follow the same pattern: all 0, then 0, 21 and 42 set to 1. The rally
            // unlock needs TRAFFIC20 to equal exactly 2.
            for (int g = 0; g < 64; g++)
                PlayerPrefs.SetInt("TRAFFIC" + g, 0);
            PlayerPrefs.SetInt("TRAFFIC0", 1);
            PlayerPrefs.SetInt("TRAFFIC21", 1);
            PlayerPrefs.SetInt("TRAFFIC42", 1);

            // Racing repeats the same pattern with its own keys: 64 slots at 0, slots 0, 21 and 42
            // at 1, then every medal at 4. Rally below does the same.
            for (int g = 0; g < 64; g++)
                PlayerPrefs.SetInt("RACING" + g, 0);
            PlayerPrefs.SetInt("RACING0", 1);
            PlayerPrefs.SetInt("RACING21", 1);
            PlayerPrefs.SetInt("RACING42", 1);

            for (int g = 0; g < 64; g++)
                PlayerPrefs.SetInt("RACING_MEDAL" + g, 4);

            for (int g = 0; g < 64; g++)
                PlayerPrefs.SetInt("RALLY" + g, 0);
            PlayerPrefs.SetInt("RALLY0", 1);
            PlayerPrefs.SetInt("RALLY21", 1);
            PlayerPrefs.SetInt("RALLY42", 1);

            for (int g = 0; g < 64; g++)
                PlayerPrefs.SetInt("RALLY_MEDAL" + g, 4);

            // Upgrade part levels stored as fractions. HAND_BRAKE_ is written with SetFloat, and
            // PlayerPrefs keeps int and float values apart, so it must be read back with GetFloat.
            PlayerPrefs.SetFloat("ENGINE_LEVEL_", 0.7f);
            PlayerPrefs.SetFloat("GEAR_LEVEL_", 0.6f);
            PlayerPrefs.SetFloat("BRAKE_LEVEL_", 0.5f);
            PlayerPrefs.SetFloat("LIGHTS_LEVEL_", 0.8f);
            PlayerPrefs.SetFloat("DVORN_LEVEL_", 0.4f);
            PlayerPrefs.SetFloat("RUL_LEVEL_", 0.8f);
            PlayerPrefs.SetFloat("KUZOV_LEVEL_", 0.5f);
            PlayerPrefs.SetFloat("HAND_BRAKE_", 1);
            // Integer upgrade tiers, all starting at 0, separate from the float levels with a
            // trailing underscore just above.
            PlayerPrefs.SetInt("ENGINE_LEVEL", 0);
            PlayerPrefs.SetInt("BRAKE_LEVEL", 0);
            PlayerPrefs.SetInt("CONTROL_LEVEL", 0);
            PlayerPrefs.SetInt("GEAR_LEVEL", 0);
            PlayerPrefs.SetInt("AERO_LEVEL", 0);
            PlayerPrefs.SetInt("WHEELS_TYPE", 0);

            // Company state starts empty: no cargo, no money counters and an empty company name.
            PlayerPrefs.SetInt("FIRST_GRUZ", 0);
            PlayerPrefs.SetInt("COMPANY", 0);
            PlayerPrefs.SetInt("COMPANY_MONEY24", 0);
            PlayerPrefs.SetInt("COMPANY_MONEY_ALL", 0);
            PlayerPrefs.SetInt("COMPANY_GRUZ_ALL", 0);
            PlayerPrefs.SetString("MY_COMPANY_NAME", string.Empty);
            // Five driver slots, each with a flag, an empty name, XP and money, all cleared.
            PlayerPrefs.SetInt("DRIVER_1", 0);
            PlayerPrefs.SetInt("DRIVER_2", 0);
            PlayerPrefs.SetInt("DRIVER_3", 0);
            PlayerPrefs.SetInt("DRIVER_4", 0);
            PlayerPrefs.SetInt("DRIVER_5", 0);
            PlayerPrefs.SetString("DRIVER_1_NAME", string.Empty);
            PlayerPrefs.SetString("DRIVER_2_NAME", string.Empty);
            PlayerPrefs.SetString("DRIVER_3_NAME", string.Empty);
            PlayerPrefs.SetString("DRIVER_4_NAME", string.Empty);
            PlayerPrefs.SetString("DRIVER_5_NAME", string.Empty);
            PlayerPrefs.SetInt("DRIVER_1_XP", 0);
            PlayerPrefs.SetInt("DRIVER_2_XP", 0);
            PlayerPrefs.SetInt("DRIVER_3_XP", 0);
            PlayerPrefs.SetInt("DRIVER_4_XP", 0);
            PlayerPrefs.SetInt("DRIVER_5_XP", 0);
            PlayerPrefs.SetInt("DRIVER_1_MONEY", 0);
            PlayerPrefs.SetInt("DRIVER_2_MONEY", 0);
            PlayerPrefs.SetInt("DRIVER_3_MONEY", 0);
            PlayerPrefs.SetInt("DRIVER_4_MONEY", 0);
            PlayerPrefs.SetInt("DRIVER_5_MONEY", 0);
            // -1, unlike the other zero defaults written here.
            PlayerPrefs.SetInt("CURRENT_SKIN", -1);

            // ZADANIE_ keys use 0..29. HOUSE_ and HOUSE_ARENDA keys use 1..9.
            for (int g = 0; g < 30; g++)
                PlayerPrefs.SetInt("ZADANIE_" + g, 0);
            for (int g = 1; g < 10; g++)
                PlayerPrefs.SetInt("HOUSE_" + g, 0);
            for (int g = 1; g < 10; g++)
                PlayerPrefs.SetInt("HOUSE_ARENDA" + g, 0);

            // SKIN keys cover 0..29 and ITEM_ keys cover 0..22, all cleared.
            for (int g = 0; g < 30; g++)
                PlayerPrefs.SetInt("SKIN" + g, 0);

            for (int g = 0; g < 23; g++)
                PlayerPrefs.SetInt("ITEM_" + g, 0);

            // CHECK_DESIGN reads this 0 just after this block, so GARAGE_TEXTURE needs at least
            // one entry on a fresh install.
            PlayerPrefs.SetInt("GARAGE_DESIGN", 0);
            // RACIA_INCOMING starts at 1, one of the few flags in this block that defaults on.
            PlayerPrefs.SetInt("RACIA_INCOMING", 1);
            // These appearance defaults are the starting values the garage reads back.
            PlayerPrefs.SetFloat("PLAYER_RUST", 1f);
            PlayerPrefs.SetInt("RUST_TYPE", 1);
            PlayerPrefs.SetFloat("POLIROVKA", 0);
            PlayerPrefs.SetInt("POLIROVKA_TYPE", 0);
            PlayerPrefs.SetFloat("ANTIDIRT", 0);
            PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 1);
            PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 1);
            PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0);
            // NOMER and REGION are stored as strings. The other appearance values in this group
            // are floats or ints.
            PlayerPrefs.SetString("NOMER", "GALLALOR");
            PlayerPrefs.SetString("REGION", "18");
            // Colour channels as floats in 0..1, written in red, green, blue, alpha order: 0,
            // 0.68, 1, 1.
            PlayerPrefs.SetFloat("R_COLOR", 0);
            PlayerPrefs.SetFloat("G_COLOR", 0.68f);
            PlayerPrefs.SetFloat("B_COLOR", 1);
            PlayerPrefs.SetFloat("A_COLOR", 1);
            PlayerPrefs.SetInt("PLAYER_XP_ECO", 0);
            PlayerPrefs.SetInt("PLAYER_XP_STAMINA", 0);
            PlayerPrefs.SetInt("PLAYER_XP_ELOQ", 0);
            PlayerPrefs.SetInt("PLAYER_XP_LIDER", 0);
            PlayerPrefs.SetInt("PLAYER_XP_ANTIC", 0);
            PlayerPrefs.SetFloat("PLAYER_SLEEP", 1f);
            PlayerPrefs.SetInt("PLAYER_LEVEL", 0);
            // Starting money is 2500. The other player stats start at 0, while PLAYER_SLEEP starts
            // at 1.
            PlayerPrefs.SetInt("PLAYER_MONEY", 2500);
            PlayerPrefs.SetFloat("PLAYER_XP", 0f);
            PlayerPrefs.SetInt("LICENSE", 0);
            PlayerPrefs.SetInt("ORDERS", 0);
            PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", 0);
            PlayerPrefs.SetInt("PLAYER_POINTS", 0);
            // The total and current values start equal, so the first session begins full.
            PlayerPrefs.SetInt("BENZIN_ALL", 175);
            PlayerPrefs.SetInt("BENZIN_CURRENT", 175);
            PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", 0);
            // Lifetime counters for distance, accidents and cargo start at 0. RESPECT starts at 5.
            PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", 0);
            PlayerPrefs.SetInt("DTP_ALL", 0);
            PlayerPrefs.SetInt("CARGO_ALL", 0);
            PlayerPrefs.SetInt("RESPECT", 5);

            // Percent of the stored native size. The default 80 scales 1920 to 1536 in
            // SetResolution further down.
            PlayerPrefs.SetInt("RESOLUTION", 80);
            // TEXTURE 2 and GRAPHICS_PROFILE 1 feed SetQualityLevel and SET_GRAPHICS_PROFILE
            // further down. Profile 1 means no vSync and a 45 fps cap.
            PlayerPrefs.SetInt("TEXTURE", 2);
            PlayerPrefs.SetInt("GRAPHICS_PROFILE", 1);
            PlayerPrefs.SetInt("VIEW_DISTANCE", 1);
            PlayerPrefs.SetInt("TERRAIN", 1);
            // FILTER 1 selects AnisotropicFiltering.Enable further down in this method.
            PlayerPrefs.SetInt("FILTER", 1);
            // VINTAGE 0 and NOISE 0 leave those camera effects as the scene has them, because
            // OnEnable only switches them on.
            PlayerPrefs.SetInt("VINTAGE", 0);
            PlayerPrefs.SetInt("TRAFFIC", 1);
            PlayerPrefs.SetInt("ANIMAL", 1);
            PlayerPrefs.SetInt("LIGHT_QUALITY", 0);
            // 1 means SCR_WIDTH/SCR_HEIGHT already hold a captured native size. It is set together
            // with the two values it describes.
            PlayerPrefs.SetInt("SCREEN", 1);
            // Captured now, before any SetResolution call in this method changes Screen.width and
            // Screen.height.
            PlayerPrefs.SetInt("SCR_WIDTH", Screen.width);
            PlayerPrefs.SetInt("SCR_HEIGHT", Screen.height);
            // SHADOW 0 hides the SHADOW pair later in this same pass.
            PlayerPrefs.SetInt("SHADOW", 0);
            PlayerPrefs.SetInt("CITIZENS", 1);
            PlayerPrefs.SetInt("PEDESTRIAN", 1);
            PlayerPrefs.SetInt("EVENTS", 1);
            PlayerPrefs.SetInt("NOISE", 0);
            // Written last, then saved. Only a complete run of defaults marks the install as
            // initialized.
            PlayerPrefs.SetInt("FIRST_LAUNCH", 1);
            PlayerPrefs.Save();

            // The local copy is updated to match the stored value. Nothing later in OnEnable reads
            // it.
            FIRST_MENU = 1;
        }
        else
        {
            // On later launches the menu and trophy entry show at once. On first launch they stay
            // hidden until CLOSE_WELCOME.
            PRIZES.SetActive(true);
            MAIN_MENU_UI.SetActive(true);
        }

        // Same test as OPEN_RACING: the lock icon hides when PARKING_MEDAL20 is below its default
        // of 4.
        if(PlayerPrefs.GetInt("PARKING_MEDAL20")<4)
            RACING_ZAMOK.SetActive(false);
        // Same test as OPEN_RALLY: TRAFFIC20 must be exactly 2.
        if (PlayerPrefs.GetInt("TRAFFIC20") == 2)
            RALLY_ZAMOK.SetActive(false);

        // Runs on every enable, so a design chosen elsewhere is applied each time the menu
        // returns.
        CHECK_DESIGN();

        // SCREEN 0 makes the code recapture the device's size as the new base for scaling, then
        // sets SCREEN back to 1.
        if (PlayerPrefs.GetInt("SCREEN") == 0)
        {
            // Example: a device at 1920×1080 stores those two numbers, and with RESOLUTION at 80
            // the SetResolution call below requests 1536×864.
            PlayerPrefs.SetInt("SCR_WIDTH", Screen.width);
            PlayerPrefs.SetInt("SCR_HEIGHT", Screen.height);
            PlayerPrefs.SetInt("SCREEN", 1);
            PlayerPrefs.Save();
        }

        // Vintage is only ever switched on here. A value of 0 leaves the components in whatever
        // state the scene set.
        if (PlayerPrefs.GetInt("VINTAGE") == 1)
        {
            CAMERA_1.GetComponent<CC_Vintage>().enabled = true;
            CAMERA_2.GetComponent<CC_Vintage>().enabled = true;
            CAMERA_3.GetComponent<CC_Vintage>().enabled = true;
        }

        if (PlayerPrefs.GetInt("SHADOW") == 1)
        {
            // Unlike vintage and noise, shadows are set both ways here, so a stored 0 does hide
            // them.
            SHADOW.SetActive(true);
            SHADOW2.SetActive(true);
        }
        else
        {
            SHADOW.SetActive(false);
            SHADOW2.SetActive(false);
        }

        // A stored 0.1 gives full listener volume, since 0.1 × 10 = 1.0. Stored values above 0.1
        // exceed 1.
        GAME.MASTER_VOLUME = PlayerPrefs.GetFloat("MASTER_VOLUME");
        // Example: the first-launch 0.1 gives 1.0, and a stored 0.05 gives 0.5.
        AudioListener.volume = GAME.MASTER_VOLUME*10f;

        GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");

        // TEXTURE is used as a quality-level index. The first-launch default is 2.
        QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("TEXTURE"));

        // Profile values 0, 1 and 2 set vSync and the target frame rate. Any other value leaves
        // both as they are.
        SET_GRAPHICS_PROFILE(PlayerPrefs.GetInt("GRAPHICS_PROFILE"));

        // Integer math, multiplied before dividing: 1080 × 80 / 100 = 864. Reversing the order
        // would lose precision, for example 1080 / 100 = 10 before scaling.
        Screen.SetResolution(PlayerPrefs.GetInt("SCR_WIDTH") * PlayerPrefs.GetInt("RESOLUTION") / 100, PlayerPrefs.GetInt("SCR_HEIGHT") * PlayerPrefs.GetInt("RESOLUTION") / 100, true);

        // FILTER 0, 1 and 2 select Disable, Enable and ForceEnable. Any other value keeps the
        // current setting.
        if (PlayerPrefs.GetInt("FILTER") == 0)
            QualitySettings.anisotropicFiltering = UnityEngine.AnisotropicFiltering.Disable;
        if (PlayerPrefs.GetInt("FILTER") == 1)
            QualitySettings.anisotropicFiltering = UnityEngine.AnisotropicFiltering.Enable;
        if (PlayerPrefs.GetInt("FILTER") == 2)
            QualitySettings.anisotropicFiltering = UnityEngine.AnisotropicFiltering.ForceEnable;

        // Like vintage, noise is only switched on here. A value of 0 does not disable it.
        if (PlayerPrefs.GetInt("NOISE") == 1)
        {
            // UBSimplesNoisePE must be on all three cameras, or GetComponent returns null and the
            // enabled assignment throws.
            CAMERA_1.GetComponent<UBSimplesNoisePE>().enabled = true;
            CAMERA_2.GetComponent<UBSimplesNoisePE>().enabled = true;
            CAMERA_3.GetComponent<UBSimplesNoisePE>().enabled = true;
        }


        // If a cup panel is already up, the menu stays hidden and blurred underneath it.
        if (KUBOK_UI.activeInHierarchy)
        {
            // Checked after the stored settings are applied, so a cup panel that is already open
            // keeps the menu hidden even after the else branch above showed it.
            MAIN_MENU_UI.SetActive(false);
            BLUR.enabled = true;
            BLUR2.enabled = true;
        }
       
        // Free build only. The rate prompt appears while RATE_AFTER_GAME is 1 and takes priority
        // over the main menu.
        if (!PREMIUM_VERSION && PlayerPrefs.GetInt("RATE_AFTER_GAME") == 1)
        {
            // Checked last, so it overrides the menu visibility set by every earlier step in
            // OnEnable.
            RATE_AFTER_GAME.SetActive(true);
            MAIN_MENU_UI.SetActive(false);
            BLUR.enabled = true;
            BLUR2.enabled = true;
        }
    }
    /// <summary>
    /// Closes the cup panel and returns to the main menu, removing the blur. The menu music comes
    /// back on, as a mode panel's close would do.
    /// </summary>
    public void CLOSE_KUBOK()
    {
        // Returns to the main menu. The mode panel that a parking or traffic award hid is not
        // reopened.
        KUBOK_UI.SetActive(false);
        MAIN_MENU_UI.SetActive(true);
        gameObject.GetComponent<AudioSource>().enabled = true;
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// 0 syncs to every second vertical blank. 1 drops vSync and caps at 45 fps. 2 syncs to every
    /// blank. In Unity, -1 leaves the frame rate to the platform default. Other values change
    /// nothing.
    /// </summary>
    void SET_GRAPHICS_PROFILE(int profile)
    {
        if (profile == 0)
        {
            // Example: on a 60 Hz display, a vSyncCount of 2 presents at most 30 frames per
            // second. A targetFrameRate of -1 removes the explicit cap.
            QualitySettings.vSyncCount = 2;
            Application.targetFrameRate = -1;
        }
        if (profile == 1)
        {
            // With vSync off, Application.targetFrameRate limits rendering to 45 frames per
            // second.
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 45;
        }
        if (profile == 2)
        {
            // On a 60 Hz display this presents one frame per refresh, up to 60 per second.
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = -1;
        }
    }
    /// <summary>
    /// Only camera cycling runs per frame. Everything else here reacts to button events.
    /// </summary>
    void Update()
    {
        // Runs every frame while this component is enabled, even when panels hide the menu.
        // CAMERA_ANIM itself decides whether to count.
        CAMERA_ANIM();
    }
    /// <summary>
    /// Reverse of OPEN_OPTIONS. The menu comes back and the blur turns off, which lets CAMERA_ANIM
    /// resume counting.
    /// </summary>
    public void CLOSE_OPTIONS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        OPTIONS.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// The blur stays on while options are open, which also pauses the camera cycle.
    /// </summary>
    public void OPEN_OPTIONS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        OPTIONS.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Returns to the career menu rather than the main menu, and clears the blur that
    /// OPEN_NEW_CARRER set.
    /// </summary>
    public void CLOSE_NEW_CARRER()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CARRER_MENU.SetActive(true);
        NEW_CARRER.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// CARRER_MENU is hidden while the confirmation is up, with blur behind it.
    /// </summary>
    public void OPEN_NEW_CARRER()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CARRER_MENU.SetActive(false);
        NEW_CARRER.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// The blur stays on and NEW_CARRER_UI is shown. CARRER_MENU stays hidden from OPEN_NEW_CARRER.
    /// </summary>
    public void ACCEPT_NEW_CARRER()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        NEW_CARRER.SetActive(false);
        BLUR.enabled = true;
        BLUR2.enabled = true;
        NEW_CARRER_UI.SetActive(true);
    }

    /// <summary>
    /// Leaves the new-career UI and returns to CARRER_MENU with the blur off. NEW_CARRER is hidden
    /// again in case it is still open.
    /// </summary>
    public void ACCEPT_NEW_CARRER2()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        NEW_CARRER.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        NEW_CARRER_UI.SetActive(false);
        CARRER_MENU.SetActive(true);
    }

    /// <summary>
    /// Cups are placed, then scores are cleared, before the menu shows again. The order keeps a
    /// finished season from being checked twice.
    /// </summary>
    public void CLOSE_PARKING()
    {
        APPLY_KUBOK();

        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        PARKING_UI.SetActive(false);
        // Turns the menu's own AudioSource back on. OPEN_PARKING turned it off.
        gameObject.GetComponent<AudioSource>().enabled = true;
    }

    /// <summary>
    /// Order: menu music off, click, panel swap, then the delayed cup check. Because of the 0.6 s
    /// delay the parking panel appears first, and CHECK_KUBOK may then hide it in favour of the cup
    /// panel.
    /// </summary>
    public void OPEN_PARKING()
    {
        // Disables the whole AudioSource component. CLOSE_PARKING and CLOSE_KUBOK turn it back on.
        gameObject.GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        PARKING_UI.SetActive(true);
        // Cup checks wait briefly after the mode panel opens. See CEHCK_KBK.
        StartCoroutine(CEHCK_KBK());
    }

    /// <summary>
    /// Same sequence as OPEN_PARKING. No blur is set, so the camera cycle stops only because
    /// MAIN_MENU_UI is hidden.
    /// </summary>
    public void OPEN_TRAFFIC()
    {
        gameObject.GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        TRAFFIC_UI.SetActive(true);
        StartCoroutine(CEHCK_KBK());

    }

    /// <summary>
    /// Same place-then-clear order as CLOSE_PARKING, for traffic.
    /// </summary>
    public void CLOSE_TRAFFIC()
    {
        APPLY_KUBOK();

        TRAFFIC_MANAGER.SCORES_SEASON_1 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_2 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_3 = 0;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        TRAFFIC_UI.SetActive(false);

        gameObject.GetComponent<AudioSource>().enabled = true;

    }
    /// <summary>
    /// WaitForSecondsRealtime ignores Time.timeScale, so the 0.6 s delay still ends if the game
    /// pauses time.
    /// </summary>
    IEnumerator CEHCK_KBK()
    {
        // Each open call starts its own coroutine. If this GameObject is deactivated during the
        // wait, Unity stops the coroutine and the check does not run.
        yield return new WaitForSecondsRealtime(0.6f);

        // CHECK_KUBOK reads the static score fields when it runs, so a score written during the
        // wait is still seen.
        CHECK_KUBOK();
    }

    /// <summary>
    /// The career panel has no cup check and clears no scores. It only restores the menu and the
    /// music.
    /// </summary>
    public void CLOSE_CARRER()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        CARRER_MENU.SetActive(false);

        gameObject.GetComponent<AudioSource>().enabled = true;
    }

    /// <summary>
    /// Music off and menu hidden, as for the mode panels, but no cup check is queued.
    /// </summary>
    public void OPEN_CARRER()
    {
        gameObject.GetComponent<AudioSource>().enabled = false;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        CARRER_MENU.SetActive(true);
    }

    /// <summary>
    /// Moves CAMERA_3 to one of three fixed trophy-shelf views. Index 2 faces the opposite way, so
    /// it uses yaw -90.
    /// </summary>
    void CHECK_PRIZE_POS()
    {
        // Shelves 0 and 1 share x 4.11 and yaw 90 and differ only in z, 2.7 against -3.54.
        // NEXT_PRIZE from 0 to 1 therefore slides the camera 6.24 units along z.
        if (prize_position == 0)
        {
            CAMERA_3.transform.position = new Vector3(4.11f, 2.65f, 2.7f);
            CAMERA_3.transform.rotation = Quaternion.Euler(0, 90, 0);

        }
        if (prize_position == 1)
        {
            CAMERA_3.transform.position = new Vector3(4.11f, 2.65f, -3.54f);
            CAMERA_3.transform.rotation = Quaternion.Euler(0, 90, 0);

        }
        if (prize_position == 2)
        {
            // Shelf 2 sits at negative x, on the far side of the room, which is why it faces the
            // opposite yaw. A prize_position outside 0..2 would leave the camera where it is.
            CAMERA_3.transform.position = new Vector3(-3.85f, 2.65f, -3.29f);
            CAMERA_3.transform.rotation = Quaternion.Euler(0, -90, 0);

        }
    }
    /// <summary>
    /// Steps forward through 0, 1, 2, wrapping back to 0.
    /// </summary>
    public void NEXT_PRIZE()
    {
        // Example: at 2 the increment gives 3, which wraps to 0.
        prize_position++;
        if (prize_position > 2)
            prize_position = 0;
        CHECK_PRIZE_POS();
    }
    /// <summary>
    /// Steps backward, wrapping from 0 to 2.
    /// </summary>
    public void PREV_PRIZE()
    {
        // Example: at 0 the decrement gives -1, which wraps to 2.
        prize_position--;
        if (prize_position < 0)
            prize_position = 2;
        CHECK_PRIZE_POS();
    }
    /// <summary>
    /// Resets to shelf 0, then gives control back to the two menu cameras and returns to the add-on
    /// menu.
    /// </summary>
    public void CLOSE_PRIZES()
    {
        // Reset here as well, so whatever reopens the trophy view starts at shelf 0.
        prize_position = 0;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        PRIZES_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
        // Reactivates both menu camera GameObjects. Their Camera components keep whatever enabled
        // state CAMERA_ANIM last gave them, so the camera that was live before comes back.
        CAMERA_1.SetActive(true);
        CAMERA_2.SetActive(true);
        CAMERA_3.SetActive(false);
    }

    /// <summary>
    /// Position is set before CAMERA_3 activates, so the first rendered frame already shows shelf
    /// 0.
    /// </summary>
    public void OPEN_PRIZES()
    {
        prize_position = 0;
        CHECK_PRIZE_POS();
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        PRIZES_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        // Menu cameras are deactivated as whole GameObjects so that only CAMERA_3 renders the
        // shelves.
        CAMERA_1.SetActive(false);
        CAMERA_2.SetActive(false);
        CAMERA_3.SetActive(true);
    }

    /// <summary>
    /// Ends the first-launch flow. The menu, the trophy entry and the unblurred view all appear
    /// here, because OnEnable held them back on that launch.
    /// </summary>
    public void CLOSE_WELCOME()
    {
        // Reports only while signed in. The sign-in in Awake may not have finished or may have
        // failed.
        if (UnityEngine.Social.localUser.authenticated)
            Social.ReportProgress(GPGSIds.achievement_welcome_to_selneto_simulation, 100.0f, (bool success) =>
            {
            });
        // Click and panel changes run whether or not the achievement report above was attempted.
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        PRIZES.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        WELCOME_.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Returns to the add-on menu, with the book-closing sound instead of the usual click.
    /// </summary>
    public void CLOSE_HISTORY()
    {
        AudioSource.PlayClipAtPoint(CLOSE_BOOK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
        HISTORY_UI.SetActive(false);
    }
    /// <summary>
    /// The history panel opens without blur, which is why CAMERA_ANIM tests HISTORY_UI directly.
    /// </summary>
    public void OPEN_HISTORY()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        HISTORY_UI.SetActive(true);
    }

    /// <summary>
    /// Shows the gallery prompt over the blur. OPEN_GALLERY_ and CLOSE_GALLERY_ are its two exits,
    /// and both return to the add-on menu.
    /// </summary>
    public void OPEN_GALLERY()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        GALLERY.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Closes the gallery panel, then calls the Android plugin with the current activity. This only
    /// works on an Android player that includes that Java class.
    /// </summary>
    public void OPEN_GALLERY_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
        GALLERY.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;

        // UnityPlayer.currentActivity is the running Android activity that the plugin method
        // receives. AndroidJavaClass works only in an Android player.
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaClass UnityBinder = new AndroidJavaClass("com.gs.launchgallery.UnityBinder");
        // Calls the static openCameraGallery with the activity and false. The panel is already
        // closed before this call, so if the Java side throws, the add-on menu is what remains on
        // screen.
        UnityBinder.CallStatic("openCameraGallery", unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"), false);
    }

    /// <summary>
    /// Same panel and blur state as OPEN_GALLERY_, without launching the Android plugin.
    /// </summary>
    public void CLOSE_GALLERY_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
        GALLERY.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// No blur is set, so the add-on menu does not by itself pause the camera cycle. The hidden
    /// main menu is what pauses it.
    /// </summary>
    public void OPEN_ADDON_MENU()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(true);
    }
    /// <summary>
    /// Hides the add-on menu and brings back the main menu, which lets CAMERA_ANIM resume counting.
    /// </summary>
    public void CLOSE_ADDON_MENU()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
    }

    /// <summary>
    /// Opens the confirmation over the blur. Nothing ends until QUIT_YES.
    /// </summary>
    public void QUIT()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        QUIT_GAME.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }
    public void QUIT_YES()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        // Application.Quit is ignored in the editor. In a player it ends the application.
        Application.Quit();
    }
    /// <summary>
    /// Restores the main menu and clears the blur. The add-on menu that QUIT hid is not restored.
    /// </summary>
    public void QUIT_NO()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        QUIT_GAME.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// PARKING_MEDAL20 below 4 unlocks racing. Otherwise the locked notice opens. The blur below
    /// applies on both paths.
    /// </summary>
    public void OPEN_RACING()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);

        if (PlayerPrefs.GetInt("PARKING_MEDAL20") < 4)
        {
            // The racing manager object is activated before its panel opens. CEHCK_KBK then checks
            // cups 0.6 s later.
            RACING_MANAGER_.SetActive(true);
            gameObject.GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
            MAIN_MENU_UI.SetActive(false);
            RACING_UI.SetActive(true);
            StartCoroutine(CEHCK_KBK());
        }
        else
            CLOSED_RACING.SetActive(true);
        
        // On the locked path the blur stays on until CLOSE_CLOSE_RACING clears it.
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }
    /// <summary>
    /// Places cups, clears racing scores, then restores the menu. The same order is used as in
    /// CLOSE_PARKING.
    /// </summary>
    public void CLOSE_RACING()
    {
        APPLY_KUBOK();

        RACING_MANAGER.SCORES_SEASON_1 = 0;
        RACING_MANAGER.SCORES_SEASON_2 = 0;
        RACING_MANAGER.SCORES_SEASON_3 = 0;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        RACING_UI.SetActive(false);
        gameObject.GetComponent<AudioSource>().enabled = true;

        // Unlike CLOSE_PARKING, this also clears the blur that OPEN_RACING turned on.
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Rally opens only when TRAFFIC20 equals exactly 2. Otherwise the locked notice opens.
    /// </summary>
    public void OPEN_RALLY()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);

        // Example: TRAFFIC20 at 1 or at 3 keeps rally locked. Only 2 opens it.
        if (PlayerPrefs.GetInt("TRAFFIC20") == 2)
        {
            // The rally manager object is activated before RALLY_UI is shown, the same order as
            // for racing.
            RALLY_MANAGER_.SetActive(true);
            gameObject.GetComponent<AudioSource>().enabled = false;
            AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
            MAIN_MENU_UI.SetActive(false);
            RALLY_UI.SetActive(true);
            StartCoroutine(CEHCK_KBK());
        }
        else
            CLOSED_RALLY.SetActive(true);
        
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }
    /// <summary>
    /// Same order as CLOSE_RACING, for rally.
    /// </summary>
    public void CLOSE_RALLY()
    {
        APPLY_KUBOK();

        RALLY_MANAGER.SCORES_SEASON_1 = 0;
        RALLY_MANAGER.SCORES_SEASON_2 = 0;
        RALLY_MANAGER.SCORES_SEASON_3 = 0;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        RALLY_UI.SetActive(false);
        gameObject.GetComponent<AudioSource>().enabled = true;

        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// This path always shows the locked notice; it never opens a mode.
    /// </summary>
    public void OPEN_VOSXOD()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        CLOSED_VOSXOD.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Closes the locked notice only. The next OPEN_RACING tests the stored medal again.
    /// </summary>
    public void CLOSE_CLOSE_RACING()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        CLOSED_RACING.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }
    /// <summary>
    /// Closes the rally notice. TRAFFIC20 is re-read on the next OPEN_RALLY.
    /// </summary>
    public void CLOSE_CLOSE_RALLY()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        CLOSED_RALLY.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }
    /// <summary>
    /// Closes the notice that OPEN_VOSXOD always shows.
    /// </summary>
    public void CLOSE_CLOSE_VOSXOD()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        CLOSED_VOSXOD.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Both menus are hidden and the blur is on while the rate dialog is open.
    /// </summary>
    public void OPEN_RATE()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ADDON_MENU_UI.SetActive(false);
        MAIN_MENU_UI.SetActive(false);
        RATE.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;

    }

    /// <summary>
    /// Closes without writing RATE_AFTER_GAME. Only OPEN_RATE_URL changes that value.
    /// </summary>
    public void CLOSE_RATE()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        RATE.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Opens the other-games panel over the blur. MAIN_MENU_UI is not touched here and keeps its
    /// current state.
    /// </summary>
    public void OPEN_SELNETO()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ADDON_MENU_UI.SetActive(false);
        ANOTHER_GAMES.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Same pattern as the other dialogs: menus hidden, panel shown, blur on.
    /// </summary>
    public void OPEN_NO_ADS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        NO_ADS.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Opens the share confirmation. OPEN_FB_URL and CLOSE_FB_ are its exits.
    /// </summary>
    public void OPEN_FB_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        FACE_BOOK.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    /// <summary>
    /// Panels and blur are reset before the external page opens, so the main menu is showing when
    /// focus returns.
    /// </summary>
    public void OPEN_FB_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        FACE_BOOK.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        ADDON_MENU_UI.SetActive(false);
        SHARE_FACEBOOK();
    }
    public void CLOSE_FB_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        FACE_BOOK.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }


    /// <summary>
    /// Opens the VK share confirmation. OPEN_VK_URL and CLOSE_VK_ are its exits.
    /// </summary>
    public void OPEN_VK_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        VK.SetActive(true);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }
    public void OPEN_VK_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        VK.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        SHARE_VK();

        // The achievement is reported after the share page opens, and only if signed in.
        if (UnityEngine.Social.localUser.authenticated)
            Social.ReportProgress(GPGSIds.achievement_traditional_update, 100.0f, (bool success) =>
            {
            });
    }
    /// <summary>
    /// Closes without sharing, so no achievement is reported.
    /// </summary>
    public void CLOSE_VK_()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        VK.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;

    }

    /// <summary>
    /// Restores the main menu, then opens a fixed store listing. No stored value changes here.
    /// </summary>
    public void OPEN_NO_ADS_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        ADDON_MENU_UI.SetActive(false);
        NO_ADS.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AB.RCDZILPE");
    }
    /// <summary>
    /// Same panel reset as OPEN_NO_ADS_URL, without opening a page.
    /// </summary>
    public void CLOSE_NO_ADS_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        MAIN_MENU_UI.SetActive(true);
        NO_ADS.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Also hides RATE_AFTER_GAME without writing the stored value, so OnEnable raises that prompt
    /// again while the value is still 1.
    /// </summary>
    public void CLOSE_SELNETO()
    {
        RATE_AFTER_GAME.SetActive(false);
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ADDON_MENU_UI.SetActive(false);
        MAIN_MENU_UI.SetActive(true);
        ANOTHER_GAMES.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    /// <summary>
    /// Setting RATE_AFTER_GAME to 2 stops both the sponsor object and the rate prompt, because
    /// those only check for 1. It is not saved explicitly here.
    /// </summary>
    public void OPEN_RATE_URL()
    {
        PlayerPrefs.SetInt("RATE_AFTER_GAME", 2);
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        RATE_AFTER_GAME.SetActive(false);
        ADDON_MENU_UI.SetActive(false);
        MAIN_MENU_UI.SetActive(true);
        RATE.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;

        // The store page opens last, after the stored value and the panels are updated.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.AB.RCDZIL");
    }

    /// <summary>
    /// Returns to the add-on menu rather than the main menu before opening the developer page.
    /// </summary>
    public void OPEN_SELNETO_URL()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        ADDON_MENU_UI.SetActive(true);
        ANOTHER_GAMES.SetActive(false);
        BLUR.enabled = false;
        BLUR2.enabled = false;

        Application.OpenURL("https://play.google.com/store/apps/developer?id=GallaLor");
    }

    /// <summary>
    /// Switches between the two menu cameras every 14 s of idle time. Time counts only while the
    /// main menu is showing, nothing is blurred, and neither the history panel nor the trophy
    /// camera is active.
    /// </summary>
    void CAMERA_ANIM()
    {

        // When any condition fails, the timer pauses rather than resets, so idle time builds up
        // across short dialogs. Example: at 60 fps each frame adds about 0.0167 s, so a switch
        // comes after about 840 counted frames.
        if (!HISTORY_UI.activeInHierarchy && !CAMERA_3.activeInHierarchy && !BLUR.enabled && !BLUR2.enabled && MAIN_MENU_UI.activeInHierarchy == true)
            change_camera_animation += Time.deltaTime;

        if (change_camera_animation > 14)
        {
            // Toggles between 0 and 1. Each camera's Camera, ScreenFader2 and effect object switch
            // together.
            current_camera++;
            // Toggles 0 to 1 and 1 to 2, and 2 wraps back to 0.
            if (current_camera > 1)
                current_camera = 0;

            // Switching to CAMERA_2: its effect object turns on, then CAMERA_1's effect, Camera
            // and fader turn off before CAMERA_2's Camera and fader turn on.
            if (current_camera == 1)
            {
                CAMERA_2_EFFECT.SetActive(true);
                CAMERA_1_EFFECT.SetActive(false);
                CAMERA_1.GetComponent<Camera>().enabled = false;
                CAMERA_1.GetComponent<ScreenFader2>().enabled = false;

                CAMERA_2.GetComponent<Camera>().enabled = true;
                CAMERA_2.GetComponent<ScreenFader2>().enabled = true;
            }

            // This test sees the value just set above, so exactly one of the two branches runs per
            // switch.
            if (current_camera == 0)
            {
                CAMERA_1_EFFECT.SetActive(true);
                CAMERA_2_EFFECT.SetActive(false);
                CAMERA_2.GetComponent<Camera>().enabled = false;
                CAMERA_2.GetComponent<ScreenFader2>().enabled = false;

                CAMERA_1.GetComponent<Camera>().enabled = true;
                CAMERA_1.GetComponent<ScreenFader2>().enabled = true;
            }

            // Reset after a switch, so the next switch needs another full 14 s.
            change_camera_animation = 0;

        }



    }
    /// <summary>
    /// Awards at most one cup per call. Each branch returns after its award, so a player past every
    /// threshold gets one cup now and the next on a later call.
    /// </summary>
    void CHECK_KUBOK()
    {
        // Removes previously spawned trophies tagged KUBOK before APPLY_KUBOK spawns new ones.
        // This keeps repeated calls from stacking duplicates. Destroy takes effect at the end of
        // the frame.
        GameObject[] KUBOKS = GameObject.FindGameObjectsWithTag("KUBOK");

        // FindGameObjectsWithTag returns only active objects, so an inactive object tagged KUBOK
        // is not destroyed here.
        foreach (GameObject asd in KUBOKS)
            Destroy(asd);

        // Thresholds apply to scores of at least 100, 160 and 210. The stored state must be 0, 3
        // or 2 respectively. Because APPLY_KUBOK zeroes scores after each award, a single call
        // never moves more than one step.
        if (PARKING_MANAGER.SCORES_SEASON_1 > 99 && PlayerPrefs.GetInt("PARKING_SEASON_1") == 0)
        {
            // Parking awards hide both the menu and the parking panel, leaving the cup panel alone
            // on screen with CLOSE_KUBOK as the way back.
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            // Saved at once, so the cup survives a crash before the normal save.
            PlayerPrefs.SetInt("PARKING_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            // All three medal images show the same sprite for this award.
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            // The text language follows GAME.LANGUAGE as loaded in OnEnable. Any value other than
            // exactly RUSSIAN gets English.
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ПАРКОВКА и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 PARKING MODE and won the BRONZE CUP!";

            // Progress 100 completes the achievement. The callback result is ignored, so a failed
            // report is not retried.
            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking1, 100.0f, (bool success) =>
                {
                });
            // Respawns trophies to match the new state. It also zeroes scores, which stops a
            // further step in the same visit.
            APPLY_KUBOK();
            // The return skips every later branch, so a pending award in another season or mode
            // waits for the next CHECK_KUBOK call.
            return;
        }


        // Example: a score of 170 with PARKING_SEASON_1 at 3 passes 170 > 159, so silver is
        // awarded. With the state still at 0, the bronze branch above would have run and returned
        // first.
        if (PARKING_MANAGER.SCORES_SEASON_1 > 159 && PlayerPrefs.GetInt("PARKING_SEASON_1") == 3)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            // State 3 becomes 2, so the APPLY_KUBOK call below spawns the silver prefab at
            // PARKING_KUBOK[0].
            PlayerPrefs.SetInt("PARKING_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ПАРКОВКА и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 PARKING MODE and won the SILVER CUP!";


            // Silver achievements use the _2 suffix on the season's id.
            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking1_2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }

        // Example: a score of 250 with state 2 reaches gold here. The same 250 with state 0 earns
        // only bronze on this call, because APPLY_KUBOK then zeroes the score.
        if (PARKING_MANAGER.SCORES_SEASON_1 > 209 && PlayerPrefs.GetInt("PARKING_SEASON_1") == 2)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            // State 1 is final. No branch tests for 1, so this season never awards again.
            PlayerPrefs.SetInt("PARKING_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ПАРКОВКА и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 PARKING MODE and won the GOLD CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking1_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Season 2 has its own score field and key, so a season 1 result never advances it.
        if (PARKING_MANAGER.SCORES_SEASON_2 > 99 && PlayerPrefs.GetInt("PARKING_SEASON_2") == 0)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_2", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ПАРКОВКА и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 PARKING MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }


        // Example: 160 is the lowest score that passes > 159.
        if (PARKING_MANAGER.SCORES_SEASON_2 > 159 && PlayerPrefs.GetInt("PARKING_SEASON_2") == 3)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_2", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ПАРКОВКА и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 PARKING MODE and won the SILVER CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking2_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Example: 210 is the lowest score that passes > 209. A score of 209 fails.
        if (PARKING_MANAGER.SCORES_SEASON_2 > 209 && PlayerPrefs.GetInt("PARKING_SEASON_2") == 2)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_2", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ПАРКОВКА и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 PARKING MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking2_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Example: exactly 100 passes > 99, and 99 does not.
        if (PARKING_MANAGER.SCORES_SEASON_3 > 99 && PlayerPrefs.GetInt("PARKING_SEASON_3") == 0)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_3", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ПАРКОВКА и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 PARKING MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }


        // Season 3 silver: state 3 to 2, with the same panel handling as the other parking awards.
        if (PARKING_MANAGER.SCORES_SEASON_3 > 159 && PlayerPrefs.GetInt("PARKING_SEASON_3") == 3)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_3", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ПАРКОВКА и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 PARKING MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking3_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // With season 3 gold granted here, every parking key can be at its final state of 1, and
        // parking scores can no longer trigger an award.
        if (PARKING_MANAGER.SCORES_SEASON_3 > 209 && PlayerPrefs.GetInt("PARKING_SEASON_3") == 2)
        {
            MAIN_MENU_UI.SetActive(false);
            PARKING_UI.SetActive(false);
            PlayerPrefs.SetInt("PARKING_SEASON_3", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ПАРКОВКА и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 PARKING MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonparking3_3, 100.0f, (bool success) =>
                {
                });

            // APPLY_KUBOK respawns every earned trophy, including the gold just stored.
            APPLY_KUBOK();
            return;
        }

        // Rally, racing and hill branches only open the cup panel. Unlike parking and traffic,
        // they do not hide the menu or the mode panel.
        if (RALLY_MANAGER.SCORES_SEASON_1 > 99 && PlayerPrefs.GetInt("RALLY_SEASON_1") == 0)
        {
            // Rally season 1 bronze: state 0 becomes 3, stored and saved before the panel opens.
            PlayerPrefs.SetInt("RALLY_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима РАЛЛИ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 RALLY MODE and won the BRONZE CUP!";

            // Rally achievement ids follow the parking pattern: the plain id for bronze, _2 for
            // silver, _3 for gold.
            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally1, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }


        // Example: a rally season 1 score of 180 with state 3 passes 180 > 159, so silver is
        // awarded.
        if (RALLY_MANAGER.SCORES_SEASON_1 > 159 && PlayerPrefs.GetInt("RALLY_SEASON_1") == 3)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима РАЛЛИ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 RALLY MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally1_2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }

        // Rally season 1 gold needs a score above 209 and state 2, which only the silver branch
        // above sets.
        if (RALLY_MANAGER.SCORES_SEASON_1 > 209 && PlayerPrefs.GetInt("RALLY_SEASON_1") == 2)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима РАЛЛИ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 RALLY MODE and won the GOLD CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally1_3, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }

        // Rally season 2 bronze, reached only once no parking award and no earlier rally award is
        // pending.
        if (RALLY_MANAGER.SCORES_SEASON_2 > 99 && PlayerPrefs.GetInt("RALLY_SEASON_2") == 0)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_2", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима РАЛЛИ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 RALLY MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }


        // Rally season 2 silver: state 3 to 2.
        if (RALLY_MANAGER.SCORES_SEASON_2 > 159 && PlayerPrefs.GetInt("RALLY_SEASON_2") == 3)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_2", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима РАЛЛИ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 RALLY MODE and won the SILVER CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally2_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Rally season 2 gold: state 2 to 1, the final step for this season.
        if (RALLY_MANAGER.SCORES_SEASON_2 > 209 && PlayerPrefs.GetInt("RALLY_SEASON_2") == 2)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_2", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима РАЛЛИ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 RALLY MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally2_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Rally season 3 bronze: state 0 to 3.
        if (RALLY_MANAGER.SCORES_SEASON_3 > 99 && PlayerPrefs.GetInt("RALLY_SEASON_3") == 0)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_3", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима РАЛЛИ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 RALLY MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }


        // Rally season 3 silver: state 3 to 2.
        if (RALLY_MANAGER.SCORES_SEASON_3 > 159 && PlayerPrefs.GetInt("RALLY_SEASON_3") == 3)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_3", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима РАЛЛИ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 RALLY MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally3_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Rally season 3 gold: state 2 to 1.
        if (RALLY_MANAGER.SCORES_SEASON_3 > 209 && PlayerPrefs.GetInt("RALLY_SEASON_3") == 2)
        {
            PlayerPrefs.SetInt("RALLY_SEASON_3", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима РАЛЛИ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 RALLY MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrally3_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Racing awards write the RACING_SEASON keys. APPLY_KUBOK maps them onto RACING_KUBOK
        // slots 0, 1 and 2.
        if (RACING_MANAGER.SCORES_SEASON_1 > 99 && PlayerPrefs.GetInt("RACING_SEASON_1") == 0)
        {
            PlayerPrefs.SetInt("RACING_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ЧЕМПИОНАТ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 RACING MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace1, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }


        // Racing season 1 silver. Example: a score of 200 with state 3 lands here.
        if (RACING_MANAGER.SCORES_SEASON_1 > 159 && PlayerPrefs.GetInt("RACING_SEASON_1") == 3)
        {
            PlayerPrefs.SetInt("RACING_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ЧЕМПИОНАТ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 RACING MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace1_2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }

        // Racing season 1 gold: state 2 to 1.
        if (RACING_MANAGER.SCORES_SEASON_1 > 209 && PlayerPrefs.GetInt("RACING_SEASON_1") == 2)
        {
            PlayerPrefs.SetInt("RACING_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ЧЕМПИОНАТ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 RACING MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace1_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Racing season 2 bronze: state 0 to 3.
        if (RACING_MANAGER.SCORES_SEASON_2 > 99 && PlayerPrefs.GetInt("RACING_SEASON_2") == 0)
        {
            PlayerPrefs.SetInt("RACING_SEASON_2", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ЧЕМПИОНАТ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 RACING MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }


        // Racing season 2 silver: state 3 to 2.
        if (RACING_MANAGER.SCORES_SEASON_2 > 159 && PlayerPrefs.GetInt("RACING_SEASON_2") == 3)
        {
            PlayerPrefs.SetInt("RACING_SEASON_2", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ЧЕМПИОНАТ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 RACING MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace2_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Racing season 2 gold: state 2 to 1.
        if (RACING_MANAGER.SCORES_SEASON_2 > 209 && PlayerPrefs.GetInt("RACING_SEASON_2") == 2)
        {
            PlayerPrefs.SetInt("RACING_SEASON_2", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ЧЕМПИОНАТ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 RACING MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace2_3, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }

        // Racing season 3 bronze: state 0 to 3.
        if (RACING_MANAGER.SCORES_SEASON_3 > 99 && PlayerPrefs.GetInt("RACING_SEASON_3") == 0)
        {
            PlayerPrefs.SetInt("RACING_SEASON_3", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ЧЕМПИОНАТ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 RACING MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace3, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }


        // Racing season 3 silver: state 3 to 2.
        if (RACING_MANAGER.SCORES_SEASON_3 > 159 && PlayerPrefs.GetInt("RACING_SEASON_3") == 3)
        {
            PlayerPrefs.SetInt("RACING_SEASON_3", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ЧЕМПИОНАТ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 RACING MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace3_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Racing season 3 gold, the last racing step.
        if (RACING_MANAGER.SCORES_SEASON_3 > 209 && PlayerPrefs.GetInt("RACING_SEASON_3") == 2)
        {
            PlayerPrefs.SetInt("RACING_SEASON_3", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ЧЕМПИОНАТ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 RACING MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonrace3_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // HILL_MANAGER scores are read here, but they are not among the scores APPLY_KUBOK zeroes.
        if (HILL_MANAGER.SCORES_SEASON_1 > 99 && PlayerPrefs.GetInt("HILL_SEASON_1") == 0)
        {
            // Example: a hill season 1 score of 250 gives bronze on one call. Because APPLY_KUBOK
            // leaves hill scores alone, the next call gives silver and the one after that gives
            // gold.
            PlayerPrefs.SetInt("HILL_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ВОСХОЖДЕНИЕ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 CLIMBING MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill1, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }


        // Hill season 1 silver: state 3 to 2.
        if (HILL_MANAGER.SCORES_SEASON_1 > 159 && PlayerPrefs.GetInt("HILL_SEASON_1") == 3)
        {
            PlayerPrefs.SetInt("HILL_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ВОСХОЖДЕНИЕ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 CLIMBING MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill1_2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }

        // Hill season 1 gold: state 2 to 1.
        if (HILL_MANAGER.SCORES_SEASON_1 > 209 && PlayerPrefs.GetInt("HILL_SEASON_1") == 2)
        {
            PlayerPrefs.SetInt("HILL_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ВОСХОЖДЕНИЕ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 CLIMBING MODE and won the GOLD CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill1_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }


        // Hill season 2 bronze: state 0 to 3.
        if (HILL_MANAGER.SCORES_SEASON_2 > 99 && PlayerPrefs.GetInt("HILL_SEASON_2") == 0)
        {
            PlayerPrefs.SetInt("HILL_SEASON_2", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ВОСХОЖДЕНИЕ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 CLIMBING MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }


        // Hill season 2 silver: state 3 to 2.
        if (HILL_MANAGER.SCORES_SEASON_2 > 159 && PlayerPrefs.GetInt("HILL_SEASON_2") == 3)
        {
            PlayerPrefs.SetInt("HILL_SEASON_2", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ВОСХОЖДЕНИЕ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 CLIMBING MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill2_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Hill season 2 gold: state 2 to 1.
        if (HILL_MANAGER.SCORES_SEASON_2 > 209 && PlayerPrefs.GetInt("HILL_SEASON_2") == 2)
        {
            PlayerPrefs.SetInt("HILL_SEASON_2", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ВОСХОЖДЕНИЕ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 CLIMBING MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill2_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Hill season 3 bronze: state 0 to 3.
        if (HILL_MANAGER.SCORES_SEASON_3 > 99 && PlayerPrefs.GetInt("HILL_SEASON_3") == 0)
        {
            PlayerPrefs.SetInt("HILL_SEASON_3", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ВОСХОЖДЕНИЕ и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 CLIMBING MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill3, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }


        // Hill season 3 silver: state 3 to 2.
        if (HILL_MANAGER.SCORES_SEASON_3 > 159 && PlayerPrefs.GetInt("HILL_SEASON_3") == 3)
        {
            PlayerPrefs.SetInt("HILL_SEASON_3", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ВОСХОЖДЕНИЕ и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 CLIMBING MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill3_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Hill season 3 gold: state 2 to 1.
        if (HILL_MANAGER.SCORES_SEASON_3 > 209 && PlayerPrefs.GetInt("HILL_SEASON_3") == 2)
        {
            PlayerPrefs.SetInt("HILL_SEASON_3", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ВОСХОЖДЕНИЕ и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 CLIMBING MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasonhill3_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Traffic is checked last. A pending parking, rally, racing or hill award is shown before
        // any traffic cup.
        if (TRAFFIC_MANAGER.SCORES_SEASON_1 > 99 && PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 0)
        {
            // Like parking, traffic awards hide the traffic panel as well as the menu.
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);
            PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 3);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ТРАФИК и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 TRAFFIC MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic1, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }


        // Traffic season 1 silver. Example: a score of 165 with state 3 lands here.
        if (TRAFFIC_MANAGER.SCORES_SEASON_1 > 159 && PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 3)
        {
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);

            PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 2);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ТРАФИК и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 TRAFFIC MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic1_2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }

        // Traffic season 1 gold: state 2 to 1.
        if (TRAFFIC_MANAGER.SCORES_SEASON_1 > 209 && PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 2)
        {
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);

            PlayerPrefs.SetInt("TRAFFIC_SEASON_1", 1);
            PlayerPrefs.Save();
            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 1 сезона режима ТРАФИК и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 1 TRAFFIC MODE and won the GOLD CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic1_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Saved before the panels switch. Either order leaves the same stored state.
        if (TRAFFIC_MANAGER.SCORES_SEASON_2 > 99 && PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 0)
        {
            // Traffic season 2 bronze: state 0 to 3.
            PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 3);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);

            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ТРАФИК и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 TRAFFIC MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic2, 100.0f, (bool success) =>
                {
                });


            APPLY_KUBOK();
            return;
        }


        // Traffic season 2 silver: state 3 to 2.
        if (TRAFFIC_MANAGER.SCORES_SEASON_2 > 159 && PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 3)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 2);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);

            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ТРАФИК и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 TRAFFIC MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic2_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Traffic season 2 gold: state 2 to 1.
        if (TRAFFIC_MANAGER.SCORES_SEASON_2 > 209 && PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 2)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_2", 1);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);

            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 2 сезона режима ТРАФИК и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 2 TRAFFIC MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic2_3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Traffic season 3 bronze: state 0 to 3.
        if (TRAFFIC_MANAGER.SCORES_SEASON_3 > 99 && PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 0)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 3);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);

            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = BRONZE_KUB;
            KUBOK_MEDAL_2.sprite = BRONZE_KUB;
            KUBOK_MEDAL_3.sprite = BRONZE_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ТРАФИК и выиграли БРОНЗОВЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 TRAFFIC MODE and won the BRONZE CUP!";

            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic3, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }


        // Traffic season 3 silver: state 3 to 2.
        if (TRAFFIC_MANAGER.SCORES_SEASON_3 > 159 && PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 3)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 2);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);

            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = SILVER_KUB;
            KUBOK_MEDAL_2.sprite = SILVER_KUB;
            KUBOK_MEDAL_3.sprite = SILVER_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ТРАФИК и выиграли СЕРЕБРЯННЫЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 TRAFFIC MODE and won the SILVER CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic3_2, 100.0f, (bool success) =>
                {
                });

            APPLY_KUBOK();
            return;
        }

        // Traffic season 3 gold: state 2 to 1. Past this branch the method ends with no award.
        if (TRAFFIC_MANAGER.SCORES_SEASON_3 > 209 && PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 2)
        {
            PlayerPrefs.SetInt("TRAFFIC_SEASON_3", 1);
            PlayerPrefs.Save();
            MAIN_MENU_UI.SetActive(false);
            TRAFFIC_UI.SetActive(false);

            KUBOK_UI.SetActive(true);
            KUBOK_MEDAL_1.sprite = GOLD_KUB;
            KUBOK_MEDAL_2.sprite = GOLD_KUB;
            KUBOK_MEDAL_3.sprite = GOLD_KUB;
            if (GAME.LANGUAGE == "RUSSIAN")
                KUBOK_TEXT.text = "Вы завершили испытание 3 сезона режима ТРАФИК и выиграли ЗОЛОТОЙ КУБОК! ";
            else
                KUBOK_TEXT.text = "You completed the test of the season 3 TRAFFIC MODE and won the GOLD CUP!";


            if (UnityEngine.Social.localUser.authenticated)
                Social.ReportProgress(GPGSIds.achievement_seasontraffic3_3, 100.0f, (bool success) =>
                {
                });

            // The return here matches every other branch, though this is the last test in the
            // method.
            APPLY_KUBOK();
            return;
        }



    }
    /// <summary>
    /// Clears the season scores of four modes, then spawns one trophy per season based on its
    /// stored state. The placeholder is hidden and the matching prefab spawns at its position. Each
    /// mode array needs at least three entries.
    /// </summary>
    void APPLY_KUBOK()
    {
        // Scores are cleared before spawning. Callers rely on this so a season cannot earn another
        // cup until new scores arrive.
        PARKING_MANAGER.SCORES_SEASON_1 = 0;
        PARKING_MANAGER.SCORES_SEASON_2 = 0;
        PARKING_MANAGER.SCORES_SEASON_3 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_1 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_2 = 0;
        TRAFFIC_MANAGER.SCORES_SEASON_3 = 0;
        RACING_MANAGER.SCORES_SEASON_1 = 0;
        RACING_MANAGER.SCORES_SEASON_2 = 0;
        RACING_MANAGER.SCORES_SEASON_3 = 0;
        RALLY_MANAGER.SCORES_SEASON_1 = 0;
        RALLY_MANAGER.SCORES_SEASON_2 = 0;
        RALLY_MANAGER.SCORES_SEASON_3 = 0;

        // 3 = bronze, 2 = silver, 1 = gold. A state of 0 leaves the placeholder visible. The three
        // tests are mutually exclusive, so only one prefab spawns per slot.
        if (PlayerPrefs.GetInt("PARKING_SEASON_1") == 3)
        {
            // Example: PARKING_SEASON_1 at 2 fails the test for 3, passes the test for 2 and
            // spawns silver at PARKING_KUBOK[0]. The gold test after it then fails.
            PARKING_KUBOK[0].SetActive(false);
            // Spawned at the placeholder's world position and rotation, with no parent.
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, PARKING_KUBOK[0].transform.position, PARKING_KUBOK[0].transform.rotation);
        }
        // The placeholder is hidden in each of the three branches, so whichever prefab spawns
        // replaces it.
        if (PlayerPrefs.GetInt("PARKING_SEASON_1") == 2)
        {
            PARKING_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, PARKING_KUBOK[0].transform.position, PARKING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_1") == 1)
        {
            PARKING_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, PARKING_KUBOK[0].transform.position, PARKING_KUBOK[0].transform.rotation);
        }

        // Season 2 uses index 1 of the same array.
        if (PlayerPrefs.GetInt("PARKING_SEASON_2") == 3)
        {
            PARKING_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, PARKING_KUBOK[1].transform.position, PARKING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_2") == 2)
        {
            PARKING_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, PARKING_KUBOK[1].transform.position, PARKING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_2") == 1)
        {
            PARKING_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, PARKING_KUBOK[1].transform.position, PARKING_KUBOK[1].transform.rotation);
        }

        // Season 3 uses index 2.
        if (PlayerPrefs.GetInt("PARKING_SEASON_3") == 3)
        {
            PARKING_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, PARKING_KUBOK[2].transform.position, PARKING_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_3") == 2)
        {
            PARKING_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, PARKING_KUBOK[2].transform.position, PARKING_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("PARKING_SEASON_3") == 1)
        {
            PARKING_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, PARKING_KUBOK[2].transform.position, PARKING_KUBOK[2].transform.rotation);
        }

        // Rally slots follow the same mapping, 3 to bronze, 2 to silver and 1 to gold, at
        // RALLY_KUBOK indexes 0..2.
        if (PlayerPrefs.GetInt("RALLY_SEASON_1") == 3)
        {
            RALLY_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, RALLY_KUBOK[0].transform.position, RALLY_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_1") == 2)
        {
            RALLY_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, RALLY_KUBOK[0].transform.position, RALLY_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_1") == 1)
        {
            RALLY_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, RALLY_KUBOK[0].transform.position, RALLY_KUBOK[0].transform.rotation);
        }

        // Rally season 2 at RALLY_KUBOK[1].
        if (PlayerPrefs.GetInt("RALLY_SEASON_2") == 3)
        {
            RALLY_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, RALLY_KUBOK[1].transform.position, RALLY_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_2") == 2)
        {
            RALLY_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, RALLY_KUBOK[1].transform.position, RALLY_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_2") == 1)
        {
            RALLY_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, RALLY_KUBOK[1].transform.position, RALLY_KUBOK[1].transform.rotation);
        }

        // Rally season 3 at RALLY_KUBOK[2].
        if (PlayerPrefs.GetInt("RALLY_SEASON_3") == 3)
        {
            RALLY_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, RALLY_KUBOK[2].transform.position, RALLY_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_3") == 2)
        {
            RALLY_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, RALLY_KUBOK[2].transform.position, RALLY_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RALLY_SEASON_3") == 1)
        {
            RALLY_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, RALLY_KUBOK[2].transform.position, RALLY_KUBOK[2].transform.rotation);
        }

        // Racing slots at RACING_KUBOK indexes 0..2, same mapping.
        if (PlayerPrefs.GetInt("RACING_SEASON_1") == 3)
        {
            RACING_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, RACING_KUBOK[0].transform.position, RACING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_1") == 2)
        {
            RACING_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, RACING_KUBOK[0].transform.position, RACING_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_1") == 1)
        {
            RACING_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, RACING_KUBOK[0].transform.position, RACING_KUBOK[0].transform.rotation);
        }

        // Racing season 2 at RACING_KUBOK[1].
        if (PlayerPrefs.GetInt("RACING_SEASON_2") == 3)
        {
            RACING_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, RACING_KUBOK[1].transform.position, RACING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_2") == 2)
        {
            RACING_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, RACING_KUBOK[1].transform.position, RACING_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_2") == 1)
        {
            RACING_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, RACING_KUBOK[1].transform.position, RACING_KUBOK[1].transform.rotation);
        }

        // Racing season 3 at RACING_KUBOK[2].
        if (PlayerPrefs.GetInt("RACING_SEASON_3") == 3)
        {
            RACING_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, RACING_KUBOK[2].transform.position, RACING_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_3") == 2)
        {
            RACING_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, RACING_KUBOK[2].transform.position, RACING_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("RACING_SEASON_3") == 1)
        {
            RACING_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, RACING_KUBOK[2].transform.position, RACING_KUBOK[2].transform.rotation);
        }


        // HILL_SEASON values map onto the VOSXOD_KUBOK slots.
        if (PlayerPrefs.GetInt("HILL_SEASON_1") == 3)
        {
            VOSXOD_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, VOSXOD_KUBOK[0].transform.position, VOSXOD_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_1") == 2)
        {
            VOSXOD_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, VOSXOD_KUBOK[0].transform.position, VOSXOD_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_1") == 1)
        {
            VOSXOD_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, VOSXOD_KUBOK[0].transform.position, VOSXOD_KUBOK[0].transform.rotation);
        }

        // Hill season 2 at VOSXOD_KUBOK[1].
        if (PlayerPrefs.GetInt("HILL_SEASON_2") == 3)
        {
            VOSXOD_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, VOSXOD_KUBOK[1].transform.position, VOSXOD_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_2") == 2)
        {
            VOSXOD_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, VOSXOD_KUBOK[1].transform.position, VOSXOD_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_2") == 1)
        {
            VOSXOD_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, VOSXOD_KUBOK[1].transform.position, VOSXOD_KUBOK[1].transform.rotation);
        }

        // Hill season 3 at VOSXOD_KUBOK[2].
        if (PlayerPrefs.GetInt("HILL_SEASON_3") == 3)
        {
            VOSXOD_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, VOSXOD_KUBOK[2].transform.position, VOSXOD_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_3") == 2)
        {
            VOSXOD_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, VOSXOD_KUBOK[2].transform.position, VOSXOD_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("HILL_SEASON_3") == 1)
        {
            VOSXOD_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, VOSXOD_KUBOK[2].transform.position, VOSXOD_KUBOK[2].transform.rotation);
        }

        // Traffic slots come last. A stored state other than 1, 2 or 3 matches no test here, and
        // the placeholder stays visible.
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 3)
        {
            TRAFFIC_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, TRAFFIC_KUBOK[0].transform.position, TRAFFIC_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 2)
        {
            TRAFFIC_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, TRAFFIC_KUBOK[0].transform.position, TRAFFIC_KUBOK[0].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_1") == 1)
        {
            TRAFFIC_KUBOK[0].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, TRAFFIC_KUBOK[0].transform.position, TRAFFIC_KUBOK[0].transform.rotation);
        }

        // Traffic season 2 at TRAFFIC_KUBOK[1].
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 3)
        {
            TRAFFIC_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, TRAFFIC_KUBOK[1].transform.position, TRAFFIC_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 2)
        {
            TRAFFIC_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, TRAFFIC_KUBOK[1].transform.position, TRAFFIC_KUBOK[1].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_2") == 1)
        {
            TRAFFIC_KUBOK[1].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, TRAFFIC_KUBOK[1].transform.position, TRAFFIC_KUBOK[1].transform.rotation);
        }

        // Traffic season 3 at TRAFFIC_KUBOK[2].
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 3)
        {
            TRAFFIC_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(BRONZE_KUBOK_PREFAB, TRAFFIC_KUBOK[2].transform.position, TRAFFIC_KUBOK[2].transform.rotation);
        }
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 2)
        {
            TRAFFIC_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(SILVER_KUBOK_PREFAB, TRAFFIC_KUBOK[2].transform.position, TRAFFIC_KUBOK[2].transform.rotation);
        }
        // Final test of the method. Gold for traffic season 3 spawns the last trophy.
        if (PlayerPrefs.GetInt("TRAFFIC_SEASON_3") == 1)
        {
            TRAFFIC_KUBOK[2].SetActive(false);
            GameObject KUBOK = Instantiate(GOLD_KUBOK_PREFAB, TRAFFIC_KUBOK[2].transform.position, TRAFFIC_KUBOK[2].transform.rotation);
        }
    }

}
