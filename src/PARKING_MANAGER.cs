/*
 * Runs the season selector. NEXT and PREV step CURRENT_SEASON through 1, 2, 3 with wraparound.
 * OPEN_SEASON shows that season's panel and writes its point total, in Russian when GAME.LANGUAGE
 * is "RUSSIAN" and in English otherwise. PARKING_LEVELS components add to the static totals as
 * they are enabled. Start hides every panel and opens season 1.
 */
using UnityEngine;
using UnityEngine.UI; 

public class PARKING_MANAGER : MonoBehaviour
{
    public AudioClip CLICK;

    public Text SCORES_SEASON1;
    public Text SCORES_SEASON2;
    public Text SCORES_SEASON3;

    private int CURRENT_SEASON;
    public GameObject SEASON1;
    public GameObject SEASON2;
    public GameObject SEASON3;

    public GameObject CLOSED_SEASON;
    public GameObject CLOSED_SEASON_ADD_2;
    public GameObject CLOSED_SEASON_ADD_3;

    /// <summary>
    /// These totals are static, so PARKING_LEVELS can add to them without a reference. They are
    /// shared by all instances and persist across scene loads.
    /// </summary>
    public static int SCORES_SEASON_1;
    public static int SCORES_SEASON_2;
    public static int SCORES_SEASON_3;

    public void NEXT()
    {
        // The totals are zeroed before OPEN_SEASON so that points added while a panel is enabled
        // start again from 0, instead of adding onto earlier sums.
        SCORES_SEASON_1 = 0;
        SCORES_SEASON_2 = 0;
        SCORES_SEASON_3 = 0;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CURRENT_SEASON = CURRENT_SEASON + 1;
        // For example, NEXT from 3 gives 4, which wraps to 1; PREV from 1 gives 0, which wraps to
        // 3.
        if (CURRENT_SEASON > 3)
        {
            CURRENT_SEASON = 1;
        }
        OPEN_SEASON();
    }
    public void PREV()
    {
        SCORES_SEASON_1 = 0;
        SCORES_SEASON_2 = 0;
        SCORES_SEASON_3 = 0;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        CURRENT_SEASON = CURRENT_SEASON - 1;

        if (CURRENT_SEASON < 1)
        {
            CURRENT_SEASON = 3;
        }
        OPEN_SEASON();
    
    }

    void OPEN_SEASON()
    {
        if (CURRENT_SEASON == 1)
        {
            // SetActive(true) runs OnEnable on enabled components beneath the object at once. So
            // any PARKING_LEVELS under it add their points before the text line below reads the
            // total.
            SEASON1.SetActive(true);
            SEASON2.SetActive(false);
            SEASON3.SetActive(false);

            CLOSED_SEASON.SetActive(false);
            CLOSED_SEASON_ADD_3.SetActive(false);
            CLOSED_SEASON_ADD_2.SetActive(false);

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " очков";
            }
            else
            {
                SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " scores";
            }
        }
        if (CURRENT_SEASON == 2)
        {
            SEASON1.SetActive(false);
            SEASON2.SetActive(true);
            SEASON3.SetActive(false);

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " очков";
            }
            else
            {
                SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " scores";
            }
        }
        if (CURRENT_SEASON == 3)
        {
            SEASON1.SetActive(false);
            SEASON2.SetActive(false);
            SEASON3.SetActive(true);

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " очков";
            }
            else
            {
                SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " scores";
            }
        }

        // After the branches above, an active season 2 or 3 panel is hidden again. The
        // closed-season panel and its matching extra are shown in its place, though that season's
        // score text was already written. activeInHierarchy is false when a parent is inactive,
        // and then this swap is skipped.
        if (SEASON2.activeInHierarchy) 
        {
            SEASON2.SetActive(false);
            CLOSED_SEASON.SetActive(true);
            CLOSED_SEASON_ADD_2.SetActive(true);
            CLOSED_SEASON_ADD_3.SetActive(false);
        }

        if (SEASON3.activeInHierarchy)
        {
            SEASON3.SetActive(false);
            CLOSED_SEASON.SetActive(true);
            CLOSED_SEASON_ADD_3.SetActive(true);
            CLOSED_SEASON_ADD_2.SetActive(false);
        }
   
    }


    void Start()
    {
        SEASON1.SetActive(false);
        SEASON2.SetActive(false);
        SEASON3.SetActive(false);

        CLOSED_SEASON.SetActive(false);
        CLOSED_SEASON_ADD_3.SetActive(false);
        CLOSED_SEASON_ADD_2.SetActive(false);

        CURRENT_SEASON = 1;


        OPEN_SEASON();
    }

}
