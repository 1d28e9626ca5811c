using UnityEngine;

/// <summary>
/// The traffic level's controller. The menu (TRAFFIC_LEVELS) sets the level's statics before the
/// scene loads. A run starts with a full tank and 60 s on the clock; both drain while the road
/// pieces (NEW_ROAD, TRAFFIC_CHECKPOINT, TRAFFIC_CHECKPOINT1, TRAFFIC_LEFTRIGHT) add to them and count.
/// Reaching AMOUNT of the TARGET ("CHECKPOINTS" or "OBGON", overtakes) passes the level; running
/// out of time or fuel fails it. Either way the menu comes back.
/// </summary>
public class TRAFFIC_MANAGMENT : MonoBehaviour {

	public static int ID;
	public static float SKY_TIME;
	public static string SKY_WEATHER;
	public static int AMOUNT;
	public static string TARGET;
	public static float TIME;
	public static float BENZIN;
	public static bool ADD_TIME, ADD_BENZ;
	public static bool BENZPOINT, BENZ_NEAR, TUNELPOINT;
	public static bool TRAFFIC_CREATE;
	public static float SMECH_ROAD;
	public static int COLLECT_CHECKPOINTS;
	public static int OBGON;
	/// <summary>
	/// The first piece of the road: new pieces follow its line (SMECH_ROAD).
	/// </summary>
	public GameObject ROAD;
	public GameObject SKY;
	public GameObject ADD_TIME_UI, ADD_BENZ_UI;
	/// <summary>
	/// Game seconds that a full tank lasts.
	/// </summary>
	public float TANK = 90f;

	void Start () {
		TIME = 60;
		BENZIN = 1;
		ADD_TIME = false;
		ADD_BENZ = false;
		BENZPOINT = false;
		BENZ_NEAR = false;
		TUNELPOINT = false;
		TRAFFIC_CREATE = false;
		COLLECT_CHECKPOINTS = 0;
		OBGON = 0;
		SMECH_ROAD = ROAD.transform.position.z;
		PARING_MANAGER.SET_SKY (SKY, SKY_TIME, SKY_WEATHER);
	}

	void Update () {
		TIME -= Time.deltaTime;
		BENZIN -= Time.deltaTime / TANK;
		if (ADD_TIME) {
			ADD_TIME_UI.SetActive (true);
			ADD_TIME = false;
		}
		if (ADD_BENZ) {
			ADD_BENZ_UI.SetActive (true);
			ADD_BENZ = false;
		}
		if ((TARGET == "OBGON" ? OBGON : COLLECT_CHECKPOINTS) >= AMOUNT) {
			PlayerPrefs.SetInt ("TRAFFIC" + ID, 2);
			if (PlayerPrefs.GetInt ("TRAFFIC" + (ID + 1)) == 0)
				PlayerPrefs.SetInt ("TRAFFIC" + (ID + 1), 1);
			PlayerPrefs.Save ();
			Application.LoadLevel (0);
			enabled = false;
		} else if (TIME <= 0 | BENZIN <= 0) {
			Application.LoadLevel (0);
			enabled = false;
		}
	}
}
