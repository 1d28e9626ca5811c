using UnityEngine;

/// <summary>
/// The rally level's controller. The menu (RALLY_LEVELS) sets the level's statics before the scene
/// loads; the sky time comes in PARING_MANAGER.SKY_TIME. The run is timed until the truck crosses
/// the finish line (the level's CHECKPOINT_ with FINISH, which raises RACING_MANAGMENT.FINISH_LINE);
/// then the medal is saved and the menu comes back.
/// </summary>
public class RALLY_MANAGMENT : MonoBehaviour {

	public static int ID;
	public static string SKY_WEATHER;
	public static int GOLD_TIME, SILVER_TIME, BRONZE_TIME;
	public GameObject SKY;
	private float TIMER;

	void Start () {
		RACING_MANAGMENT.FINISH_LINE = 0;
		TIMER = 0;
		PARING_MANAGER.SET_SKY (SKY, PARING_MANAGER.SKY_TIME, SKY_WEATHER);
	}

	void Update () {
		if (RACING_MANAGMENT.FINISH_LINE == 0) {
			TIMER += Time.deltaTime;
		} else {
			PARING_MANAGER.SAVE_MEDAL ("RALLY", ID, TIMER, GOLD_TIME, SILVER_TIME, BRONZE_TIME);
			RACING_MANAGMENT.FINISH_LINE = 0;
			Application.LoadLevel (0);
		}
	}
}
