using UnityEngine;

/// <summary>
/// Parking level controller. The menu (PARKING_LEVELS) sets the level's statics before the scene loads.
/// </summary>
public class PARING_MANAGER : MonoBehaviour {

	public static int ID;
	public static float SKY_TIME;
	public static string SKY_WEATHER;
	public static bool NEED_TRAILER;
	public static int GOLD_TIME, SILVER_TIME, BRONZE_TIME;
	public static bool FINISH;
}
