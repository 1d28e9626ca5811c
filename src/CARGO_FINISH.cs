using UnityEngine;

/// <summary>
/// The delivery marker (BASE_POS of CARGO_MODE's FINISH and FINISH_MAFIA). When the truck stops in
/// it, the trip ends: the cargo is unloaded, the markers go, and V_FINISH = 1 has BASE_SERVICE open
/// the result.
/// </summary>
public class CARGO_FINISH : MonoBehaviour {

	public static int V_FINISH;

	void OnTriggerStay (Collider car) {
		if (car.gameObject.tag == "Player" & GAME.CARGO_MODE == 1 & GAME.PLAYER.GetComponent<RCC_CarControllerV3> ().speed < 1) {
			GAME.PLAYER.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
			GAME.PLAYER.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 1;
			GAME.CARGO_MODE = 0;
			CARGO_MODE.PICKUP_GRUZ = -1;
			V_FINISH = 1;
			GameObject[] FINISHES = GameObject.FindGameObjectsWithTag ("FINISH_CARGO");
			foreach (GameObject F in FINISHES)
				Destroy (F);
		}
	}
}
