using UnityEngine;

/// <summary>
/// Weather: WEATHER_STATUS is "CLEAR" or "RAIN"; WATER_LEVEL_ follows the water the truck is in.
/// </summary>
public class WEATHER_CONTROL : MonoBehaviour {

	public static string WEATHER_STATUS = "CLEAR";
	public static int WATER_LEVEL_;
	public static int IN_OFFROAD;
	public static bool CHANGE_TYPE_RUST;
}
