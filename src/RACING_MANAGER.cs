/*
 * Pages through three season panels with NEXT and PREV, wrapping from 3 to 1 and back. It shows
 * each season's score as Russian or English text depending on GAME.LANGUAGE. The static totals are
 * filled by RACING_LEVELS and zeroed on each page turn.
 */
using UnityEngine;
using UnityEngine.UI;

public class RACING_MANAGER : MonoBehaviour {
	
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

	public static int SCORES_SEASON_1;
	public static int SCORES_SEASON_2;
	public static int SCORES_SEASON_3;
	
	public void NEXT () {
		// RACING_LEVELS adds to these totals on every enable, so they are cleared before each page
		// change instead of piling up.
		SCORES_SEASON_1 = 0;
		SCORES_SEASON_2 = 0;
		SCORES_SEASON_3 = 0;
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		CURRENT_SEASON += 1;
		if (CURRENT_SEASON>3) {
			CURRENT_SEASON = 1;
		}
		OPEN_SEASON();
	}
	
	public void PREV () {
		SCORES_SEASON_1 = 0;
		SCORES_SEASON_2 = 0;
		SCORES_SEASON_3 = 0;
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		CURRENT_SEASON -= 1;
		if (CURRENT_SEASON<1) {
			CURRENT_SEASON = 3;
		}
		OPEN_SEASON();
	}
	
	/// <summary>
	/// Only the season 1 branch hides the closed panels. Seasons 2 and 3 rely on the checks at the
	/// end to swap themselves out.
	/// </summary>
	void OPEN_SEASON () {
		if (CURRENT_SEASON == 1) {
			SEASON1.SetActive (true);
			SEASON2.SetActive (false);
			SEASON3.SetActive (false);
			CLOSED_SEASON.SetActive (false);
			CLOSED_SEASON_ADD_3.SetActive (false);
			CLOSED_SEASON_ADD_2.SetActive (false);
			if (GAME.LANGUAGE == "RUSSIAN") {
				SCORES_SEASON1.text = " "+SCORES_SEASON_1+" очков";
			}  else {
				SCORES_SEASON1.text = " "+SCORES_SEASON_1+" scores";
			}
			
		}
		if (CURRENT_SEASON == 2) {
			SEASON1.SetActive (false);
			SEASON2.SetActive (true);
			SEASON3.SetActive (false);
			if (GAME.LANGUAGE == "RUSSIAN") {
				SCORES_SEASON2.text = " "+SCORES_SEASON_2+" очков";
			}  else {
				SCORES_SEASON2.text = " "+SCORES_SEASON_2+" scores";
			}
		}
		if (CURRENT_SEASON == 3) {
			SEASON1.SetActive (false);
			SEASON2.SetActive (false);
			SEASON3.SetActive (true);
			if (GAME.LANGUAGE == "RUSSIAN") {
				SCORES_SEASON3.text = " "+SCORES_SEASON_3+" очков";
			}  else {
				SCORES_SEASON3.text = " "+SCORES_SEASON_3+" scores";
			}
		}
		// A season 2 or 3 panel that ends up active in the hierarchy is hidden again and replaced
		// by CLOSED_SEASON plus its matching add panel.
		if (SEASON2.activeInHierarchy) {
			SEASON2.SetActive (false);
			CLOSED_SEASON.SetActive (true);
			CLOSED_SEASON_ADD_2.SetActive (true);
			CLOSED_SEASON_ADD_3.SetActive (false);
		}
		if (SEASON3.activeInHierarchy) {
			SEASON3.SetActive (false);
			CLOSED_SEASON.SetActive (true);
			CLOSED_SEASON_ADD_3.SetActive (true);
			CLOSED_SEASON_ADD_2.SetActive (false);
		}
	}
	
	/// <summary>
	/// Every panel starts hidden so that OPEN_SEASON begins from a known state with season 1.
	/// </summary>
	void Start () {
		SEASON1.SetActive (false);
		SEASON2.SetActive (false);
		SEASON3.SetActive (false);
		CLOSED_SEASON.SetActive (false);
		CLOSED_SEASON_ADD_3.SetActive (false);
		CLOSED_SEASON_ADD_2.SetActive (false);
		CURRENT_SEASON = 1;
		OPEN_SEASON ();
	}
}
