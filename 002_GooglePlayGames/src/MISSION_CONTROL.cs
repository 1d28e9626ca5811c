using UnityEngine;

/// <summary>
/// Mission step state: COMPLETE_EP is 1 once the current step is done.
/// </summary>
public class MISSION_CONTROL : MonoBehaviour {

	public static int COMPLETE_EP;
	public static int DESTROYED_CARS;
	public static int PHOTO_CEHCKPOINTS;
}
