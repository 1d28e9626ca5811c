using UnityEngine;

/// <summary>
/// Paint shop of the repair shop. COST_ is the price of the paint tile chosen last.
/// </summary>
public class CTO_COLORS : MonoBehaviour {

	public static int COST_;
}
