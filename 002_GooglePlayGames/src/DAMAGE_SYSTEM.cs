using UnityEngine;

/// <summary>
/// Truck damage. Each part's level runs from 1 (whole) to 0; CAR_LEVEL is the whole truck.
/// </summary>
public class DAMAGE_SYSTEM : MonoBehaviour {

	public static float CAR_LEVEL = 1f;
	public static float ENGINE_LEVEL = 1f, GEAR_LEVEL = 1f, BRAKE_LEVEL = 1f, LIGHTS_LEVEL = 1f, DVORN_LEVEL = 1f, RUL_LEVEL = 1f, KUZOV_LEVEL = 1f;
	public static int CC_SPEED = 60;
	public static int TURNTRUCK;
	public static bool CRASH_;
}
