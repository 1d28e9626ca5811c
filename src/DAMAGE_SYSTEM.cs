using UnityEngine;

/// <summary>
/// Truck damage, on the truck. Each part's level runs from 1 (whole) to 0, loaded from what GAME
/// saves; CAR_LEVEL is the state of the whole truck, the mean of its parts. A crash or a police
/// shot (CRASH_) takes CRASH_DAMAGE off the body; TURNTRUCK is 2 while the truck lies turned over.
/// </summary>
public class DAMAGE_SYSTEM : MonoBehaviour {

	public static float CAR_LEVEL;
	public static float ENGINE_LEVEL, GEAR_LEVEL, BRAKE_LEVEL, LIGHTS_LEVEL, DVORN_LEVEL, RUL_LEVEL, KUZOV_LEVEL;
	public static int CC_SPEED;
	public static int TURNTRUCK;
	public static bool CRASH_;
	public float CRASH_DAMAGE = 0.05f;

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
		// Turned over: the truck's up axis points below the horizontal.
		if (transform.up.y < 0) {
			TURNTRUCK = 2;
		} else {
			TURNTRUCK = 0;
		}
		if (CRASH_) {
			KUZOV_LEVEL -= CRASH_DAMAGE;
			if (KUZOV_LEVEL < 0) {
				KUZOV_LEVEL = 0;
			}
			CRASH_ = false;
		}
		CAR_LEVEL = (ENGINE_LEVEL + GEAR_LEVEL + BRAKE_LEVEL + LIGHTS_LEVEL + DVORN_LEVEL + RUL_LEVEL + KUZOV_LEVEL) / 7f;
	}

	/// <summary>
	/// A crash: a solid object hit faster than 35 counts one accident and damages the cargo. A police
	/// post in view fines it 2500 to 3499, as long as no fine screen is pending; during a chase the
	/// same range is added to the chase penalty.
	/// </summary>
	void OnCollisionEnter (Collision hit) {
		if (hit.collider.isTrigger == false & RCC_CarControllerV3.CAR_SPEED > 35) {
			GAME.DTP_ALL++;
			CRASH_ = true;
			if (GAME.CARGO_MODE == 1) {
				CARGO_CONTROL.DAMAGED = true;
			}
			if (DPS_PATRUL.IN_VIEW_ZONE == true & DPS_PATRUL.SHOW_SHTRAF_UI == false) {
				SHTRAF.DTP_ += Random.Range (2500, 3500);
				DPS_PATRUL.SHOW_SHTRAF_UI = true;
			}
			if (DPS_PATRUL.CHASE == true) {
				DPS_FALIED.DTP_ += Random.Range (2500, 3500);
			}
		}
	}
}
