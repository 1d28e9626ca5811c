/*
 * Runs the car wash menu and the wash itself. OnEnable resets the choices and the greeting; Update
 * recomputes the price from the toggles every frame, enables START only when GAME.PLAYER_MONEY
 * covers it, and pins the camera and the frozen car to the bay picked by the static WASH_CITY.
 * Start_WASH charges the price and starts a timed wash that Update advances, fading rust and dirt
 * on the shared materials and GAME values. When the wash ends, Update zeroes rust, requests a save
 * and returns to the menu with the main wash locked.
 */
using UnityEngine;
using UnityEngine.UI;

public class WASH_SERVICE_ : MonoBehaviour
{
    public GameObject CAMERA;
    public GameObject PLAYER;
    public GameObject THIS_UI;
    public GameObject WASH_UI;
    public Button START;
    public Text WELCOME_TEXT;
    public Toggle MAIN_WASH;
    public Toggle CORROSION;
    public Toggle ANTI_DIRT;
    public Text PLAYER_MONEY;
    public Text ITOGO;
    public Image PROGRESS_;
    /// <summary>
    /// Public mirror of the private WASH_START: both are set in Start_WASH and cleared together
    /// when the wash finishes.
    /// </summary>
    public static bool WASH_START_;

    /// <summary>
    /// Total price, rebuilt every frame in Update and charged by Start_WASH.
    /// </summary>
    private int itogo_;
    private int MAIN_WASH_;
    private int CORROSION_;
    private int ANTI_DIRT_;
    public Material RUST_KUZOV;
    public Material DIRT_MAT_KUZOV;
    public Material DIRT_MAT_ZIL;
    public Material MAT_ZIL;
    public Material DIRT_MAT_WHEEL;
    public Material STEKLO;
    private float timer_wash;
    private bool WASH_START;
    /// <summary>
    /// Camera preset index that CHANGE_VIEW cycles through 0, 1, 2 and back to 0; Update reads it
    /// every frame to place the camera.
    /// </summary>
    private int VIEW;
    private float rust_;
    /// <summary>
    /// Set by the WASH_SERVICE trigger from its own WASH_CITY flag; chooses which bay's camera
    /// presets and car alignment Update uses.
    /// </summary>
    public static bool WASH_CITY;

    /// <summary>
    /// Charges the total Update last computed without checking the balance again; the money check
    /// lives on the START button, which Update makes interactable only when money covers itogo_.
    /// </summary>
    public void Start_WASH()
    {
        THIS_UI.SetActive(false);
        WASH_UI.SetActive(true);
        WASH_START = true;
        GAME.PLAYER_MONEY -= itogo_;
        WASH_START_ = true;
    }

    /// <summary>
    /// Resets the menu each time it opens: main wash enabled, extras unticked, a greeting picked by
    /// game hour and language, and the corrosion and anti-dirt toggles locked from GAME.RUST_LEVEL
    /// and GAME.ANTI_DIRT.
    /// </summary>
    private void OnEnable()
    {
        MAIN_WASH.interactable = true;
        itogo_ = 0;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            // For whole hours the ranges are 7–11 morning, 12–18 day, 19–23 evening and 0–6 night;
            // the checks run in order, so a later match overwrites an earlier one, and an hour
            // outside 0–23 leaves the old text.
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Доброе утро! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Добрый день! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {
                WELCOME_TEXT.text = "Добрый вечер! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Доброй ночи! Сеть Автомоек 24 приветствует вас! Что вас интересует?";
            }
        }
        else
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                WELCOME_TEXT.text = "Good morning! Carwash Network 24 welcomes you! What are you interested in?";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                WELCOME_TEXT.text = "Good day! Carwash Network 24 welcomes you! What are you interested in?";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {
                WELCOME_TEXT.text = "Good evening! Carwash Network 24 welcomes you! What are you interested in?";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                WELCOME_TEXT.text = "Good night! Carwash Network 24 welcomes you! What are you interested in?";
            }
        }

        MAIN_WASH.isOn = true;
        CORROSION.isOn = false;
        ANTI_DIRT.isOn = false;

        if (GAME.PLAYER_MONEY < 0)
        {
            PLAYER_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
        }
        else
        {
            PLAYER_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
        }

        // Update replaces this on its first frame with a RUST_LEVEL below 0.1 test, so a level of
        // 0.05 stays clickable only until then.
        if (GAME.RUST_LEVEL == 0)
        {
            CORROSION.interactable = false;
        }
        else
        {
            CORROSION.interactable = true;
        }

        // Anti-dirt already bought is shown ticked and locked, which makes its price 0 in Update.
        if (GAME.ANTI_DIRT > 0)
        {
            ANTI_DIRT.isOn = true;
            ANTI_DIRT.interactable = false;
        }
        else
        {
            ANTI_DIRT.interactable = true;
        }
    }

    public void CHANGE_VIEW()
    {
        VIEW += 1;
        if (VIEW > 2)
        {
            VIEW = 0;
        }
    }

    private void Update()
    {
        var convert_engineRunning = true;

        // The money label and its colour refresh once every 50 frames; red marks a negative
        // balance.
        if (Time.frameCount % 50 == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                PLAYER_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб"; // Деньги
            }
            else
            {
                PLAYER_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub"; // Деньги
            }
            if (GAME.PLAYER_MONEY < 0)
            {
                PLAYER_MONEY.GetComponent<Text>().color = new Color(1, 0, 0);
            }
            else
            {
                PLAYER_MONEY.GetComponent<Text>().color = new Color(1, 1, 1);
            }
        }


        // Forced on every frame, so the main wash cannot be unticked; its price depends on
        // MAIN_WASH.interactable instead.
        MAIN_WASH.isOn = true;

        // Every frame the camera is pinned to the chosen preset with RCC_Camera off, and the car
        // is frozen, turned to face the bay and moved onto the bay's z line, keeping its x and y;
        // QUIT_ in WASH_SERVICE undoes the freeze and the camera.
        if (WASH_CITY)
        {
            if (VIEW == 0)
            {
                CAMERA.transform.position = new Vector3(1835.57f, 11.5f, 1492);
                CAMERA.transform.rotation = Quaternion.Euler(13.3f, -104.5f, 0);
            }
            if (VIEW == 1)
            {
                CAMERA.transform.position = new Vector3(1818, 11, 1490.2f);
                CAMERA.transform.rotation = Quaternion.Euler(14.6f, -268.76f, 0);
            }
            if (VIEW == 2)
            {
                CAMERA.transform.position = new Vector3(1833, 9, 1490.5f);
                CAMERA.transform.rotation = Quaternion.Euler(-2.5f, -90f, 0);
            }

            CAMERA.GetComponent<RCC_Camera>().enabled = false;
            PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            PLAYER.transform.rotation = Quaternion.Euler(0, 90, 0);
            PLAYER.transform.position = new Vector3(PLAYER.transform.position.x, PLAYER.transform.position.y, 1490.4f);
        }
        else
        {
            if (VIEW == 0)
            {
                CAMERA.transform.position = new Vector3(1267, 17.3f, 116.8f);
                CAMERA.transform.rotation = Quaternion.Euler(0, -280, 0);
            }
            if (VIEW == 1)
            {
                CAMERA.transform.position = new Vector3(1281f, 18, 118.1f);
                CAMERA.transform.rotation = Quaternion.Euler(0, -91, 0);
            }
            if (VIEW == 2)
            {
                CAMERA.transform.position = new Vector3(1267.42f, 16, 118.1f);
                CAMERA.transform.rotation = Quaternion.Euler(0, 90, 0);
            }

            CAMERA.GetComponent<RCC_Camera>().enabled = false;
            PLAYER.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            PLAYER.transform.rotation = Quaternion.Euler(0, -90, 0);
            PLAYER.transform.position = new Vector3(PLAYER.transform.position.x, PLAYER.transform.position.y, 118.1f);
        }

        // timer_wash grows by deltaTime/35, so a wash lasts about 35 seconds and ends once it
        // passes 0.98, near 34.3 s; meanwhile rust fades at 0.1 per second and each dirt alpha at
        // 0.05, so dirt at 1.0 is gone after 20 s.
        if (WASH_START && timer_wash < 1)
        {
            Camera.main.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().enabled = false;
            timer_wash += Time.deltaTime / 35;

            if (CORROSION.isOn)
            {
                GAME.RUST_LEVEL -= Time.deltaTime / 10;
                RUST_KUZOV.color = new Color(1, 1, 1, GAME.RUST_LEVEL);
            }

            GAME.KUZOV_DIRT_ALPHA -= Time.deltaTime / 20;
            GAME.ZIL_DIRT_ALPHA -= Time.deltaTime / 20;
            GAME.WHEELS_DIRT_ALPHA -= Time.deltaTime / 20;

            DIRT_MAT_KUZOV.color = new Color(1, 1, 1, GAME.KUZOV_DIRT_ALPHA);
            DIRT_MAT_ZIL.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);
            DIRT_MAT_WHEEL.color = new Color(1, 1, 1, GAME.WHEELS_DIRT_ALPHA);
            STEKLO.color = new Color(1, 1, 1, GAME.ZIL_DIRT_ALPHA);

            // The three stored dirt values are written as 0 on every frame of the wash, not only
            // at the end.
            PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 0);
            PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 0);
            PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0);

            if (ANTI_DIRT.isOn)
            {
                GAME.ANTI_DIRT = 1;
            }

            PROGRESS_.fillAmount = timer_wash;

            if (timer_wash > 0.98f)
            {

                if (Social.localUser.authenticated)
                Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER",
                   100.0, success =>
                   {
                   });

                // Ads show only without premium; if a rewarded video cannot show, an interstitial is
                // used.
                if (!MENU_MANAGER.PREMIUM_VERSION)
                {
                    if (AppodealAds.Unity.Api.Appodeal.canShow(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO))
                    {
                        AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
                    }
                    else
                    {
                        AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
                    }
                }

                // Sets rust to exactly 0, whatever value the per-frame decrease left.
                if (CORROSION.isOn)
                {
                    WEATHER_CONTROL.CHANGE_TYPE_RUST = true;
                    GAME.RUST_LEVEL = 0;
                    RUST_KUZOV.color = new Color(1, 1, 1, GAME.RUST_LEVEL);
                }
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    WELCOME_TEXT.text = "Спасибо за выбор нашей Автомойки, будем ждать вас еще!";
                }
                else
                {
                    WELCOME_TEXT.text = "Thank you for choosing our car wash, we will wait for you again!";
                }
                GAME.SAVE_GAME = true;
                WASH_START_ = false;
                WASH_START = false;
                Camera.main.GetComponent<UnityStandardAssets.ImageEffects.BlurOptimized>().enabled = true;
                THIS_UI.SetActive(true);
                WASH_UI.SetActive(false);
                timer_wash = 0;
                // Locking MAIN_WASH makes its price 0 and keeps START off, since START needs
                // MAIN_WASH.interactable; only OnEnable unlocks it, so each opening of the menu
                // allows one wash.
                MAIN_WASH.interactable = false;
                MAIN_WASH.isOn = true;
            }
        }

        // Example: with 2500 in money and main wash plus corrosion chosen, itogo_ is 400 + 1600 =
        // 2000, so START is enabled.
        if (GAME.PLAYER_MONEY >= itogo_ & MAIN_WASH.interactable == convert_engineRunning)
        {
            START.interactable = true;
        }
        else
        {
            START.interactable = false;
        }

        if (GAME.RUST_LEVEL < 0.1f)
        {
            CORROSION.interactable = false;
        }
        else
        {
            CORROSION.interactable = true;
        }
        if (GAME.ANTI_DIRT > 0)
        {
            ANTI_DIRT.isOn = true;
            ANTI_DIRT.interactable = false;
        }
        else
        {
            ANTI_DIRT.interactable = true;
        }

        // An extra is charged only while ticked and still interactable: corrosion costs 1600 while
        // RUST_LEVEL is at least 0.1, anti-dirt 1300 only when not already owned.
        if (CORROSION.isOn == convert_engineRunning & CORROSION.interactable == convert_engineRunning)
        {
            CORROSION_ = 1600;
        }
        else
        {
            CORROSION_ = 0;
        }

        if (ANTI_DIRT.isOn == convert_engineRunning & ANTI_DIRT.interactable == convert_engineRunning)
        {
            ANTI_DIRT_ = 1300;
        }
        else
        {
            ANTI_DIRT_ = 0;
        }

        if (MAIN_WASH.interactable)
        {
            MAIN_WASH_ = 400;
        }
        else
        {
            MAIN_WASH_ = 0;
        }

        itogo_ = MAIN_WASH_ + CORROSION_ + ANTI_DIRT_;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            ITOGO.text = "" + itogo_ + " Руб";
        }
        else
        {
            ITOGO.text = "" + itogo_ + " Rub";
        }
    }
}
