using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The passenger panel and its prompt (Canvas/EVENTS/PASSENGER_SERVICE, ENGINE_STOP_PASSENGER), as
/// MAFIA_SERVICE_ is for the mafia. PASSENGER_STATUS is the comfort of the passenger on board, from
/// 1 down to 0; at the drop-off (PASSENGER_FINISH) the fare is set and the complete panel opens.
/// </summary>
public class PASSENGER_SERVICE : MonoBehaviour {

	public static int MAN_ID;
	public static bool PASSENGER_PICKUP;
	public static float PASSENGER_STATUS;
	public static bool PASSENGER_DAMAGED;
	public static int PASSENGER_CANCEL;
	public static int V_PASSENGER;
	public GameObject PASSENGER_UI;
	public GameObject UI_STOP_ENGINE;
	public GameObject COMPLETE_UI;
	public GameObject UI_CANVAS;
	public Image BRAKE_BUTTON;
	public GameObject ENGINE_RUN;
	public GameObject player;
	private Vector3 PICKUP_POS;

	public void STOP_ENGINE () {
		PASSENGER_UI.SetActive (true);
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive (false);
		BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
		UI_CANVAS.SetActive (false);
		player.GetComponent<RCC_CarControllerV3> ().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 1;
		V_PASSENGER = 1;
		RCC_Camera.CHANGE_CAM = 1;
	}

	/// <summary>
	/// Takes the passenger on, with full comfort.
	/// </summary>
	public void PICKUP () {
		PASSENGER_PICKUP = true;
		PASSENGER_STATUS = 1;
		PASSENGER_DAMAGED = false;
		PICKUP_POS = player.transform.position;
		PASSENGER_UI.SetActive (false);
		V_PASSENGER = 0;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive (true);
	}

	/// <summary>
	/// Refuses the passenger, who leaves.
	/// </summary>
	public void OTMENA () {
		PASSENGER_CANCEL = 1;
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0;
		PASSENGER_UI.SetActive (false);
		V_PASSENGER = 0;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive (true);
	}

	public void CLOSE_COMPLETE () {
		COMPLETE_UI.SetActive (false);
		player.GetComponent<RCC_CarControllerV3> ().handbrakeInput = 0;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive (true);
	}

	/// <summary>
	/// At the drop-off the fare grows with the distance driven and the comfort kept.
	/// </summary>
	void Update () {
		if (PASSENGER_FINISH.V_FINISH_PASSENGER & PASSENGER_PICKUP) {
			PASSENGER_COMPLETE.MONEY = 100 + (int)(Vector3.Distance (PICKUP_POS, player.transform.position) * PASSENGER_STATUS);
			PASSENGER_PICKUP = false;
			PASSENGER_FINISH.V_FINISH_PASSENGER = false;
			GAME.BLUR_UI = true;
			BRAKE_BUTTON.GetComponent<Image> ().enabled = false;
			UI_CANVAS.SetActive (false);
			COMPLETE_UI.SetActive (true);
		}
	}
}
