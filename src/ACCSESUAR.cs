using UnityEngine;

/// <summary>
/// Accessory shop state. SKIN_ raises chk when an item tile is selected.
/// </summary>
public class ACCSESUAR : MonoBehaviour {

	public static int chk;
}
