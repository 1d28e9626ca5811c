using UnityEngine;

/// <summary>
/// Truck damage, on the truck. Each part's level runs from 1 (whole) to 0, loaded from what GAME
/// saves; CAR_LEVEL is the state of the whole truck, the mean of its parts.
/// </summary>
public class DAMAGE_SYSTEM : MonoBehaviour {

	public static float CAR_LEVEL;
	public static float ENGINE_LEVEL, GEAR_LEVEL, BRAKE_LEVEL, LIGHTS_LEVEL, DVORN_LEVEL, RUL_LEVEL, KUZOV_LEVEL;
	public static int CC_SPEED;
	public static int TURNTRUCK;
	public static bool CRASH_;

	void Awake () {
		ENGINE_LEVEL = PlayerPrefs.GetFloat ("ENGINE_LEVEL_");
		GEAR_LEVEL = PlayerPrefs.GetFloat ("GEAR_LEVEL_");
		BRAKE_LEVEL = PlayerPrefs.GetFloat ("BRAKE_LEVEL_");
		LIGHTS_LEVEL = PlayerPrefs.GetFloat ("LIGHTS_LEVEL_");
		DVORN_LEVEL = PlayerPrefs.GetFloat ("DVORN_LEVEL_");
		RUL_LEVEL = PlayerPrefs.GetFloat ("RUL_LEVEL_");
		KUZOV_LEVEL = PlayerPrefs.GetFloat ("KUZOV_LEVEL_");
		Update ();
	}

	void Update () {
		CAR_LEVEL = (ENGINE_LEVEL + GEAR_LEVEL + BRAKE_LEVEL + LIGHTS_LEVEL + DVORN_LEVEL + RUL_LEVEL + KUZOV_LEVEL) / 7f;
	}
}
