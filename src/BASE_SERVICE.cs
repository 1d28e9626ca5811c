/*
 * Runs one cargo base: a trigger zone the player's car stops in to pick up an order, and the UI
 * flow around it. OnTriggerStay offers the engine-stop button when the car is almost still.
 * STOP_ENGINE, or ACCEPT on the first visit, then opens the greeting and the cargo picker.
 * PICKUP_GRUZ or PICKUP_GRUZ_MAFIA_ then moves the car, sets the origin name through
 * SET_DESTANATION and starts a 3-second coroutine that hands control back. Update polls static
 * flags set elsewhere (NEW_LICENSE, CARGO_FINISH.V_FINISH, GAME.CARGO_MODE), and EXIT_FINISH_CARGO
 * closes a delivery by updating counters and resetting the shared static state in GAME, CARGO_MODE
 * and CARGO_MANAGER.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BASE_SERVICE : MonoBehaviour {

	/// <summary>
	/// Raised outside this class and read in Update only on frames whose count is a multiple of
	/// 500, so a grant can wait up to 499 frames before the license UI appears.
	/// </summary>
	public static bool NEW_LICENSE;
	public GameObject[] INFO_CATEGORY;
	public GameObject LICENSE_UI;
	public GameObject FIRTS_GRUZ_UI;
	public AudioClip FIRTS_GRUZ_ACCEPT;
	public AudioClip CARGO_PICKUP_SND;
	public GameObject GARAGE_DOOR;
	public GameObject CARGO_RESULT_UI;
	public GameObject GOOD_LUCK_MSG;
	public GameObject GOOD_LUCK_MSG_MAFIA;
	public GameObject ENGINE_RUN;
	public GameObject SPR1;
	public GameObject SPR2;
	public GameObject SPR3;
	public GameObject CARGO_FINISH_UI;
	public GameObject CARGO_FINISH_UI_MAFIA;
	public GameObject player;
	public Text WELCOME_TEXT;
	public GameObject UI_STOP_ENGINE;
	public Image BRAKE_BUTTON;
	public GameObject UI_CANVAS;
	/// <summary>
	/// Set to 1 when the base menu opens in STOP_ENGINE or ACCEPT and back to 0 in OnTriggerExit.
	/// While it is 1, OnTriggerStay does not offer the engine-stop button again.
	/// </summary>
	public static int V_BASE;
	public GameObject ZAPRKAVKA_UI;
	/// <summary>
	/// Per-instance place id, copied into the static CURRENT_PLACE when the car stops here.
	/// PICKUP_GRUZ and SET_DESTANATION handle 1–6, 9 and 10; any other value leaves the car where
	/// it is and keeps the previous origin name.
	/// </summary>
	public int CUR_PLACE;
	public static int CURRENT_PLACE;
	/// <summary>
	/// Countdown that OTMENA arms with 10. It only shrinks on the 500-frame ticks in Update, and
	/// each tick takes deltaTime*10 of that single frame. At 60 fps a tick removes about 0.167, so
	/// about 60 ticks (about 30000 frames) pass before CARGO_MANAGER.GENERATE is raised.
	/// </summary>
	float GENER_TIME_ITEMS;
	public GameObject[] CARGO_CATEGORY_LIST;
	public GameObject[] START_POS;
	
	/// <summary>
	/// Counts the order in PlayerPrefs at once, then waits 3 seconds before re-enabling the engine
	/// control object, clearing the blur and showing the good-luck message. Unlike the mafia
	/// variant, it does not touch UI_CANVAS, the brake button or the car controller.
	/// </summary>
	IEnumerator PICKUP_GRUZ_() {
		int ord = PlayerPrefs.GetInt ("ORDERS");
		ord += 1;
		PlayerPrefs.SetInt ("ORDERS", ord);
		yield return new WaitForSeconds (3);
		ENGINE_RUN.SetActive (true);
		GAME.BLUR_UI = false;
		GOOD_LUCK_MSG.SetActive (true);
	}

	/// <summary>
	/// Same order count and 3-second wait as PICKUP_GRUZ_. It then restarts the car directly on
	/// RCC_CarControllerV3, releases the handbrake and re-shows the driving UI that STOP_ENGINE
	/// hid.
	/// </summary>
	IEnumerator PICKUP_GRUZ_MAFIA() {
		int ord = PlayerPrefs.GetInt ("ORDERS");
		ord += 1;
		PlayerPrefs.SetInt ("ORDERS", ord);
		yield return new WaitForSeconds (3);
		player.GetComponent<RCC_CarControllerV3> ().engineRunning = true;
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0;
		BRAKE_BUTTON.GetComponent<Image> ().enabled = true;
		UI_CANVAS.SetActive (true);
		GAME.BLUR_UI = false;
		GOOD_LUCK_MSG_MAFIA.SetActive (true);
	}

	/// <summary>
	/// Clears any cargo selection left over from a previous scene and hides the result panel before
	/// the first frame.
	/// </summary>
	void Awake () {
		CARGO_MANAGER.SELECT_GRUZ = 0;
		CARGO_RESULT_UI.SetActive (false);
	}

	/// <summary>
	/// Hides every info panel, then shows the panel at each index whose cargo category is active.
	/// Both arrays must hold at least ten entries, or the fixed indexes throw. activeInHierarchy
	/// also needs every parent active, and both callers activate ZAPRKAVKA_UI before calling this.
	/// </summary>
	public void CHANGE_INFOBOX() {
		for (int a = 0; a < INFO_CATEGORY.Length; a++) {
			INFO_CATEGORY [a].SetActive (false);
		}
		if (CARGO_CATEGORY_LIST [0].activeInHierarchy) {
			INFO_CATEGORY [0].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [1].activeInHierarchy) {
			INFO_CATEGORY [1].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [2].activeInHierarchy) {
			INFO_CATEGORY [2].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [3].activeInHierarchy) {
			INFO_CATEGORY [3].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [4].activeInHierarchy) {
			INFO_CATEGORY [4].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [5].activeInHierarchy) {
			INFO_CATEGORY [5].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [6].activeInHierarchy) {
			INFO_CATEGORY [6].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [7].activeInHierarchy) {
			INFO_CATEGORY [7].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [8].activeInHierarchy) {
			INFO_CATEGORY [8].SetActive (true);
		}
		if (CARGO_CATEGORY_LIST [9].activeInHierarchy) {
			INFO_CATEGORY [9].SetActive (true);
		}
	}

	void Update () {

		// License Check
		if (Time.frameCount % 500 ==0) {
			if (NEW_LICENSE == true) {
				LICENSE_UI.SetActive (true);
				// The += inside the call raises GAME.PLAYER_LICENSE first and stores the new
				// value, so 2 becomes 3 both in memory and under LICENSE. The value is then
				// re-read from PlayerPrefs.
				PlayerPrefs.SetInt ("LICENSE",GAME.PLAYER_LICENSE += 1);
				PlayerPrefs.Save ();
				GAME.PLAYER_LICENSE = PlayerPrefs.GetInt("LICENSE");
				NEW_LICENSE = false;
			}
			if (GENER_TIME_ITEMS > 0) {
				// deltaTime here covers only the current frame, not the 500 frames since the last
				// tick. The 0.1 cut-off snaps small leftovers to zero so generation fires once.
				GENER_TIME_ITEMS -= Time.deltaTime * 10;
				if (GENER_TIME_ITEMS < 0.1f) {
					GENER_TIME_ITEMS = 0;
					CARGO_MANAGER.GENERATE = 1;
				}
			}
		}

		// Polled every frame. V_FINISH is cleared after opening the matching finish panel, so each
		// signal opens a panel only once.
		if (CARGO_FINISH.V_FINISH == 1) {
			if (CARGO_MODE.MAFIA_CARGO_) {
				CARGO_FINISH_UI_MAFIA.SetActive (true);
			} else {
				CARGO_FINISH_UI.SetActive (true);
			}
			BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
			UI_CANVAS.SetActive (false);
			CARGO_FINISH.V_FINISH = 0;
		}

		// Every 4000 frames, marker visibility is synced with the cargo mode. In cargo mode only
		// the sprites are hidden and the BoxCollider stays enabled; OnTriggerStay then ignores the
		// car because CARGO_MODE is not 0.
		if (Time.frameCount %4000 == 0) {
			if (GAME.CARGO_MODE == 0) {
				GetComponent<SpriteRenderer> ().enabled = true;
				GetComponent<BoxCollider> ().enabled = true;
				SPR1.SetActive (true);
				SPR2.SetActive (true);
				SPR3.SetActive (true);
			} else {
				GetComponent<SpriteRenderer> ().enabled = false;
				SPR1.SetActive (false);
				SPR2.SetActive (false);
				SPR3.SetActive (false);
			}
		}
	}

	public void EXIT_FINISH_CARGO() {
		int EXIT = 0;
		if (EXIT == 0) {
			// The count is re-read from PlayerPrefs before the increment, so the stored value is
			// what counts toward the achievement steps below.
			GAME.CARGO_ALL = PlayerPrefs.GetInt ("CARGO_ALL");
			GAME.CARGO_ALL += 1;
			PlayerPrefs.SetInt ("CARGO_ALL",GAME.CARGO_ALL);
			EXIT = 1;
		}
		// Each achievement fires only when the total equals exactly 1, 5, 10, 20, 30 or 50, and
		// only while the user is signed in. A step reached while signed out is not reported again
		// by this method, and the callbacks ignore the result.
		if (GAME.CARGO_ALL == 1) {
			if (UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_1",100.0,(bool success) =>
					{
					});
			}
		}

		if (GAME.CARGO_ALL == 5) {
			if (UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_5",100.0,(bool success) =>
					{
					});
			}
		}

		if (GAME.CARGO_ALL == 10) {
			if (UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_10",100.0,(bool success) =>
					{
					});
			}
		}

		if (GAME.CARGO_ALL == 20) {
			if (UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_20",100.0,(bool success) =>
					{
					});
			}
		}

		if (GAME.CARGO_ALL == 30) {
			if (UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_30",100.0,(bool success) =>
					{
					});
			}
		}

		if (GAME.CARGO_ALL == 50) {
			if (UnityEngine.Social.localUser.authenticated)
			{
				UnityEngine.Social.ReportProgress("ACHIEVEMENT_ID_50",100.0,(bool success) =>
					{
					});
			}
		}


		// The int overload of Random.Range excludes the maximum, so this yields 0–3 and rust grows
		// on one call in four. Starting from 0, five increments reach about 1.0, after which the
		// guard stops it.
		int RUST = Random.Range (0,4);
		if (RUST == 1) {
			if (GAME.RUST_LEVEL < 1) {
				GAME.RUST_LEVEL += 0.2f;
			}
		}
		// Regular deliveries lose 1 respect on one call in three (values 0–2). Mafia deliveries
		// instead gain 2 every time and clear the mafia order state.
		int LOW_RESPECT = Random.Range (0,3);
		if (LOW_RESPECT == 1) {
			if (!CARGO_MODE.MAFIA_CARGO_) {
				GAME.RESPECT -= 1;
				GAME.SHOW_RESPECT = true;
			}
		}
		if (CARGO_MODE.MAFIA_CARGO_) {
			MAFIA_SERVICE_.V_MAFIA = 0;
			GAME.RESPECT += 2;
			GAME.SHOW_RESPECT = true;
		}
		// Resets the shared cargo state for the next order. GENERATE=1 asks CARGO_MANAGER for a
		// fresh list, and SAVE_GAME asks for a save.
		CARGO_MODE.MAFIA_CARGO_ = false;
		CARGO_MANAGER.SELECT_GRUZ = 0;
		CARGO_MANAGER.GENERATE = 1;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		CARGO_FINISH_UI.SetActive (false);
		CARGO_FINISH_UI_MAFIA.SetActive (false);
		ENGINE_RUN.SetActive (true);
		CARGO_MODE.CARGO_BONUS_SPEED = 0;
		CARGO_MODE.CARGO_BONUS_HEIGHT = 0;
		CARGO_MODE.CARGO_BONUS_DANGER = 0;
		CARGO_MODE.CARGO_BONUS_XRUPK = 0;
		GAME.KUZOV_SELECT = 0;
		// Non-premium players get a rewarded video when it can be shown, otherwise an interstitial.
		if (MENU_MANAGER.PREMIUM_VERSION == false) {
			if (AppodealAds.Unity.Api.Appodeal.canShow (AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO)) {
				AppodealAds.Unity.Api.Appodeal.show (AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
			} else {
				AppodealAds.Unity.Api.Appodeal.show (AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
			}
		}
	}

	/// <summary>
	/// Clears every object tagged MAFIA, then teleports the car to the fixed spawn for
	/// CURRENT_PLACE. For example, place 5 puts it at (2870, -17.6, 30) facing -180°. The previous
	/// value of MAFIA_CARGO_ is still in place when SET_DESTANATION runs, because the flag is
	/// cleared only at the end.
	/// </summary>
	public void PICKUP_GRUZ () {
		GameObject[] ZAPRKAVKA = GameObject.FindGameObjectsWithTag ("MAFIA");
		foreach (GameObject Z in ZAPRKAVKA) {
			Destroy (Z);
		}

		if (CURRENT_PLACE == 1) {
			player.transform.transform.position = new Vector3 (1428,29f,648);
			player.transform.eulerAngles = new Vector3 (0,180,0);
		}
		if (CURRENT_PLACE == 2) {
			player.transform.transform.position = new Vector3 (1936,18f,2344);
			player.transform.eulerAngles = new Vector3 (0,-90,0);
		}
		if (CURRENT_PLACE == 3) {
			player.transform.transform.position = new Vector3 (1658,11f,1421);
			player.transform.eulerAngles = new Vector3 (0,90,0);
		}
		if (CURRENT_PLACE == 4) {
			player.transform.transform.position = new Vector3 (779,25.4f,1849);
			player.transform.eulerAngles = new Vector3 (0,-90,0);
		}
		if (CURRENT_PLACE == 5) {
			player.transform.transform.position = new Vector3 (2870,-17.6f,30);
			player.transform.eulerAngles = new Vector3 (0,-180,0);
		}
		if (CURRENT_PLACE == 6) {
			player.transform.transform.position = new Vector3 (820,134f,460);
			player.transform.eulerAngles = new Vector3 (0,-4,0);
		}
		if (CURRENT_PLACE == 9) {
			player.transform.transform.position = new Vector3 (2682,8f,2371);
			player.transform.eulerAngles = new Vector3 (0,-212,0);
		}
		if (CURRENT_PLACE == 10) {
			player.transform.transform.position = new Vector3 (2590,-10.7f,1067);
			player.transform.eulerAngles = new Vector3 (0,95,0);
		}
		SET_DESTANATION ();
		// Removes leftover ITEM objects and zeroes both dirt values so the new cargo starts clean.
		GameObject[] ITEMS = GameObject.FindGameObjectsWithTag ("ITEM");
		foreach (GameObject I in ITEMS) {
			Destroy (I);
		}
		Camera.main.GetComponent<ScreenFader> ().enabled = true;
		GAME.TANKER_DIRT_ALPHA = 0;
		GAME.KUZOV_DIRT_ALPHA = 0;
		AudioSource.PlayClipAtPoint (CARGO_PICKUP_SND,Camera.main.transform.position);
		GARAGE_DOOR.SetActive (true);
		ZAPRKAVKA_UI.SetActive (false);
		// CARGO_MODE=1 keeps OnTriggerStay from offering the base again and makes Update and
		// OnTriggerExit hide the markers.
		GAME.CARGO_MODE = 1;
		CARGO_MODE.PICKUP_GRUZ = 1;
		StartCoroutine (PICKUP_GRUZ_());
		CARGO_MODE.MAFIA_CARGO_ = false;
	}

	/// <summary>
	/// Mafia pickup: it does not teleport and does not clear MAFIA_CARGO_. SET_DESTANATION
	/// therefore takes the origin from GAME.CURRENT_SECTOR.
	/// </summary>
	public void PICKUP_GRUZ_MAFIA_ () {
		SET_DESTANATION ();
		GameObject[] ITEMS = GameObject.FindGameObjectsWithTag ("ITEM");
		foreach (GameObject I in ITEMS) {
			Destroy (I);
		}
		Camera.main.GetComponent<ScreenFader> ().enabled = true;
		GAME.TANKER_DIRT_ALPHA = 0;
		GAME.KUZOV_DIRT_ALPHA = 0;
		AudioSource.PlayClipAtPoint (CARGO_PICKUP_SND,Camera.main.transform.position);
		GARAGE_DOOR.SetActive (true);
		ZAPRKAVKA_UI.SetActive (false);
		GAME.CARGO_MODE = 1;
		MAFIA_SERVICE_.V_MAFIA = 0;
		CARGO_MODE.PICKUP_GRUZ = 1;
		StartCoroutine (PICKUP_GRUZ_MAFIA());
	}

	/// <summary>
	/// Cancel closes the picker without an order. It arms the 10-unit countdown in Update, which
	/// later requests a new cargo list.
	/// </summary>
	public void OTMENA () {
		GENER_TIME_ITEMS = 10;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive (true);
		ZAPRKAVKA_UI.SetActive (false);
	}

	public void STOP_ENGINE () {
		// FIRST_GRUZ gates the first visit. Until it is 1, the first-cargo dialog shows instead,
		// and its ACCEPT stores the flag and opens the same menu.
		if (PlayerPrefs.GetInt ("FIRST_GRUZ") == 1) {
			GAME.BLUR_UI = true;
			UI_STOP_ENGINE.SetActive (false);
			BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
			UI_CANVAS.SetActive (false);
			// Stops the car and sets the handbrake. The pickup coroutines undo this, either
			// through ENGINE_RUN or directly on the controller in the mafia path.
			player.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
			player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 1;
			V_BASE = 1;
			RCC_Camera.CHANGE_CAM = 1;
			// For whole hours the tests split the day into 0–6 night, 7–11 morning, 12–18 day and
			// 19 and later evening. Where a fractional hour matches two tests, the later
			// assignment wins.
			if (GAME.LANGUAGE == "RUSSIAN") {
				if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) {
					WELCOME_TEXT.text = "Доброе утро! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
				}
				if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
					WELCOME_TEXT.text = "Добрый день! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
				}
				if (TOD_Time.GAME_HOUR > 18) {
					WELCOME_TEXT.text = "Добрый вечер! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
				}
				if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
					WELCOME_TEXT.text = "Доброй ночи! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
				}
			} else {
				if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) {
					WELCOME_TEXT.text = "Good morning! The freight forwarder LEADER CARGO welcomes you!";
				}
				if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
					WELCOME_TEXT.text = "Good day! The freight forwarder LEADER CARGO welcomes you!";
				}
				if (TOD_Time.GAME_HOUR > 18) {
					WELCOME_TEXT.text = "Good evening! The freight forwarder LEADER CARGO welcomes you!";
				}
				if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
					WELCOME_TEXT.text = "Good night! The freight forwarder LEADER CARGO welcomes you!";
				}
			}
			for (int a = 0; a < CARGO_CATEGORY_LIST.Length; a++) {
				CARGO_CATEGORY_LIST [a].SetActive (true);
			}
			ZAPRKAVKA_UI.SetActive (true);
			CHANGE_INFOBOX ();
		} else {
			UI_STOP_ENGINE.SetActive (false);
			FIRTS_GRUZ_UI.SetActive (true);
		}
	}

	/// <summary>
	/// Repeats STOP_ENGINE's menu opening after saving FIRST_GRUZ. It does not stop the engine or
	/// set the handbrake on RCC_CarControllerV3.
	/// </summary>
	public void ACCEPT () {
		AudioSource.PlayClipAtPoint (FIRTS_GRUZ_ACCEPT,Camera.main.transform.position);
		FIRTS_GRUZ_UI.SetActive (false);
		PlayerPrefs.SetInt ("FIRST_GRUZ",1);
		PlayerPrefs.Save ();
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive (false);
		BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
		UI_CANVAS.SetActive (false);
		V_BASE = 1;
		RCC_Camera.CHANGE_CAM = 1;
		if (GAME.LANGUAGE == "RUSSIAN") {
			if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) {
				WELCOME_TEXT.text = "Доброе утро! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
			}
			if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
				WELCOME_TEXT.text = "Добрый день! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
			}
			if (TOD_Time.GAME_HOUR > 18) {
				WELCOME_TEXT.text = "Добрый вечер! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
			}
			if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
				WELCOME_TEXT.text = "Доброй ночи! Служба грузоперевозок ЛИДЕР ГРУЗА приветствует вас!";
			}
		} else {
			if (TOD_Time.GAME_HOUR > 6 & TOD_Time.GAME_HOUR < 12) {
				WELCOME_TEXT.text = "Good morning! The freight forwarder LEADER CARGO welcomes you!";
			}
			if (TOD_Time.GAME_HOUR > 11 & TOD_Time.GAME_HOUR < 19) {
				WELCOME_TEXT.text = "Good day! The freight forwarder LEADER CARGO welcomes you!";
			}
			if (TOD_Time.GAME_HOUR > 18) {
				WELCOME_TEXT.text = "Good evening! The freight forwarder LEADER CARGO welcomes you!";
			}
			if (TOD_Time.GAME_HOUR >= 0 & TOD_Time.GAME_HOUR < 7) {
				WELCOME_TEXT.text = "Good night! The freight forwarder LEADER CARGO welcomes you!";
			}
		}
		for (int a = 0; a < CARGO_CATEGORY_LIST.Length; a++) {
			CARGO_CATEGORY_LIST [a].SetActive (true);
		}
		ZAPRKAVKA_UI.SetActive (true);
		CHANGE_INFOBOX ();
	}

	void OnTriggerStay (Collider car) {
		// Reacts only to the player while not in cargo mode, with no blurred UI, and once the
		// ZADANIE_1 pref is 1. The tag test is a string compare that runs on every physics step
		// inside the zone.
		if (car.gameObject.tag == "Player"  & GAME.CARGO_MODE == 0 & GAME.BLUR_UI == false & PlayerPrefs.GetInt ("ZADANIE_1") == 1) {
			// The markers turn green when no police chase is active and red otherwise. In red the
			// button can still appear, because the speed test below ignores the chase.
			if (DPS_PATRUL.CHASE == false & GAME.CARGO_MODE == 0) {
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color (0, 1, 0, 0.6f);
			} else {
				SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 0, 0, 0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 0, 0, 0.6f);
				gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 0, 0, 0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1, 0, 0, 0.6f);
			}
			// The car must be nearly still (speed below 1), with the picker closed and no menu
			// open from this base. CUR_PLACE is published here, so PICKUP_GRUZ later uses the last
			// base the car stopped in.
			if (player.GetComponent<RCC_CarControllerV3> ().speed < 1 & ZAPRKAVKA_UI.activeInHierarchy == false & V_BASE == 0) {
				RCC_Camera.CHANGE_CAM = 1;
				if (FIRTS_GRUZ_UI.activeInHierarchy == false && MISSION_MANAGER.IN_MISSION == false) {
					UI_STOP_ENGINE.SetActive (true);
				}
				CURRENT_PLACE = CUR_PLACE;
			} else {
				UI_STOP_ENGINE.SetActive (false);
			}
		}
	}

	void OnTriggerExit (Collider car) {
		if (car.gameObject.tag == "Player") {
			// Leaving during cargo mode hides the markers right away instead of waiting for the
			// 4000-frame sync in Update.
			if (GAME.CARGO_MODE == 1) {
				GetComponent<SpriteRenderer> ().enabled = false;
				SPR1.SetActive (false);
				SPR2.SetActive (false);
				SPR3.SetActive (false);
			}
			// Clearing V_BASE lets OnTriggerStay offer the engine-stop button again on the next
			// visit.
			V_BASE = 0;
			SPR1.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			SPR2.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			SPR3.gameObject.GetComponent<SpriteRenderer> ().color = new Color (255, 255, 255, 0.9f);
			UI_STOP_ENGINE.SetActive (false);
		}
	}

	/// <summary>
	/// Writes the origin name for the current order into CARGO_MODE.GRUZ_OTKUDA. It first uses
	/// CURRENT_PLACE, then for mafia cargo overrides it from GAME.CURRENT_SECTOR. Unmatched values
	/// keep the previous string.
	/// </summary>
	public void SET_DESTANATION() {
		if (GAME.LANGUAGE == "RUSSIAN") {
			if (CURRENT_PLACE == 1) {
				CARGO_MODE.GRUZ_OTKUDA = "с.Нижнегорское";
			}
			if (CURRENT_PLACE == 2) {
				CARGO_MODE.GRUZ_OTKUDA = "г. Южный";
			}
			if (CURRENT_PLACE == 3) {
				CARGO_MODE.GRUZ_OTKUDA = "г. Озерск";
			}
			if (CURRENT_PLACE == 4) {
				CARGO_MODE.GRUZ_OTKUDA = "Месторождение Северное";
			}
			if (CURRENT_PLACE == 5) {
				CARGO_MODE.GRUZ_OTKUDA = "Морской порт";
			}
			if (CURRENT_PLACE == 6) {
				CARGO_MODE.GRUZ_OTKUDA = "Медвежья гора";
			}
			if (CURRENT_PLACE == 9) {
				CARGO_MODE.GRUZ_OTKUDA = "Карьер \"Дружба\"";
			}
			if (CURRENT_PLACE == 10) {
				CARGO_MODE.GRUZ_OTKUDA = "с. Каменное";
			}
		

			//MAFIA
			if (CARGO_MODE.MAFIA_CARGO_) {
				if (GAME.CURRENT_SECTOR == 3) {
					CARGO_MODE.GRUZ_OTKUDA = "с.Нижнегорское";
				}
				if (GAME.CURRENT_SECTOR == 7) {
					CARGO_MODE.GRUZ_OTKUDA = "г. Южный";
				}
				if (GAME.CURRENT_SECTOR == 6) {
					CARGO_MODE.GRUZ_OTKUDA = "г. Озерск";
				}
				if (GAME.CURRENT_SECTOR == 4) {
					CARGO_MODE.GRUZ_OTKUDA = "Месторождение Северное";
				}
				if (GAME.CURRENT_SECTOR == 2) {
					CARGO_MODE.GRUZ_OTKUDA = "Морской порт";
				}
				if (GAME.CURRENT_SECTOR == 1) {
					CARGO_MODE.GRUZ_OTKUDA = "Медвежья гора";
				}
				if (GAME.CURRENT_SECTOR == 5) {
					CARGO_MODE.GRUZ_OTKUDA = "Карьер \"Дружба\"";
				}
				if (GAME.CURRENT_SECTOR == 9) {
					CARGO_MODE.GRUZ_OTKUDA = "с. Каменное";
				}
			}


		} else {

			if (CURRENT_PLACE == 1) {
				CARGO_MODE.GRUZ_OTKUDA = "v. Nizhnegorskoye";
			}
			if (CURRENT_PLACE == 2) {
				CARGO_MODE.GRUZ_OTKUDA = "South city";
			}
			if (CURRENT_PLACE == 3) {
				CARGO_MODE.GRUZ_OTKUDA = "Ozersk city";
			}
			if (CURRENT_PLACE == 4) {
				CARGO_MODE.GRUZ_OTKUDA = "North oilfield";
			}
			if (CURRENT_PLACE == 5) {
				CARGO_MODE.GRUZ_OTKUDA = "Sea port";
			}
			if (CURRENT_PLACE == 6) {
				CARGO_MODE.GRUZ_OTKUDA = "Bear mountain";
			}
			if (CURRENT_PLACE == 9) {
				CARGO_MODE.GRUZ_OTKUDA = "Career";
			}
			if (CURRENT_PLACE == 10) {
				CARGO_MODE.GRUZ_OTKUDA = "v. Stone";
			}

			//MAFIA
			if (CARGO_MODE.MAFIA_CARGO_) {
				if (GAME.CURRENT_SECTOR == 3) {
					CARGO_MODE.GRUZ_OTKUDA = "v. Nizhnegorskoye";
				}
				if (GAME.CURRENT_SECTOR == 7) {
					CARGO_MODE.GRUZ_OTKUDA = "South city";
				}
				if (GAME.CURRENT_SECTOR == 6) {
					CARGO_MODE.GRUZ_OTKUDA = "Ozersk city";
				}
				if (GAME.CURRENT_SECTOR == 4) {
					CARGO_MODE.GRUZ_OTKUDA = "North oilfield";
				}
				if (GAME.CURRENT_SECTOR == 2) {
					CARGO_MODE.GRUZ_OTKUDA = "Sea port";
				}
				if (GAME.CURRENT_SECTOR == 1) {
					CARGO_MODE.GRUZ_OTKUDA = "Bear mountain";
				}
				if (GAME.CURRENT_SECTOR == 5) {
					CARGO_MODE.GRUZ_OTKUDA = "Career";
				}
				if (GAME.CURRENT_SECTOR == 9) {
					CARGO_MODE.GRUZ_OTKUDA = "v. Stone";
				}
			}

		}
	}
}
