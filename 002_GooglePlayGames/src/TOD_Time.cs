using UnityEngine;

/// <summary>
/// The game's clock: GAME_HOUR is the hour of the day; SET_HOUR = 1 asks to move the sky to it.
/// </summary>
public class TOD_Time : MonoBehaviour {

	public static int GAME_HOUR;
	public static int SET_HOUR;
}
