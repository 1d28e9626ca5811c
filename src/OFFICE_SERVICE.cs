/*
 * Runs a roadside hiring office as a trigger zone. When the player's car waits inside it at
 * near-zero speed, a stop-engine prompt appears, and STOP_ENGINE parks the car and opens the
 * office panel. From the panel, SEARCH_ starts a progress bar of about three seconds driven by
 * Update, which then calls DRIVER_SEARCH to roll a random candidate with a name, truck, age,
 * experience and price. DRIVER_RECTRUIT pays for that candidate and stores it in the first free of
 * five PlayerPrefs driver slots. The static V_OFFICE flag ties these together: STOP_ENGINE sets
 * it, the prompt and the search timer check it, and leaving the trigger clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public class OFFICE_SERVICE : MonoBehaviour
{
    /// <summary>
    /// SPR1, SPR2, SPR3 and this object's own SpriteRenderer are tinted together as the zone
    /// marker.
    /// </summary>
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject player;

    /// <summary>
    /// Static so other scripts can read it; 1 while the office UI is open, 0 otherwise. The player
    /// exiting the trigger resets it.
    /// </summary>
    public static int V_OFFICE;
    public GameObject UI_STOP_ENGINE;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public GameObject ENGINE_RUN;
    public GameObject OFFICE_UI;
    public Text welcome_text;

    /// <summary>
    /// Price of the current candidate: set by DRIVER_SEARCH, zeroed by SEARCH_ and deducted from
    /// the player's money by DRIVER_RECTRUIT.
    /// </summary>
    int RECRUIT_COST;
    public Text MY_MONEY;
    public Text RECRUIT;
    public Text LICENSE;
    public Text FREE_;
    public Text STATUS;
    public Text STATUS_BIG;
    public Image STATUS_IMG;
    public GameObject DRIVER_UI;
    public Text DRIVER_NAME;
    public Text DRIVER_AGE;
    public Text DRIVER_XP;
    public Text DRIVER_CAR;
    /// <summary>
    /// dr_rnd picks the name, dr_rnd4 the truck, dr_rnd2 the age and dr_rnd3 the years of
    /// experience. The experience value is also stored with a hired driver.
    /// </summary>
    int dr_rnd;
    int dr_rnd2;
    int dr_rnd3;
    int dr_rnd4;
    public Button RECRUIT_BUTTON;

    /// <summary>
    /// search_ marks a running search. search_time is its progress from 0 to 1 and is also used as
    /// the fill of STATUS_IMG.
    /// </summary>
    bool search_;
    float search_time;

    /// <summary>
    /// Cached copies of the five PlayerPrefs slot flags (0 free, 1 taken) and their sum, which is
    /// the hired-driver count.
    /// </summary>
    int driver_int;
    int driver_1;
    int driver_2;
    int driver_3;
    int driver_4;
    int driver_5;

    /// <summary>
    /// Hires the candidate currently shown. Update only makes the button clickable when the hired
    /// count is below GAME.PLAYER_LICENSE, the player has at least RECRUIT_COST and GAME.MY_COMPANY
    /// is 1, so those are this method's preconditions.
    /// </summary>
    public void DRIVER_RECTRUIT()
    {
// Without the premium flag an ad plays first: a non-skippable video when Appodeal reports one can
// be shown, otherwise an interstitial.
if(!MENU_MANAGER.PREMIUM_VERSION)
{
if (AppodealAds.Unity.Api.Appodeal.canShow(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO))
 {
    AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.NON_SKIPPABLE_VIDEO);
 } else {
    AppodealAds.Unity.Api.Appodeal.show(AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
 }
}

// The achievement is reported as 100 percent complete only for an authenticated local user, and
// the result callback ignores success.
if (UnityEngine.Social.localUser.authenticated)
{
UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, (bool success) => {
});
}



// Disabling the button and hiding the candidate card keeps the same candidate from being hired
// twice. Only a finished search in Update enables the button again.
RECRUIT_BUTTON.interactable = false;
DRIVER_UI.SetActive(false);
if (GAME.LANGUAGE == "RUSSIAN")
{
STATUS_BIG.text = "Водитель нанят!";
}
else
{
STATUS_BIG.text = "Driver hired!";
}
// The cost comes from the last DRIVER_SEARCH roll, so this relies on a completed search that
// SEARCH_ has not since zeroed.
GAME.PLAYER_MONEY -= RECRUIT_COST;

// Slots are read fresh from PlayerPrefs instead of using the cached fields, and the first slot
// whose flag is 0 is filled, in order 1 to 5. Example: with slots 1 and 2 taken, slot 3 gets flag
// 1, the shown name and dr_rnd3 as its experience.
driver_1 = PlayerPrefs.GetInt("DRIVER_1");
driver_2 = PlayerPrefs.GetInt("DRIVER_2");
driver_3 = PlayerPrefs.GetInt("DRIVER_3");
driver_4 = PlayerPrefs.GetInt("DRIVER_4");
driver_5 = PlayerPrefs.GetInt("DRIVER_5");

if (driver_1 == 0)
{
driver_1 = 1;
PlayerPrefs.SetInt("DRIVER_1", 1);
PlayerPrefs.SetString("DRIVER_1_NAME", DRIVER_NAME.text);
PlayerPrefs.SetInt("DRIVER_1_XP", dr_rnd3);
}
else if (driver_2 == 0)
{
driver_2 = 1;
PlayerPrefs.SetInt("DRIVER_2", 1);
PlayerPrefs.SetString("DRIVER_2_NAME", "" + DRIVER_NAME.text);
PlayerPrefs.SetInt("DRIVER_2_XP", dr_rnd3);
}
else if (driver_3 == 0)
{
driver_3 = 1;
PlayerPrefs.SetInt("DRIVER_3", 1);
PlayerPrefs.SetString("DRIVER_3_NAME", "" + DRIVER_NAME.text);
PlayerPrefs.SetInt("DRIVER_3_XP", dr_rnd3);
}
else if (driver_4 == 0)
{
driver_4 = 1;
PlayerPrefs.SetInt("DRIVER_4", 1);
PlayerPrefs.SetString("DRIVER_4_NAME", "" + DRIVER_NAME.text);
PlayerPrefs.SetInt("DRIVER_4_XP", dr_rnd3);
}
else if (driver_5 == 0)
{
driver_5 = 1;
PlayerPrefs.SetInt("DRIVER_5", 1);
PlayerPrefs.SetString("DRIVER_5_NAME", "" + DRIVER_NAME.text);
PlayerPrefs.SetInt("DRIVER_5_XP", dr_rnd3);
}
// Writes the new slot to disk at once. It then reads all five flags back so that driver_int and
// the FREE_ label include the hire; for example, three taken slots show 3 / 5.
PlayerPrefs.Save();

driver_1 = PlayerPrefs.GetInt("DRIVER_1");
driver_2 = PlayerPrefs.GetInt("DRIVER_2");
driver_3 = PlayerPrefs.GetInt("DRIVER_3");
driver_4 = PlayerPrefs.GetInt("DRIVER_4");
driver_5 = PlayerPrefs.GetInt("DRIVER_5");
driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
FREE_.text = driver_int + " / 5";



// search_ is already false here, so Update does not restart the bar until SEARCH_ is pressed.
search_time = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Advances the search bar only while the office is open and a search is running. Dividing
        // deltaTime by 3 carries search_time from 0 past 0.99 in about three seconds; at 60 frames
        // per second each frame adds about 0.0056.
        if (V_OFFICE == 1 && search_)
        {
            search_time += Time.deltaTime / 3;
            STATUS_IMG.fillAmount = search_time;
            // When the bar finishes it is cleared and search_ is turned off, so this block runs
            // once per search.
            if (search_time > 0.99f)
            {
                search_time = 1;
                STATUS_IMG.fillAmount = 0;
                search_ = false;
                STATUS_BIG.text = "";
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    STATUS.text = "Ожидание";
                }
                else
                {
                    STATUS.text = "Waiting";
                }
                // DRIVER_SEARCH runs before the check below because it sets the RECRUIT_COST that
                // the check compares with the player's money.
                DRIVER_SEARCH();
                if (driver_int < GAME.PLAYER_LICENSE & GAME.PLAYER_MONEY >= RECRUIT_COST & GAME.MY_COMPANY == 1)
                {
                    RECRUIT_BUTTON.interactable = true;
                }
            }
        }
    }

    /// <summary>
    /// Starts a new search: the price is zeroed and the previous candidate card is hidden. Setting
    /// search_ with search_time at 0 lets Update run the bar from empty.
    /// </summary>
    public void SEARCH_()
    {
        RECRUIT_COST = 0;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            RECRUIT.text = "" + RECRUIT_COST + " Руб";
        }
        else
        {
            RECRUIT.text = "" + RECRUIT_COST + " Rub";
        }
        DRIVER_UI.SetActive(false);
        search_time = 0;
        STATUS_IMG.fillAmount = 0;
        search_ = true;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            STATUS.text = "Поиск";
            STATUS_BIG.text = "Идет поиск...";
        }
        else
        {
            STATUS.text = "Search";
            STATUS_BIG.text = "Search...";
        }
    }

    /// <summary>
    /// Opens the office. It turns off the car's engine, holds the handbrake, hides the driving
    /// canvas and the stop prompt, then fills the panel from the current game state before showing
    /// it.
    /// </summary>
    public void STOP_ENGINE()
    {
        GAME.BLUR_UI = true;
        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        // Setting V_OFFICE to 1 keeps OnTriggerStay from showing the prompt again and lets Update
        // advance a search.
        V_OFFICE = 1;
        RCC_Camera.CHANGE_CAM = 1;
        // For whole hours 0 to 23, exactly one greeting branch matches: 7 to 11 morning, 12 to 18
        // day, 19 to 23 evening and 0 to 6 night.
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                welcome_text.text = "Доброе утро! Центр занятости приветствует вас, у нас только лучшие вакансии со всего города!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                welcome_text.text = "Добрый день! Центр занятости приветствует вас, у нас только лучшие вакансии со всего города!";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {
                welcome_text.text = "Добрый вечер! Центр занятости приветствует вас, у нас только лучшие вакансии со всего города!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                welcome_text.text = "Доброй ночи!  Центр занятости приветствует вас, у нас только лучшие вакансии со всего города!";
            }
        }
        else
        {
            if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12)
            {
                welcome_text.text = "Good morning! The jobcenter welcomes you, we have only best vacancies from all city!";
            }
            if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19)
            {
                welcome_text.text = "Good day! The jobcenter welcomes you, we have only best vacancies from all city!";
            }
            if (TOD_Time.GAME_HOUR > 18 & TOD_Time.GAME_HOUR < 24)
            {
                welcome_text.text = "Good evening! The jobcenter welcomes you, we have only best vacancies from all city!";
            }
            if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7)
            {
                welcome_text.text = "Good night! The jobcenter welcomes you, we have only best vacancies from all city!";
            }


        }

        // Counts the taken slots from PlayerPrefs so that FREE_ shows hired drivers out of five;
        // for example, flags 1,1,0,0,0 give 2 / 5.
        driver_1 = PlayerPrefs.GetInt("DRIVER_1");
        driver_2 = PlayerPrefs.GetInt("DRIVER_2");
        driver_3 = PlayerPrefs.GetInt("DRIVER_3");
        driver_4 = PlayerPrefs.GetInt("DRIVER_4");
        driver_5 = PlayerPrefs.GetInt("DRIVER_5");

        driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
        FREE_.text = driver_int + " / 5";
        search_time = 0;
        // The recruit button starts disabled on every visit. RECRUIT_COST shows whatever the last
        // search left, which is 0 before any search on this instance.
        RECRUIT_BUTTON.interactable = false;
        STATUS_IMG.fillAmount = search_time;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            STATUS.text = "Ожидание";
            STATUS_BIG.text = "Нажмите поиск...";
            LICENSE.text = "" + GAME.PLAYER_LICENSE + " / 5";
            MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Руб";
            RECRUIT.text = "" + RECRUIT_COST + " Руб";
        }
        else
        {
            STATUS.text = "Waiting";
            STATUS_BIG.text = "Click search...";
            LICENSE.text = "" + GAME.PLAYER_LICENSE + " / 5";
            MY_MONEY.text = "" + GAME.PLAYER_MONEY + " Rub";
            RECRUIT.text = "" + RECRUIT_COST + " Rub";
        }

        // Negative money is shown in red and anything else in white.
        if (GAME.PLAYER_MONEY < 0)
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1f, 0, 0);
        }
        else
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1f, 1f, 1f);
        }

        OFFICE_UI.SetActive(true);


    }

    /// <summary>
    /// Closes the office and hands control back: it releases the handbrake, activates ENGINE_RUN
    /// and sets GAME.SAVE_GAME. V_OFFICE stays 1 until the car leaves the trigger, so the stop
    /// prompt does not reappear while the car is still parked here.
    /// </summary>
    public void QUIT_()
    {
        DRIVER_UI.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        OFFICE_UI.SetActive(false);
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
    }

     /// <summary>
     /// Rolls and shows a random candidate. Integer Random.Range excludes its upper bound, so
     /// Range(0, 13) gives 0 to 12, one value per name case; adding a name means raising that
     /// bound.
     /// </summary>
     void DRIVER_SEARCH()
    {
        DRIVER_UI.SetActive(true);
        dr_rnd = Random.Range(0, 13);

        switch (dr_rnd)
        {
            case 0:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Миша";
                }
                else
                {
                    DRIVER_NAME.text = "Michael";
                }
                break;
            case 1:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Алексей";
                }
                else
                {
                    DRIVER_NAME.text = "Aleksey";
                }
                break;
            case 2:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Дима";
                }
                else
                {
                    DRIVER_NAME.text = "Dima";
                }
                break;
            case 3:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Саша";
                }
                else
                {
                    DRIVER_NAME.text = "Alexandr";
                }
                break;
            case 4:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Максим";
                }
                else
                {
                    DRIVER_NAME.text = "Max";
                }
                break;
            case 5:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Анатолий";
                }
                else
                {
                    DRIVER_NAME.text = "Anatoliy";
                }
                break;
            case 6:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Андрей";
                }
                else
                {
                    DRIVER_NAME.text = "Andrey";
                }
                break;
            case 7:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Сергей";
                }
                else
                {
                    DRIVER_NAME.text = "Sergey";
                }
                break;
            case 8:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Игорь";
                }
                else
                {
                    DRIVER_NAME.text = "Igor";
                }
                break;
            case 9:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Костя";
                }
                else
                {
                    DRIVER_NAME.text = "Kostya";
                }
                break;
            case 10:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Слава";
                }
                else
                {
                    DRIVER_NAME.text = "Slava";
                }
                break;
            case 11:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Никита";
                }
                else
                {
                    DRIVER_NAME.text = "Nikita";
                }
                break;
            case 12:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_NAME.text = "Иван";
                }
                else
                {
                    DRIVER_NAME.text = "Ivan";
                }
                break;
        }

        // Range(0, 11) gives 0 to 10, matching the eleven truck cases.
        dr_rnd4 = Random.Range(0, 11);

        switch (dr_rnd4)
        {
            case 0:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "ЗиЛ-130";
                }
                else
                {
                    DRIVER_CAR.text = "ZIL-130";
                }
                break;
            case 1:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "ЗиЛ-131";
                }
                else
                {
                    DRIVER_CAR.text = "ZIL-131";
                }
                break;
            case 2:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "КамАЗ-54115";
                }
                else
                {
                    DRIVER_CAR.text = "KAMAZ-54115";
                }
                break;
            case 3:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "КамАЗ-5320";
                }
                else
                {
                    DRIVER_CAR.text = "KAMAZ-5320";
                }
                break;
            case 4:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "КамАЗ-63501";
                }
                else
                {
                    DRIVER_CAR.text = "KAMAZ-63501";
                }
                break;
            case 5:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "ГАЗ-53";
                }
                else
                {
                    DRIVER_CAR.text = "GAZ-53";
                }
                break;
            case 6:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "Камаз-44108";
                }
                else
                {
                    DRIVER_CAR.text = "KAMAZ-44108";
                }
                break;
            case 7:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "КрАЗ-255";
                }
                else
                {
                    DRIVER_CAR.text = "KRAZ-255";
                }
                break;
            case 8:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "МАЗ 515";
                }
                else
                {
                    DRIVER_CAR.text = "MAZ 515";
                }
                break;
            case 9:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "МАЗ-6317";
                }
                else
                {
                    DRIVER_CAR.text = "MAZ-6317";
                }
                break;
            case 10:
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    DRIVER_CAR.text = "Газель-3302";
                }
                else
                {
                    DRIVER_CAR.text = "Gazel-3302";
                }
                break;
        }
        // Age is 19 to 49. For ages below 50 the integer division adds 0, so experience is
        // Random.Range(1, 3 + PLAYER_LEVEL/2). For example, level 4 gives 1 to 4 years and level 0
        // gives 1 or 2.
        dr_rnd2 = Random.Range(19, 50);
        dr_rnd3 = (dr_rnd2 / 50) + UnityEngine.Random.Range(1, 3 + GAME.PLAYER_LEVEL/2);

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            DRIVER_AGE.text = dr_rnd2 + " лет";
            // Experience below 6 gets the first label form, and 6 or more gets the second.
            if (dr_rnd3 < 6)
            {
                DRIVER_XP.text = dr_rnd3 + " год";
            }
            else
            {
                DRIVER_XP.text = dr_rnd3 + " лет";
            }
        }
        else
        {
            DRIVER_AGE.text = dr_rnd2 + " years";
            if (dr_rnd3 < 6)
            {
                DRIVER_XP.text = dr_rnd3 + " year";
            }
            else
            {
                DRIVER_XP.text = dr_rnd3 + " years";
            }
        }

        // The price is 1000 per year of experience plus 1000 to 1999; for example, 3 years costs
        // 4000 to 4999. Update compares this price with the player's money before enabling hiring.
        RECRUIT_COST = (dr_rnd3 * 1000) + Random.Range(1000, 2000);
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            RECRUIT.text = "" + RECRUIT_COST + " Руб";
        }
        else
        {
            RECRUIT.text = "" + RECRUIT_COST + " Rub";
        }
    }

    /// <summary>
    /// Runs on every physics step while a collider stays inside, and only objects tagged Player
    /// count. The four sprites are tinted translucent green while the player is inside.
    /// </summary>
    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {

            if (DPS_PATRUL.CHASE)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                this.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                this.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            }

            // The stop prompt shows only when the assigned player car is nearly still (speed below
            // 1), the office is not open and no chase is active. Otherwise it is hidden, so it
            // disappears as soon as the car moves. The speed checked is that of the player field,
            // not of the collider that triggered.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1  & V_OFFICE == 0  & !DPS_PATRUL.CHASE)
            {
                RCC_Camera.CHANGE_CAM = 1;
                UI_STOP_ENGINE.SetActive(true);

            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }

        }
     

    }

    /// <summary>
    /// Leaving the zone clears V_OFFICE so the prompt can appear on the next visit. It also sets
    /// the four sprites from the green tint to the outside color at alpha 0.9 and hides the prompt.
    /// </summary>
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            V_OFFICE = 0;
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }

    }
}
