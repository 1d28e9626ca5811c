using UnityEngine;

/// <summary>
/// Traffic level controller. The menu (TRAFFIC_LEVELS) sets the level's statics before the scene loads.
/// </summary>
public class TRAFFIC_MANAGMENT : MonoBehaviour {

	public static int ID;
	public static float SKY_TIME;
	public static string SKY_WEATHER;
	public static int AMOUNT;
	public static string TARGET;
	public static float TIME;
	public static float BENZIN = 1f;
	public static bool ADD_TIME, ADD_BENZ;
	public static bool BENZPOINT, BENZ_NEAR, TUNELPOINT;
	public static bool TRAFFIC_CREATE;
	public static float SMECH_ROAD;
	public static int COLLECT_CHECKPOINTS;
	public static int OBGON;
}
