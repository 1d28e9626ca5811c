/*
 * Runs one checkpoint race against the cars in AI_ZIL. Enabling resets the shared static counters,
 * places the player, freezes the AI and removes objects tagged "DPS_". Update then plays a
 * four-second 3-2-1 countdown and releases the AI. Other scripts raise the static flags
 * UPD_POSIITONS and in_checkpoint after changing the checkpoint counters, and Update consumes each
 * flag once to redraw place, count and progress bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class RACING_COMTROL : MonoBehaviour {

	/// <summary>
	/// Each entry needs an RCC_AICarController_RACING component, but place is computed from only
	/// two AI counters.
	/// </summary>
	public GameObject[] AI_ZIL;

	GameObject PLAYER;

	public static bool RACE_NOW;

	public float x;
	public float y;
	public float z;
	public float angle;

	public static bool UPD_POSIITONS;
	public static bool start_race;
	public static bool in_checkpoint;
	public static bool in_finish;
	public static int checkpoint;
	public static int need_checkpoint;
	public static int checkpoint_AI1;
	public static int checkpoint_AI2;

	GameObject RACIA;

	GameObject CHECKPOINT_EFFECT;

	GameObject start_ui;
	GameObject _3;
	GameObject _2;
	GameObject _1;

	float start_timer;

	public AudioClip START_SND_;

	public AudioClip START_SND_2;

	void OnEnable () {
		// GameObject.Find returns only active objects, so every path below must be active at
		// enable time or the calls on the result throw.
		PLAYER = GAME.PLAYER;
		RACIA = GameObject.Find ("Canvas/UI_BUTTONS/RACIA");
		CHECKPOINT_EFFECT = GameObject.Find ("MainCamera/Pivot/RCCMainCamera/CHECKPOINT_EFFECT");
		start_ui = GameObject.Find ("Canvas/EVENTS/RACING_");
		_3 = GameObject.Find ("Canvas/EVENTS/RACING_/3");
		_2 = GameObject.Find ("Canvas/EVENTS/RACING_/2");
		_1 = GameObject.Find ("Canvas/EVENTS/RACING_/1");
		CHECKPOINT_UI = GameObject.Find ("Canvas/UI/RACING_POSITION");
		CHECKPOINT_TEXT = GameObject.Find ("Canvas/UI/RACING_POSITION/Text (1)");
		CHECKPOINT_MESTO = GameObject.Find ("Canvas/UI/RACING_POSITION/Text (2)");
		POLOSA = GameObject.Find ("Canvas/UI/RACING_POSITION/BENZ_POLOSA (1)");

		// The race ends when checkpoint reaches this copy of CHECKPOINT_ALL.
		need_checkpoint = CHECKPOINT_ALL;
		checkpoint = 0;
		CHECKPOINT_TEXT.GetComponent<Text>().text = "Чекпоинт "+checkpoint+" / "+CHECKPOINT_ALL;
		mesto_current = 0;
		POLOSA.GetComponent<Image>().fillAmount = 0;
		checkpoint_AI1 = 0;
		checkpoint_AI2 = 0;
		in_checkpoint = false;
		in_finish = false;
		start_race = true;

		PLAYER.transform.rotation = Quaternion.Euler(0,angle,0);
		PLAYER.transform.position = new Vector3(x,y,z);
		
		// The AI stay disabled until the countdown ends in Update.
		for (int i=0; i<AI_ZIL.Length; i++) {
			AI_ZIL[i].GetComponent<RCC_AICarController_RACING>().enabled = false;
		}
		start_ui.SetActive (true);
		_3.SetActive (false);
		_2.SetActive (false);
		_1.SetActive (false);

		GameObject[] DPS = GameObject.FindGameObjectsWithTag ("DPS_");
		foreach (GameObject OBJ in DPS)
		{
			Destroy(OBJ);
		}
			

		RACE_NOW = true;
	}

	GameObject CHECKPOINT_UI;
	GameObject CHECKPOINT_TEXT;
	GameObject CHECKPOINT_MESTO;
	GameObject POLOSA;

	public int CHECKPOINT_ALL;
	public static int mesto_current;

	void Update () {

		// Digits light at 1, 2 and 3 seconds, and each activeInHierarchy test plays its sound
		// once. At 4 seconds the race starts and the timer jumps to -999, far below every
		// threshold.
		if (start_timer < 5) {
			start_timer += Time.deltaTime;
			if (start_timer >1 & !_3.activeInHierarchy) {
				_3.SetActive (true);
				_2.SetActive (false);
				_1.SetActive (false);
				AudioSource.PlayClipAtPoint(START_SND_,Camera.main.transform.position);
			}
			if (start_timer >2 & !_2.activeInHierarchy) {
				_3.SetActive (true);
				_2.SetActive (true);
				_1.SetActive (false);
				AudioSource.PlayClipAtPoint(START_SND_,Camera.main.transform.position);
			}
			if (start_timer >3 & !_1.activeInHierarchy) {
				_3.SetActive (true);
				_2.SetActive (true);
				_1.SetActive (true);
				AudioSource.PlayClipAtPoint(START_SND_2,Camera.main.transform.position);
			}
			if (start_timer > 4) {
				start_race = false;
				start_ui.SetActive (false);
				start_timer = -999;
				for (int i=0; i<AI_ZIL.Length; i++) {
					AI_ZIL[i].GetComponent<RCC_AICarController_RACING>().enabled = true;
				}
				CHECKPOINT_UI.SetActive (true);
			}
		}
		// Later tests override earlier ones. Player 4 against AI 5 and 3 gives place 2, and
		// against 5 and 6 gives place 3. Against 4 and 3 no test matches, so the previous place
		// stays.
		if (UPD_POSIITONS) {
			if (checkpoint > checkpoint_AI1
			    & checkpoint > checkpoint_AI2) {
				mesto_current = 1;
			}
			if (checkpoint < checkpoint_AI1 ||
			    checkpoint < checkpoint_AI2) {
				mesto_current = 2;
			}
			if (checkpoint < checkpoint_AI1
			    & checkpoint < checkpoint_AI2) {
				mesto_current = 3;
			}
			CHECKPOINT_TEXT.GetComponent<Text>().text = "Чекпоинт "+checkpoint+" / "+CHECKPOINT_ALL;
			CHECKPOINT_MESTO.GetComponent<Text>().text = "Место "+mesto_current+" / 3";
			UPD_POSIITONS = false;

			// Reaching need_checkpoint flags mission completion and sets in_finish.
			if (checkpoint == need_checkpoint) {
				MISSION_CONTROL.COMPLETE_EP = 1;
				in_finish = true;
			}
		}
		if (in_checkpoint) {
			// The float cast avoids integer division. For example, 3 of 10 checkpoints gives 0.3.
			POLOSA.GetComponent<Image>().fillAmount = (float)checkpoint/CHECKPOINT_ALL;
			CHECKPOINT_EFFECT.SetActive (true);
			in_checkpoint = false;
		}

		// Runs every frame, so RACIA stays hidden during the race.
		RACIA.SetActive (false);
	}
}
