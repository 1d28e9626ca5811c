using UnityEngine;

/// <summary>
/// Barrier state: CHECK_BARREIR sets visible while the barrier is in view.
/// </summary>
public class BARRIER_CONTROL : MonoBehaviour {

	public static bool visible;
}
