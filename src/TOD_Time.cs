using UnityEngine;

/// <summary>
/// The game's clock, on the sky. GAME_HOUR starts at the saved "CURRENT_TIME" and moves on with game
/// time; SET_HOUR = 1 (the motel, while the driver sleeps) moves it on by an hour. At the turn of a
/// day the house rent and the company report come due.
/// </summary>
public class TOD_Time : MonoBehaviour {

	public static int GAME_HOUR;
	public static int SET_HOUR;
	/// <summary>
	/// Game seconds that one hour lasts.
	/// </summary>
	public float HOUR_LENGTH = 60f;
	private float HOUR_TIMER;

	void Awake () {
		GAME_HOUR = PlayerPrefs.GetInt ("CURRENT_TIME");
		SET_HOUR = 0;
	}

	void Update () {
		HOUR_TIMER += Time.deltaTime;
		if (HOUR_TIMER >= HOUR_LENGTH) {
			HOUR_TIMER = 0;
			NEXT_HOUR ();
		}
		if (SET_HOUR == 1) {
			SET_HOUR = 0;
			NEXT_HOUR ();
		}
	}

	void NEXT_HOUR () {
		GAME_HOUR++;
		if (GAME_HOUR > 23) {
			GAME_HOUR = 0;
			HOUSE_SERVICE.NEW_DAY = true;
			COMPANY_SERVICE.NEW_DAY = true;
		}
	}
}
