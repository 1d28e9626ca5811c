/*
 * Level button that unlocks and marks itself from the saved TRAFFIC+ID value. When pressed, it
 * copies its settings into TRAFFIC_MANAGMENT statics and loads the TRAFFIC scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TRAFFIC_LEVELS : MonoBehaviour {


	public int ID;
	public Image MEDAL;
	public Sprite DONE_IMG;
	int OPEN;
	public string WEATHER_;
	public float TIME;

	public string TARGET;
	public int AMOUNT;

	public GameObject LOGO;
	public GameObject LOADING;

	public void LOAD_LEVEL()
	{

		TRAFFIC_MANAGMENT.ID = ID;
		TRAFFIC_MANAGMENT.SKY_TIME = TIME;
		TRAFFIC_MANAGMENT.SKY_WEATHER = WEATHER_;
		TRAFFIC_MANAGMENT.AMOUNT = AMOUNT;
		TRAFFIC_MANAGMENT.TARGET = TARGET;
		LOGO.SetActive (false);
		LOADING.SetActive (true);
		if(PlayerPrefs.GetInt ("RATE_AFTER_GAME") == 0)
		{
			PlayerPrefs.SetInt ("RATE_AFTER_GAME", 1);
		}
		Application.LoadLevel ("TRAFFIC");



	}

	void OnEnable () {

		// A saved value of 0 means locked, any other value means playable, and 2 means finished.
		OPEN = PlayerPrefs.GetInt ("TRAFFIC"+ID);

		if(OPEN == 0)
		{
			this.gameObject.GetComponent<Button>().interactable = false;
		}
		else
		{
			this.gameObject.GetComponent<Button>().interactable = true;
		}



		if(OPEN == 2)
		{
			MEDAL.sprite = DONE_IMG;
			this.gameObject.GetComponent<Button>().interactable = true;
			MEDAL.color = new Color(1, 1, 1, 1);

			// A finished level adds 5 to one season's total, chosen by ID: below 21 goes to season
			// 1, 21 to 41 to season 2, and 42 to 61 to season 3. For example, ID 30 adds to season
			// 2.
			if(ID < 21)
			{TRAFFIC_MANAGER.SCORES_SEASON_1 += 5;}
			if(ID < 42 & ID > 20)
			{TRAFFIC_MANAGER.SCORES_SEASON_2 += 5;}
			if(ID < 62 & ID > 41)
			{TRAFFIC_MANAGER.SCORES_SEASON_3 += 5;}
		}

	}


}
