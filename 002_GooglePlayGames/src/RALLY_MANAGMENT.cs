using UnityEngine;

/// <summary>
/// Rally level controller. The menu (RALLY_LEVELS) sets the level's statics before the scene loads.
/// </summary>
public class RALLY_MANAGMENT : MonoBehaviour {

	public static int ID;
	public static string SKY_WEATHER;
	public static int GOLD_TIME, SILVER_TIME, BRONZE_TIME;
}
