using UnityEngine;

/// <summary>
/// Cargo offers. GENERATE = 1 asks for new offers; SELECT_GRUZ is the chosen offer.
/// </summary>
public class CARGO_MANAGER : MonoBehaviour {

	public static int GENERATE;
	public static int SELECT_GRUZ;
}
