using UnityEngine;

/// <summary>
/// Passenger service. PASSENGER_STATUS is the comfort of the passenger on board, from 1 down to 0.
/// </summary>
public class PASSENGER_SERVICE : MonoBehaviour {

	public static int MAN_ID;
	public static bool PASSENGER_PICKUP;
	public static float PASSENGER_STATUS;
	public static bool PASSENGER_DAMAGED;
	public static int PASSENGER_CANCEL;
	public static int V_PASSENGER;
}
