/*
 * Drives one race-select button. OnEnable reads the unlock flag and medal code saved under this
 * ID, sets the medal sprite, adds points into RACING_MANAGER's season totals and locks or unlocks
 * the button. LOAD_LEVEL passes sky time, weather and ID through static fields and loads the
 * "RACING" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class RACING_LEVELS : MonoBehaviour {

	public int ID;

	public Image MEDAL;
	public Sprite GOLD;
	public Sprite SILVER;
	public Sprite BRONZE;

	private int OPEN;
	private int MEDAL_;

	public string WEATHER_;
	public float TIME;

	public GameObject LOGO;
	public GameObject LOADING;

	/// <summary>
	/// The statics are written before LoadLevel because they carry these values into the new scene.
	/// </summary>
	public void LOAD_LEVEL () {
		PARING_MANAGER.SKY_TIME = TIME;
		RACING_MANAGMENT.SKY_WEATHER = WEATHER_;
		RACING_MANAGMENT.ID = ID;

		LOGO.SetActive (false);
		LOADING.SetActive (true);

		Application.LoadLevel ("RACING");
	}

	/// <summary>
	/// A missing "RACING"+ID key reads as 0 and locks the button. Medal code 1 adds 10, 2 adds 8
	/// and 3 adds 5. ID below 21 counts for season 1, 21–41 for season 2 and 42–61 for season 3.
	/// Every enable adds again.
	/// </summary>
	void OnEnable () {
		OPEN = PlayerPrefs.GetInt ("RACING"+ID);
		MEDAL_ = PlayerPrefs.GetInt ("RACING_MEDAL"+ID);
		if (MEDAL_==1) {
			MEDAL.sprite = GOLD;
			if (ID < 21) {
				RACING_MANAGER.SCORES_SEASON_1+=10;
			}
			if (ID < 42 & ID > 20) {
				RACING_MANAGER.SCORES_SEASON_2+=10;
			}
			if (ID < 62 & ID > 41) {
				RACING_MANAGER.SCORES_SEASON_3+=10;
			}
		}
		if (MEDAL_==2) {
			MEDAL.sprite = SILVER;
			if (ID < 21) {
				RACING_MANAGER.SCORES_SEASON_1+=8;
			}
			if (ID < 42 & ID > 20) {
				RACING_MANAGER.SCORES_SEASON_2+=8;
			}
			if (ID < 62 & ID > 41) {
				RACING_MANAGER.SCORES_SEASON_3+=8;
			}
		}
		if (MEDAL_==3) {
			MEDAL.sprite = BRONZE;
			if (ID < 21) {
				RACING_MANAGER.SCORES_SEASON_1+=5;
			}
			if (ID < 42 & ID > 20) {
				RACING_MANAGER.SCORES_SEASON_2+=5;
			}
			if (ID < 62 & ID > 41) {
				RACING_MANAGER.SCORES_SEASON_3+=5;
			}
		}
		if (OPEN==0) {
			gameObject.GetComponent<Button>().interactable = false;
		} else { 
			gameObject.GetComponent<Button>().interactable = true;
		}
		// Codes 0 to 3, including none, get a near-opaque white tint, and 4 or higher gets a dark
		// translucent one.
		if (MEDAL_<4) {
			MEDAL.color = new Color (1,1,1,0.9f);
		} else {
			MEDAL.color = new Color (0,0,0,0.6f);
		}
	}
}
