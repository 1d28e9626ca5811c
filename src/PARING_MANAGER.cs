using UnityEngine;

/// <summary>
/// The parking level's controller. The menu (PARKING_LEVELS) sets the level's statics before the
/// scene loads. The run is timed from the start until PARKING_FINISH raises FINISH; then the medal
/// is saved as RACING_MANAGMENT saves a place, and the menu comes back.
/// </summary>
public class PARING_MANAGER : MonoBehaviour {

	public static int ID;
	public static float SKY_TIME;
	public static string SKY_WEATHER;
	public static bool NEED_TRAILER;
	public static int GOLD_TIME, SILVER_TIME, BRONZE_TIME;
	public static bool FINISH;
	public GameObject SKY;
	private float TIMER;

	void Start () {
		FINISH = false;
		TIMER = 0;
		SET_SKY (SKY, SKY_TIME, SKY_WEATHER);
	}

	void Update () {
		if (!FINISH) {
			TIMER += Time.deltaTime;
		} else {
			SAVE_MEDAL ("PARKING", ID, TIMER, GOLD_TIME, SILVER_TIME, BRONZE_TIME);
			FINISH = false;
			Application.LoadLevel (0);
		}
	}

	/// <summary>
	/// The hour and weather of a level: "CLEAR", "CLOUD" or "RAIN".
	/// </summary>
	public static void SET_SKY (GameObject sky, float hour, string weather) {
		TOD_Time.GAME_HOUR = (int)hour;
		WEATHER_CONTROL.WEATHER_STATUS = weather == "RAIN" ? "RAIN" : "CLEAR";
		sky.GetComponent<TOD_Weather> ().Weather = weather == "RAIN" ? TOD_WeatherType.Storm : TOD_WeatherType.Clear;
		sky.GetComponent<TOD_Weather> ().Clouds = weather == "CLOUD" ? TOD_CloudType.Overcast : TOD_CloudType.Few;
	}

	/// <summary>
	/// Gold (1), silver (2) or bronze (3) by the level's times in seconds; a medal opens the next
	/// level, and the stored medal only ever improves (4 is none).
	/// </summary>
	public static void SAVE_MEDAL (string mode, int id, float time, int gold, int silver, int bronze) {
		int medal = time <= gold ? 1 : time <= silver ? 2 : time <= bronze ? 3 : 4;
		if (medal < 4) {
			PlayerPrefs.SetInt (mode + (id + 1), 1);
			if (medal < PlayerPrefs.GetInt (mode + "_MEDAL" + id))
				PlayerPrefs.SetInt (mode + "_MEDAL" + id, medal);
		}
		PlayerPrefs.Save ();
	}
}
