/*
 * Pages through three season panels of the level menu, wrapping from 3 back to 1 and from 1 to 3.
 * It shows each season's score total in the current language. The totals are static and are built
 * by the level buttons' OnEnable, so NEXT and PREV set them to zero before OPEN_SEASON activates a
 * panel again. Seasons 2 and 3 are then replaced by a closed overlay together with their matching
 * extra panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class TRAFFIC_MANAGER : MonoBehaviour {


	public AudioClip CLICK;

	public Text SCORES_SEASON1;
	public Text SCORES_SEASON2;
	public Text SCORES_SEASON3;

	int CURRENT_SEASON;

	public GameObject SEASON1;
	public GameObject SEASON2;
	public GameObject SEASON3;

	public GameObject CLOSED_SEASON;
	public GameObject CLOSED_SEASON_ADD_2;
	public GameObject CLOSED_SEASON_ADD_3;

	/// <summary>
	/// TRAFFIC_LEVELS adds 5 to these totals for each finished level.
	/// </summary>
	public static int SCORES_SEASON_1;
	public static int SCORES_SEASON_2;
	public static int SCORES_SEASON_3;


	public void NEXT()
	{
		// The totals are reset first so that level buttons enabled again do not add onto old sums.
		TRAFFIC_MANAGER.SCORES_SEASON_1 = 0;
		TRAFFIC_MANAGER.SCORES_SEASON_2 = 0;
		TRAFFIC_MANAGER.SCORES_SEASON_3 = 0;

		AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
		CURRENT_SEASON ++;
		if(CURRENT_SEASON >3)
		{
			CURRENT_SEASON = 1;
		}
		OPEN_SEASON ();
	}

	public void PREV()
	{
		TRAFFIC_MANAGER.SCORES_SEASON_1 = 0;
		TRAFFIC_MANAGER.SCORES_SEASON_2 = 0;
		TRAFFIC_MANAGER.SCORES_SEASON_3 = 0;

		AudioSource.PlayClipAtPoint (CLICK, Camera.main.transform.position);
		CURRENT_SEASON --;
		if(CURRENT_SEASON < 1)
		{
			CURRENT_SEASON = 3;
		}
		OPEN_SEASON ();
	}

	void OPEN_SEASON()
	{
		if(CURRENT_SEASON == 1)
		{
			// Activating a panel runs OnEnable at once on its active level buttons, so the total
			// is already summed when the text below is written.
			SEASON1.SetActive (true);
			SEASON2.SetActive (false);
			SEASON3.SetActive (false);
			CLOSED_SEASON.SetActive (false);
			CLOSED_SEASON_ADD_3.SetActive (false);
			CLOSED_SEASON_ADD_2.SetActive (false);

			if(GAME.LANGUAGE == "RUSSIAN")
			{
				SCORES_SEASON1.text =" "+SCORES_SEASON_1 +" очков";
			}
			else
			{
				SCORES_SEASON1.text =" "+SCORES_SEASON_1 +" scores";
			}
		}
		if(CURRENT_SEASON == 2)
		{
			SEASON1.SetActive (false);
			SEASON2.SetActive (true);
			SEASON3.SetActive (false);

			if(GAME.LANGUAGE == "RUSSIAN")
			{
				SCORES_SEASON2.text =" "+SCORES_SEASON_2 +" очков";
			}
			else
			{
				SCORES_SEASON2.text =" "+SCORES_SEASON_2 +" scores";
			}
		}
		if(CURRENT_SEASON == 3)
		{
			SEASON1.SetActive (false);
			SEASON2.SetActive (false);
			SEASON3.SetActive (true);
			if(GAME.LANGUAGE == "RUSSIAN")
			{
				SCORES_SEASON3.text =" "+SCORES_SEASON_3 +" очков";
			}
			else
			{
				SCORES_SEASON3.text =" "+SCORES_SEASON_3+" scores";
			}
		}


		// When panel 2 or 3 is active in the hierarchy, it is hidden and the closed overlay is
		// shown in its place. Season 1 turns these overlays off for this reason.
		if(SEASON2.activeInHierarchy)
		{
			SEASON2.SetActive (false);
			CLOSED_SEASON.SetActive (true);
			CLOSED_SEASON_ADD_2.SetActive (true);
			CLOSED_SEASON_ADD_3.SetActive (false);
		}
		if(SEASON3.activeInHierarchy)
		{
			SEASON3.SetActive (false);
			CLOSED_SEASON.SetActive (true);
			CLOSED_SEASON_ADD_3.SetActive (true);
			CLOSED_SEASON_ADD_2.SetActive (false);
		}
	}

	// Use this for initialization
	void Start () {
	
		SEASON1.SetActive (false);
		SEASON2.SetActive (false);
		SEASON3.SetActive (false);

		CLOSED_SEASON.SetActive (false);
		CLOSED_SEASON_ADD_3.SetActive (false);
		CLOSED_SEASON_ADD_2.SetActive (false);

		// Start opens season 1 without first setting the totals to zero.
		CURRENT_SEASON = 1;
		OPEN_SEASON ();
	}

}
