using UnityEngine;

/// <summary>
/// Radio event zone: EVENT_INZONE is true while a road event is near.
/// </summary>
public class RACIA_ : MonoBehaviour {

	public static bool EVENT_INZONE;
}
