using UnityEngine;

/// <summary>
/// Cargo finish marker. V_FINISH is 1 while a delivery waits to be paid at the base.
/// </summary>
public class CARGO_FINISH : MonoBehaviour {

	public static int V_FINISH;
}
