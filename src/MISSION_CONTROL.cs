using UnityEngine;

/// <summary>
/// A story mission's own part, on its mission object (MISSION_MANAGER.ZADANIE_OBJ). The mission's
/// pieces raise COMPLETE_EP, or count DESTROYED_CARS and PHOTO_CEHCKPOINTS up to what the mission
/// asks; then the mission is saved as done and its bonus handed to MISSION_MANAGER.
/// </summary>
public class MISSION_CONTROL : MonoBehaviour {

	public static int COMPLETE_EP;
	public static int DESTROYED_CARS;
	public static int PHOTO_CEHCKPOINTS;
	public int BONUS_MONEY;
	public float BONUS_XP;
	public int NEED_DESTROYED_CARS;
	public int NEED_PHOTO_CEHCKPOINTS;

	void OnEnable () {
		COMPLETE_EP = 0;
		DESTROYED_CARS = 0;
		PHOTO_CEHCKPOINTS = 0;
	}

	void Update () {
		if (NEED_DESTROYED_CARS > 0 & DESTROYED_CARS >= NEED_DESTROYED_CARS)
			COMPLETE_EP = 1;
		if (NEED_PHOTO_CEHCKPOINTS > 0 & PHOTO_CEHCKPOINTS >= NEED_PHOTO_CEHCKPOINTS)
			COMPLETE_EP = 1;
		if (COMPLETE_EP == 1 & !MISSION_MANAGER.COMPLETE) {
			PlayerPrefs.SetInt ("ZADANIE_" + MISSION_MANAGER.CURRENT_ZADANIE, 1);
			MISSION_MANAGER.BONUS_MONEY = BONUS_MONEY;
			MISSION_MANAGER.BONUS_XP = BONUS_XP;
			MISSION_MANAGER.COMPLETE = true;
		}
	}
}
