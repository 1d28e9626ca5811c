using UnityEngine;

/// <summary>
/// Deep water zone: IN_WATER1 is true while the truck is in it.
/// </summary>
public class WATER_CONTROL1 : MonoBehaviour {

	public static bool IN_WATER1;
}
