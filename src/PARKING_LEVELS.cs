/*
 * Drives one level button. On enable it reads the level's unlock flag and medal code from
 * PlayerPrefs, shows the medal and adds its points to the static season totals in PARKING_MANAGER.
 * It makes the button clickable only when unlocked. LOAD_LEVEL copies this level's sky time,
 * weather, trailer rule, medal times and ID into PARING_MANAGER statics, swaps LOGO for LOADING
 * and loads the PARKING scene. Static fields outlive the scene change, which is how these settings
 * reach it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PARKING_LEVELS : MonoBehaviour
{
    public int ID;

    public Image MEDAL;
    public Sprite GOLD;
    public Sprite SILVER;
    public Sprite BRONZE;
    private int OPEN;
    private int MEDAL_;
    public bool NEED_TRAILER_;

    public int GOLD_TIME_;
    public int SILVER_TIME_;
    public int BRONZE_TIME_;
    public string WEATHER_;

    public float TIME;

    public GameObject LOGO;
    public GameObject LOADING;

    public void LOAD_LEVEL()
    {
        PARING_MANAGER.SKY_TIME = TIME;
        PARING_MANAGER.SKY_WEATHER = WEATHER_;
        PARING_MANAGER.NEED_TRAILER = NEED_TRAILER_;

        PARING_MANAGER.GOLD_TIME = GOLD_TIME_;
        PARING_MANAGER.SILVER_TIME = SILVER_TIME_;
        PARING_MANAGER.BRONZE_TIME = BRONZE_TIME_;

        PARING_MANAGER.ID = ID;

        LOGO.SetActive(false);
        LOADING.SetActive(true);

        // GetInt returns 0 for a missing key, so the first load stores 1 and any other stored
        // value is left as it is.
        if (PlayerPrefs.GetInt("RATE_AFTER_GAME") == 0)
        {
             PlayerPrefs.SetInt("RATE_AFTER_GAME", 1);
        }

        Application.LoadLevel("PARKING");
    }

    void OnEnable()
    {
        // Keys are built from ID; for example, ID 7 reads "PARKING7" and "PARKING_MEDAL7". A key
        // that was never saved reads 0, which gives a locked button with no medal points.
        OPEN = PlayerPrefs.GetInt("PARKING" + ID);
        MEDAL_ = PlayerPrefs.GetInt("PARKING_MEDAL" + ID);

        // Codes 1, 2 and 3 give gold, silver and bronze, worth 10, 8 and 5 points. For example, ID
        // 25 with code 2 adds 8 to season 2. Points are added on every enable, so the totals must
        // be zeroed before buttons are enabled again.
        if (MEDAL_ == 1)
        {
            MEDAL.sprite = GOLD;

            // ID picks the season: up to 20 is season 1, 21–41 is season 2, and 42–61 is season
            // 3. From 62 up, nothing is counted.
            if (ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 = PARKING_MANAGER.SCORES_SEASON_1 + 10;
            }


            if (ID < 42 && ID > 20)
            {
                PARKING_MANAGER.SCORES_SEASON_2 = PARKING_MANAGER.SCORES_SEASON_2 + 10;
            }

            if (ID < 62 && ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 = PARKING_MANAGER.SCORES_SEASON_3 + 10;
            }

        }

        if (MEDAL_ == 2)
        {
            MEDAL.sprite = SILVER;

            if (ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 = PARKING_MANAGER.SCORES_SEASON_1 + 8;
            }

            if (ID < 42 && ID > 20)
            {
                PARKING_MANAGER.SCORES_SEASON_2 = PARKING_MANAGER.SCORES_SEASON_2 + 8;
            }

            if (ID < 62 && ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 = PARKING_MANAGER.SCORES_SEASON_3 + 8;
            }

        }

        if (MEDAL_ == 3)
        {
            MEDAL.sprite = BRONZE;

            if (ID < 21)
            {
                PARKING_MANAGER.SCORES_SEASON_1 = PARKING_MANAGER.SCORES_SEASON_1 + 5;
            }


            if (ID < 42 && ID > 20)
            {
                PARKING_MANAGER.SCORES_SEASON_2 = PARKING_MANAGER.SCORES_SEASON_2 + 5;
            }

            if (ID < 62 && ID > 41)
            {
                PARKING_MANAGER.SCORES_SEASON_3 = PARKING_MANAGER.SCORES_SEASON_3 + 5;
            }
        }

        if (OPEN == 0)
        {
            gameObject.GetComponent<Button>().interactable = false;
        }
        else
        {
            gameObject.GetComponent<Button>().interactable = true;
        }

        // Codes below 4, including 0, draw the medal near-opaque white. Code 4 and up draws it
        // dark and faded. Code 0 keeps whatever sprite MEDAL already had.
        if (MEDAL_ < 4)
        {
            MEDAL.color = new Color(1, 1, 1, 0.9f);
        }
        else
        {
            MEDAL.color = new Color(0, 0, 0, 0.6f);
        }
    }
}
