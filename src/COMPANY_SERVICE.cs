/*
 * Runs a trigger zone where the player stops the car to buy, name and run a transport company with
 * up to five driver slots. Lingering in the trigger at low speed shows a stop-engine prompt.
 * STOP_ENGINE then freezes the car and opens either the purchase panel or, through
 * ENTER_TO_COMPANY, the company panel. Persistent state lives in PlayerPrefs keys such as
 * DRIVER_n, DRIVER_n_NAME, DRIVER_n_XP and DRIVER_n_MONEY, plus statics on GAME. The driver_n
 * fields cache the slot flags, and Update now and then shows a report and rolls the rest or road
 * statuses that DRIVERS_OPEN displays.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using AppodealAds.Unity.Api;

public class COMPANY_SERVICE : MonoBehaviour {
    
	/// <summary>
	/// SPR1, SPR2 and SPR3 are tinted together with this object's own SpriteRenderer by the trigger
	/// callbacks.
	/// </summary>
	public GameObject SPR1,SPR2,SPR3;
	public  GameObject player;
	/// <summary>
	/// STOP_ENGINE sets this to 1 and OnTriggerExit sets it back to 0. While it is 1, OnTriggerStay
	/// keeps the stop prompt hidden, so the prompt cannot reappear over the open menus.
	/// </summary>
	public static int V_COMPANY;
	public GameObject UI_STOP_ENGINE;
	public GameObject UI_CANVAS;
	public Image BRAKE_BUTTON;
	public GameObject ENGINE_RUN;
	public GameObject NAME_FIELD,NAME;
	public GameObject SET_NAME_UI;
	public GameObject MYCOMP_BUY_UI;
	public GameObject MYCOMP_UI;
	public GameObject DRIVERS_UI;
	public GameObject BUY_BUTTON;
	public Text welcome_text,welcome_text2;
	public Text lider_text;
	public Text Drivers_text,Money_24,Money_all,GRUZ_all,LICENSE;
	/// <summary>
	/// Sum of the five slot flags, used for the "n / 5" label and to gate the report in Update. It
	/// assumes each flag is 0 or 1, so filled slots 1 and 3 give 2.
	/// </summary>
	int driver_int;
	int driver_1;
	int driver_2;
	int driver_3;
	int driver_4;
	int driver_5;
	/// <summary>
	/// Static flag set outside this class. Update consumes it by clearing it after showing the
	/// report, and END_NAME clears it when a company is first created.
	/// </summary>
	public static bool NEW_DAY;
	/// <summary>
	/// A value of 0 displays as rest and any other value as on the road. Each stays 0 until the
	/// first report rolls new values.
	/// </summary>
	int STATUS_DR1,STATUS_DR2,STATUS_DR3,STATUS_DR4,STATUS_DR5;
	public GameObject DR1_OBJ,DR2_OBJ,DR3_OBJ,DR4_OBJ,DR5_OBJ; 
	public GameObject DR1_BACK,DR2_BACK,DR3_BACK,DR4_BACK,DR5_BACK; 
	public GameObject DR1_EMPTY,DR2_EMPTY,DR3_EMPTY,DR4_EMPTY,DR5_EMPTY; 
	public GameObject DR1_DELETE,DR2_DELETE,DR3_DELETE,DR4_DELETE,DR5_DELETE;
	public GameObject REPORT_UI;
	/// <summary>
	/// Index 0 to 4 maps to slot 1 to 5, so each array needs at least five elements.
	/// </summary>
	public GameObject [] DRIVER_NAME;
	public GameObject [] DRIVER_XP;
	public GameObject [] DRIVER_MONEY;
	public GameObject [] DRIVER_STATUS;
	
    /// <summary>
    /// Loads the slot flags early so Update's driver_int check works before any panel has been
    /// opened. A missing key reads as 0, which means an empty slot.
    /// </summary>
    void Awake()
    {
		driver_1 = PlayerPrefs.GetInt("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt("DRIVER_2");
	    driver_3 = PlayerPrefs.GetInt("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt("DRIVER_5");
		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
    }

	

		
			
			
	void Update () {
		// The check runs only on frames whose count is a multiple of 300, for example roughly
		// every five seconds at 60 fps. It also needs a pending new day, no blurred UI, an owned
		// company and at least one driver.
		if (Time.frameCount % 300 == 0 && NEW_DAY == true && GAME.BLUR_UI == false && GAME.MY_COMPANY == 1 && driver_int > 0){
			
			REPORT_UI.SetActive(true);
			// The integer Range excludes its upper bound, so each status is 0 or 1. All five slots
			// are rolled, including empty ones.
			STATUS_DR1 = UnityEngine.Random.Range(0,2);
			STATUS_DR2 = UnityEngine.Random.Range(0,2);
			STATUS_DR3 = UnityEngine.Random.Range(0,2);
			STATUS_DR4 = UnityEngine.Random.Range(0,2);
			STATUS_DR5 = UnityEngine.Random.Range(0,2);
			// Clearing the flag means the report opens once for each time NEW_DAY is set.
			NEW_DAY = false;
			
		}
			
	}

	/// <summary>
	/// Swaps the company panel for the drivers panel and fills every slot. It reads the cached
	/// driver_n fields, not PlayerPrefs, so those fields must be current; Awake, ENTER_TO_COMPANY
	/// and the delete methods keep them so. Empty slots get a dim background, a disabled delete
	/// button and the placeholder object.
	/// </summary>
	public void DRIVERS_OPEN(){
		MYCOMP_UI.SetActive(false);
		DRIVERS_UI.SetActive(true);
		
		
		
		//DRIVER_1
		if (driver_1 == 0){
			DR1_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
			DR1_DELETE.GetComponent<Button>().interactable = false;
			DR1_OBJ.SetActive(false);
			DR1_EMPTY.SetActive(true);
		}else{
			DRIVER_NAME[0].GetComponent<Text>().text = PlayerPrefs.GetString("DRIVER_1_NAME");
			if (GAME.LANGUAGE == "RUSSIAN"){
			// Experience under 5 uses the first unit word and 5 or more the second, so 3 gives "3
			// Год" and 7 gives "7 Лет".
			if (PlayerPrefs.GetInt("DRIVER_1_XP") < 5){
			DRIVER_XP[0].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_1_XP") + " Год";
			}else{
			DRIVER_XP[0].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_1_XP") + " Лет";
			}
			DRIVER_MONEY[0].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_1_MONEY") + " Руб";
			if (STATUS_DR1 == 0){
			DRIVER_STATUS[0].GetComponent<Text>().text = "Отдых";
			}else{
			DRIVER_STATUS[0].GetComponent<Text>().text = "В рейсе";
			}}else{
			// The English branch applies the same threshold: 3 gives "3 Year" and 7 gives "7
			// Years".
			if (PlayerPrefs.GetInt("DRIVER_1_XP") < 5){
			DRIVER_XP[0].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_1_XP") + " Year";
			}else{
			DRIVER_XP[0].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_1_XP") + " Years";
			}
			DRIVER_MONEY[0].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_1_MONEY") + " Rub";
			if (STATUS_DR1 == 0){
			DRIVER_STATUS[0].GetComponent<Text>().text = "Rest";
			}else{
			DRIVER_STATUS[0].GetComponent<Text>().text = "In road";
			}}
			
			// A green background and an enabled delete button mark an occupied slot.
			DR1_BACK.GetComponent<Image>().color = new Color(0f,1f,0f,0.5f);
			DR1_DELETE.GetComponent<Button>().interactable = true;
			DR1_OBJ.SetActive(true);
			DR1_EMPTY.SetActive(false);
		}
		//DRIVER_2
		if (driver_2 == 0){
			DR2_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
			DR2_DELETE.GetComponent<Button>().interactable = false;
			DR2_OBJ.SetActive(false);
			DR2_EMPTY.SetActive(true);
		}else{
			// Same filling as slot 1, using index 1 and the DRIVER_2_* keys.
			DRIVER_NAME[1].GetComponent<Text>().text = PlayerPrefs.GetString("DRIVER_2_NAME");
			if (GAME.LANGUAGE == "RUSSIAN"){
			if (PlayerPrefs.GetInt("DRIVER_2_XP") < 5){
			DRIVER_XP[1].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_2_XP") + " Год";
			}else{
			DRIVER_XP[1].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_2_XP") + " Лет";
			}
			DRIVER_MONEY[1].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_2_MONEY") + " Руб";
			if (STATUS_DR2 == 0){
			DRIVER_STATUS[1].GetComponent<Text>().text = "Отдых";
			}else{
			DRIVER_STATUS[1].GetComponent<Text>().text = "В рейсе";
			}}else{
			if (PlayerPrefs.GetInt("DRIVER_2_XP") < 5){
			DRIVER_XP[1].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_2_XP") + " Year";
			}else{
			DRIVER_XP[1].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_2_XP") + " Years";
			}
			DRIVER_MONEY[1].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_2_MONEY") + " Rub";
			if (STATUS_DR2 == 0){
			DRIVER_STATUS[1].GetComponent<Text>().text = "Rest";
			}else{
			DRIVER_STATUS[1].GetComponent<Text>().text = "In Road";
			}}
			DR2_BACK.GetComponent<Image>().color = new Color(0f,1f,0f,0.5f);
			DR2_DELETE.GetComponent<Button>().interactable = true;
			DR2_OBJ.SetActive(true);
			DR2_EMPTY.SetActive(false);
		}
		//DRIVER_3
		if (driver_3 == 0){
			DR3_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
			DR3_DELETE.GetComponent<Button>().interactable = false;
			DR3_OBJ.SetActive(false);
			DR3_EMPTY.SetActive(true);
		}else{
			// Same filling as slot 1, using index 2 and the DRIVER_3_* keys.
			DRIVER_NAME[2].GetComponent<Text>().text = PlayerPrefs.GetString("DRIVER_3_NAME");
			if (GAME.LANGUAGE == "RUSSIAN"){
			if (PlayerPrefs.GetInt("DRIVER_3_XP") < 5){
			DRIVER_XP[2].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_3_XP") + " Год";
			}else{
			DRIVER_XP[2].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_3_XP") + " Лет";
			}
			DRIVER_MONEY[2].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_3_MONEY") + " Руб";
			if (STATUS_DR3 == 0){
			DRIVER_STATUS[2].GetComponent<Text>().text = "Отдых";
			}else{
			DRIVER_STATUS[2].GetComponent<Text>().text = "В рейсе";}
			}else{
			if (PlayerPrefs.GetInt("DRIVER_3_XP") < 5){
			DRIVER_XP[2].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_3_XP") + " Year";
			}else{
			DRIVER_XP[2].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_3_XP") + " Years";
			}
			DRIVER_MONEY[2].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_3_MONEY") + " Rub";
			if (STATUS_DR3 == 0){
			DRIVER_STATUS[2].GetComponent<Text>().text = "Rest";
			}else{
			DRIVER_STATUS[2].GetComponent<Text>().text = "In road";
			}}
			DR3_BACK.GetComponent<Image>().color = new Color(0f,1f,0f,0.5f);
			DR3_DELETE.GetComponent<Button>().interactable = true;
			DR3_OBJ.SetActive(true);
			DR3_EMPTY.SetActive(false);
		}
		//DRIVER_4
		if (driver_4 == 0){
			DR4_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
			DR4_DELETE.GetComponent<Button>().interactable = false;
			DR4_OBJ.SetActive(false);
			DR4_EMPTY.SetActive(true);
		}else{
			// Same filling as slot 1, using index 3 and the DRIVER_4_* keys.
			DRIVER_NAME[3].GetComponent<Text>().text = PlayerPrefs.GetString("DRIVER_4_NAME");
			if (GAME.LANGUAGE == "RUSSIAN"){
			if (PlayerPrefs.GetInt("DRIVER_4_XP") < 5){
			DRIVER_XP[3].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_4_XP") + " Год";
			}else{
			DRIVER_XP[3].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_4_XP") + " Лет";
			}
			DRIVER_MONEY[3].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_4_MONEY") + " Руб";
			if (STATUS_DR4 == 0){
			DRIVER_STATUS[3].GetComponent<Text>().text = "Отдых";
			}else{
			DRIVER_STATUS[3].GetComponent<Text>().text = "В рейсе";}
			}else{
			if (PlayerPrefs.GetInt("DRIVER_4_XP") < 5){
			DRIVER_XP[3].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_4_XP") + " Year";
			}else{
			DRIVER_XP[3].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_4_XP") + " Years";
			}
			DRIVER_MONEY[3].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_4_MONEY") + " Rub";
			if (STATUS_DR4 == 0){
			DRIVER_STATUS[3].GetComponent<Text>().text = "Rest";
			}else{
			DRIVER_STATUS[3].GetComponent<Text>().text = "In Road";
			}}
			
			DR4_BACK.GetComponent<Image>().color = new Color(0f,1f,0f,0.5f);
			DR4_DELETE.GetComponent<Button>().interactable = true;
			DR4_OBJ.SetActive(true);
			DR4_EMPTY.SetActive(false);
		}
		//DRIVER_5
		if (driver_5 == 0){
			DR5_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
			DR5_DELETE.GetComponent<Button>().interactable = false;
			DR5_OBJ.SetActive(false);
			DR5_EMPTY.SetActive(true);
		}else{
			// Same filling as slot 1, using index 4 and the DRIVER_5_* keys.
			DRIVER_NAME[4].GetComponent<Text>().text = PlayerPrefs.GetString("DRIVER_5_NAME");
			if (GAME.LANGUAGE == "RUSSIAN"){
			if (PlayerPrefs.GetInt("DRIVER_5_XP") < 5){
			DRIVER_XP[4].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_5_XP") + " Год";
			}else{
			DRIVER_XP[4].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_5_XP") + " Лет";
			}
			DRIVER_MONEY[4].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_5_MONEY") + " Руб";
			if (STATUS_DR5 == 0){
			DRIVER_STATUS[4].GetComponent<Text>().text = "Отдых";
			}else{
			DRIVER_STATUS[4].GetComponent<Text>().text = "В рейсе";}
			}else{
			if (PlayerPrefs.GetInt("DRIVER_5_XP") < 5){
			DRIVER_XP[4].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_5_XP") + " Year";
			}else{
			DRIVER_XP[4].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_5_XP") + " Years";
			}
			DRIVER_MONEY[4].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("DRIVER_5_MONEY") + " Rub";
			if (STATUS_DR5 == 0){
			DRIVER_STATUS[4].GetComponent<Text>().text = "Rest";
			}else{
			DRIVER_STATUS[4].GetComponent<Text>().text = "In road";
			}}
			
			DR5_BACK.GetComponent<Image>().color = new Color(0f,1f,0f,0.5f);
			DR5_DELETE.GetComponent<Button>().interactable = true;
			DR5_OBJ.SetActive(true);
			DR5_EMPTY.SetActive(false);
		}
	}
	
	/// <summary>
	/// Returns to the company panel. It rereads every slot flag from PlayerPrefs and recomputes
	/// driver_int, because the delete methods update only their own field and not the total.
	/// </summary>
	public void DRIVERS_CLOSE(){
		MYCOMP_UI.SetActive(true);
		DRIVERS_UI.SetActive(false);
		driver_1 = PlayerPrefs.GetInt("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt("DRIVER_2");
	    driver_3 = PlayerPrefs.GetInt("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt("DRIVER_5");
		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
		Drivers_text.text = driver_int + " / 5";
	}
	
	/// <summary>
	/// Reopens the naming panel so an existing company can be renamed.
	/// </summary>
	public void CHANGE_NAME_AGAIN(){
		SET_NAME_UI.SetActive(true);
		MYCOMP_UI.SetActive(false);
	}
	
	 public void CHANGE_NAME()
    {
        // Copies the input into the NAME label as a preview. END_NAME saves the label's text, not
        // the field's, so the saved name matches the input only after this has run.
        NAME.GetComponent<Text>().text = NAME_FIELD.GetComponent<InputField>().text;
    }
	public void END_NAME(){
		// Empty input does nothing and leaves the naming panel open. This first branch handles a
		// company that is not owned yet and completes the purchase.
		if (NAME_FIELD.GetComponent<InputField>().text.Length > 0 && GAME.MY_COMPANY == 0){
		GAME.MY_COMPANY_NAME = NAME.GetComponent<Text>().text;
		// The name must be written before ENTER_TO_COMPANY runs, because that method reads
		// MY_COMPANY_NAME back from PlayerPrefs.
		PlayerPrefs.SetString("MY_COMPANY_NAME",GAME.MY_COMPANY_NAME);
		PlayerPrefs.Save();
		SET_NAME_UI.SetActive(false);
		ENTER_TO_COMPANY();
		// Clearing NEW_DAY keeps a report from appearing right after the company is founded.
		NEW_DAY = false;
		GAME.MY_COMPANY = 1;
		// The COMPANY key stores ownership, while GAME.MY_COMPANY holds it for this session.
		PlayerPrefs.SetInt("COMPANY",1);
		GAME.SAVE_GAME = true;
		}else if (NAME_FIELD.GetComponent<InputField>().text.Length > 0){
		GAME.MY_COMPANY_NAME = NAME.GetComponent<Text>().text;
		PlayerPrefs.SetString("MY_COMPANY_NAME",GAME.MY_COMPANY_NAME);
		PlayerPrefs.Save();
		SET_NAME_UI.SetActive(false);
		ENTER_TO_COMPANY();
		GAME.SAVE_GAME = true;
		}
		
	}
	
	/// <summary>
	/// Shows the company panel and fills its labels from PlayerPrefs, where missing keys display as
	/// 0. Currency and welcome text follow GAME.LANGUAGE.
	/// </summary>
	void ENTER_TO_COMPANY (){
		MYCOMP_UI.SetActive(true);
		GRUZ_all.text = string.Empty + PlayerPrefs.GetInt("COMPANY_GRUZ_ALL");
		LICENSE.text = PlayerPrefs.GetInt("LICENSE") + " / 5";
		if (GAME.LANGUAGE == "RUSSIAN"){
		Money_24.text = PlayerPrefs.GetInt("COMPANY_MONEY24") + " Руб";
		Money_all.text = PlayerPrefs.GetInt("COMPANY_MONEY_ALL") + " Руб";
		welcome_text2.text = "Транспортная компания \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\"";
		welcome_text.text = "Здравствуйте директор! Ваша трансортная компания \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\" в вашем распоряжении!";
		}else{
		Money_24.text = PlayerPrefs.GetInt("COMPANY_MONEY24") + " Rub";
		Money_all.text = PlayerPrefs.GetInt("COMPANY_MONEY_ALL") + " Rub";
		welcome_text2.text = "Transport company\n \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\"";
		welcome_text.text = "Hello Director! Your transport company \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\" at your disposal!";
		}
		// A PLAYER_XP_LIDER value from 0 to 3 maps to +0 % through +30 %. Any other value leaves
		// the label's previous text unchanged.
		if (GAME.PLAYER_XP_LIDER == 0){
		lider_text.text = "+0 %";
		}
		if (GAME.PLAYER_XP_LIDER == 1){
		lider_text.text = "+10 %";
		}
		if (GAME.PLAYER_XP_LIDER == 2){
		lider_text.text = "+20 %";
		}
		if (GAME.PLAYER_XP_LIDER == 3){
		lider_text.text = "+30 %";
		}
		// Reloads the slot flags so driver_int is current for Update and the cached fields are
		// current for DRIVERS_OPEN.
		driver_int = 0;
		driver_1 = PlayerPrefs.GetInt("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt("DRIVER_2");
	    driver_3 = PlayerPrefs.GetInt("DRIVER_3");
		driver_4 = PlayerPrefs.GetInt("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt("DRIVER_5");
		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
		Drivers_text.text = driver_int + " / 5";
					
	}
	
	/// <summary>
	/// Non-premium players see a rewarded video if one is ready, otherwise an interstitial. 70000
	/// is deducted whatever the ad outcome, and there is no balance check here; STOP_ENGINE enables
	/// the buy button only when money is at least 70000. Ownership is not recorded until END_NAME
	/// succeeds.
	/// </summary>
	public void BUY_COMPANY()
    {
		

			if (MENU_MANAGER.PREMIUM_VERSION == false)
         {
         
			if (Appodeal.canShow(Appodeal.REWARDED_VIDEO))
                                                 {
                                                 Appodeal.show(Appodeal.REWARDED_VIDEO);
                                                 } else {
                                                 Appodeal.show(Appodeal.INTERSTITIAL);
				 }

         }
		 // The achievement is reported only when the local user is signed in, and the result
		 // callback is ignored.
		 if(Social.localUser.authenticated)	
		 {
		 Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0f, (bool success) => {});
		 }
        GAME.PLAYER_MONEY = GAME.PLAYER_MONEY - 70000;
        MYCOMP_BUY_UI.SetActive(false);
        SET_NAME_UI.SetActive(true);
    }
	
	
	/// <summary>
	/// Sets the blur flag, hides the HUD and prompt, cuts the engine, holds the handbrake and
	/// changes the camera mode. It then opens either the purchase panel or the company panel.
	/// </summary>
	public void STOP_ENGINE () {
		GAME.BLUR_UI = true;
		UI_STOP_ENGINE.SetActive(false);
		BRAKE_BUTTON.GetComponent<Image>().enabled = false;
		UI_CANVAS.SetActive(false);
		player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
		V_COMPANY = 1;
		RCC_Camera.CHANGE_CAM = 1;
		
		
			if (GAME.MY_COMPANY == 0){
			MYCOMP_BUY_UI.SetActive(true);
			// Buying needs a level above 2 and at least 70000 money. Level 3 with 70000 gives a
			// grey, enabled button, while level 2 or 69999 money gives a red, disabled one.
			if (GAME.PLAYER_LEVEL > 2 && GAME.PLAYER_MONEY >= 70000){
			BUY_BUTTON.GetComponent<Button>().interactable = true;
			BUY_BUTTON.GetComponent<Image>().color = new Color(0.75f,0.75f,0.75f,1);
			}else{
			BUY_BUTTON.GetComponent<Image>().color = new Color(1f,0f,0f,1);
			BUY_BUTTON.GetComponent<Button>().interactable = false;
			}}else{
			ENTER_TO_COMPANY();
			}
			
		
	}
	
	/// <summary>
	/// Closes both company panels, releases the handbrake, clears the blur flag and sets
	/// GAME.SAVE_GAME. The engine is not restarted here; only the ENGINE_RUN object is shown.
	/// V_COMPANY stays 1 until the player leaves the trigger.
	/// </summary>
	public void QUIT_ (){
		MYCOMP_UI.SetActive(false);
		MYCOMP_BUY_UI.SetActive(false);
		player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
		GAME.SAVE_GAME = true;
		GAME.BLUR_UI = false;
		ENGINE_RUN.SetActive(true);
	}
	
	/// <summary>
	/// Zeroes every PlayerPrefs key of slot 1, resets its row to the empty look and saves.
	/// driver_int is not changed here, and DRIVERS_CLOSE recomputes it.
	/// </summary>
	public void DRIVER1_DELETE(){
		driver_1 = 0;
		PlayerPrefs.SetInt("DRIVER_1", 0);
		PlayerPrefs.SetString("DRIVER_1_NAME", string.Empty);
		PlayerPrefs.SetInt("DRIVER_1_AGE", 0);
		PlayerPrefs.SetInt("DRIVER_1_XP", 0);
		PlayerPrefs.SetInt("DRIVER_1_MONEY", 0);
		DR1_DELETE.GetComponent<Button>().interactable = false;
		DR1_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
		DR1_OBJ.SetActive(false);
		DR1_EMPTY.SetActive(true);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Same reset as DRIVER1_DELETE, applied to slot 2.
	/// </summary>
	public void DRIVER2_DELETE(){
		driver_2 = 0;
		PlayerPrefs.SetInt("DRIVER_2", 0);
		PlayerPrefs.SetString("DRIVER_2_NAME", string.Empty);
		PlayerPrefs.SetInt("DRIVER_2_AGE", 0);
		PlayerPrefs.SetInt("DRIVER_2_XP", 0);
		PlayerPrefs.SetInt("DRIVER_2_MONEY", 0);
		DR2_DELETE.GetComponent<Button>().interactable = false;
		DR2_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
		DR2_OBJ.SetActive(false);
		DR2_EMPTY.SetActive(true);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Same reset as DRIVER1_DELETE, applied to slot 3.
	/// </summary>
	public void DRIVER3_DELETE(){
		driver_3 = 0;
		PlayerPrefs.SetInt("DRIVER_3", 0);
		PlayerPrefs.SetString("DRIVER_3_NAME", string.Empty);
		PlayerPrefs.SetInt("DRIVER_3_AGE", 0);
		PlayerPrefs.SetInt("DRIVER_3_XP", 0);
		PlayerPrefs.SetInt("DRIVER_3_MONEY", 0);
		DR3_DELETE.GetComponent<Button>().interactable = false;
		DR3_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
		DR3_OBJ.SetActive(false);
		DR3_EMPTY.SetActive(true);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Same reset as DRIVER1_DELETE, applied to slot 4.
	/// </summary>
	public void DRIVER4_DELETE(){
		driver_4 = 0;
		PlayerPrefs.SetInt("DRIVER_4", 0);
		PlayerPrefs.SetString("DRIVER_4_NAME", string.Empty);
		PlayerPrefs.SetInt("DRIVER_4_AGE", 0);
		PlayerPrefs.SetInt("DRIVER_4_XP", 0);
		PlayerPrefs.SetInt("DRIVER_4_MONEY", 0);
		DR4_DELETE.GetComponent<Button>().interactable = false;
		DR4_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
		DR4_OBJ.SetActive(false);
		DR4_EMPTY.SetActive(true);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Same reset as DRIVER1_DELETE, applied to slot 5.
	/// </summary>
	public void DRIVER5_DELETE(){
		driver_5 = 0;
		PlayerPrefs.SetInt("DRIVER_5", 0);
		PlayerPrefs.SetString("DRIVER_5_NAME", string.Empty);
		PlayerPrefs.SetInt("DRIVER_5_AGE", 0);
		PlayerPrefs.SetInt("DRIVER_5_XP", 0);
		PlayerPrefs.SetInt("DRIVER_5_MONEY", 0);
		DR5_DELETE.GetComponent<Button>().interactable = false;
		DR5_BACK.GetComponent<Image>().color = new Color(0f,0f,0f,0.5f);
		DR5_OBJ.SetActive(false);
		DR5_EMPTY.SetActive(true);
		PlayerPrefs.Save();
	}
	
	
	
	/// <summary>
	/// Runs each physics step while a collider is inside. Only objects tagged Player count, and
	/// speed is read from the player field's controller, not from the collider.
	/// </summary>
	void OnTriggerStay(Collider car) {
	if(car.gameObject.tag == "Player")
		{
			// Both branches apply the same green tint, so a chase does not change the zone's
			// colour.
			if (DPS_PATRUL.CHASE == true){
				SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,1f,0f,0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,1f,0f,0.6f);
				gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,1f,0f,0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,1f,0f,0.6f);
			
			}else{
				SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,1f,0f,0.6f);
				SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,1f,0f,0.6f);
				gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,1f,0f,0.6f);
				SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f,1f,0f,0.6f);
			}
			// The prompt shows only below speed 1, before entering the menus and with no chase.
			// For example, speed 0.5 with V_COMPANY 0 and no chase shows it, while speed 2 or an
			// active chase hides it.
			if(player.GetComponent<RCC_CarControllerV3>().speed < 1 && V_COMPANY == 0 && DPS_PATRUL.CHASE == false){
				UI_STOP_ENGINE.SetActive(true);
			}else{
				UI_STOP_ENGINE.SetActive(false);
			}
		}
	}
	
	
	/// <summary>
	/// Leaving the zone resets V_COMPANY so the next visit can show the prompt again, retints the
	/// four sprites and hides the prompt.
	/// </summary>
	void OnTriggerExit(Collider car) {
		if(car.gameObject.tag == "Player")
		{
		V_COMPANY = 0;
		SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f,255f,255f,0.9f);
		SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f,255f,255f,0.9f);
		gameObject.GetComponent<SpriteRenderer>().color = new Color(255f,255f,255f,0.9f);
		SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f,255f,255f,0.9f);
		UI_STOP_ENGINE.SetActive(false);
		}
	}
	
	
}
