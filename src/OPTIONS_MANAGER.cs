/*
 * Runs the options screen and keeps it in step with PlayerPrefs. The SET_ and CHANGE_CC handlers
 * each play a click, tint the chosen button against its siblings, store the choice and save. Some
 * of them also push the value at once into QualitySettings, the screen, camera components,
 * RCC_Settings or static fields on GAME and DAMAGE_SYSTEM. OnEnable goes the other way: it shows
 * the MAIN panel, reads the stored keys and restores slider positions, GAME.CONTROL_TYPE and every
 * highlight. Update polls every 50 frames for a joystick. Two routines, each reached only after a
 * confirmation panel, overwrite the progress keys or the settings keys with fixed values, save and
 * quit.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// As a MonoBehaviour, its Update and OnEnable are called by Unity. OnEnable dereferences almost
/// every serialized reference below, so any reference left unassigned throws there and stops the
/// rest of the restore.
/// </summary>
public class OPTIONS_MANAGER : MonoBehaviour {

	/// <summary>
	/// Played with AudioSource.PlayClipAtPoint at Camera.main's position by the button handlers.
	/// That call needs a camera tagged MainCamera to exist whenever a button is pressed.
	/// </summary>
	public AudioClip CLICK;

	/// <summary>
	/// Three camera objects that must each carry a CC_Vintage and a UBSimplesNoisePE component. The
	/// vintage and noise handlers switch the same component on all three together.
	/// </summary>
	public GameObject CAM1;
	public GameObject CAM2;
	public GameObject CAM3;
	
	/// <summary>
	/// Confirmation panels for the two wipe routines. Each one takes MISC's place while it is open,
	/// and the CLOSE and CANCEL handlers swap MISC back in.
	/// </summary>
	public GameObject DELETE_ALL_SETTING;
	public GameObject DELETE_ALL_SAVES;
	
	/// <summary>
	/// Panel roots. MAIN is the hub, and the other four are sub-pages opened one at a time in its
	/// place. OnEnable resets the screen to MAIN with all four hidden.
	/// </summary>
	public GameObject MAIN;
	public GameObject VIDEO;
	public GameObject AUDIO;
	public GameObject CONTROLS;
	public GameObject MISC;
	

	/// <summary>
	/// Option buttons, grouped by setting. In every group the selected button gets the tint (0.5,
	/// 0.9, 0, 0.85) and the others get (0, 0, 0, 0.4), both in the SET_ handlers and in OnEnable.
	/// </summary>
	public GameObject GRAPHICS_PROFILE_LOW;
	public GameObject GRAPHICS_PROFILE_MED;
	public GameObject GRAPHICS_PROFILE_HIGH;

	/// <summary>
	/// One button per render-scale percentage. The number in each name is the percent stored under
	/// RESOLUTION and applied by the matching SET_VIDEO_ handler.
	/// </summary>
	public GameObject VIDEO_QUALITY_60;
	public GameObject VIDEO_QUALITY_70;
	public GameObject VIDEO_QUALITY_80;
	public GameObject VIDEO_QUALITY_90;
	public GameObject VIDEO_QUALITY_100;

	/// <summary>
	/// Stored under TEXTURE as 0, 1 or 2. The same number is also passed to
	/// QualitySettings.SetQualityLevel.
	/// </summary>
	public GameObject TEXTURE_QUALITY_LOW;
	public GameObject TEXTURE_QUALITY_MED;
	public GameObject TEXTURE_QUALITY_HIGH;

	/// <summary>
	/// View distance and terrain groups each have four buttons, stored as 0 to 3 from LOW to ULTRA.
	/// </summary>
	public GameObject VIEW_DISTANCE_LOW;
	public GameObject VIEW_DISTANCE_MED;
	public GameObject VIEW_DISTANCE_HIGH;
	public GameObject VIEW_DISTANCE_ULTRA;

	public GameObject TERRAIN_LOW;
	public GameObject TERRAIN_MED;
	public GameObject TERRAIN_HIGH;
	public GameObject TERRAIN_ULTRA;

	/// <summary>
	/// Filter buttons, stored as 0 to 2 and mapped onto AnisotropicFiltering values by their
	/// handlers.
	/// </summary>
	public GameObject FILTER_LOW;
	public GameObject FILTER_MED;
	public GameObject FILTER_HIGH;

	/// <summary>
	/// SHADOW_OFF and SHADOW_ON are tinted buttons, stored under SHADOW as 0 or 1.
	/// </summary>
	public GameObject SHADOW_OFF;
	public GameObject SHADOW_ON;
	/// <summary>
	/// Scene objects that the shadow handlers switch on and off together. They are not buttons and
	/// are never tinted.
	/// </summary>
	public GameObject SHADOW;
	public GameObject SHADOW2;

	/// <summary>
	/// Two-button toggles from here on store 0 for the OFF button and 1 for the ON button.
	/// </summary>
	public GameObject VINTAGE_OFF;
	public GameObject VINTAGE_ON;

	/// <summary>
	/// Traffic buttons, stored under TRAFFIC as 0 for LOW, 1 for MED and 2 for HIGH.
	/// </summary>
	public GameObject TRAFFIC_LOW;
	public GameObject TRAFFIC_MED;
	public GameObject TRAFFIC_HIGH;

	public GameObject ANIMALS_OFF;
	public GameObject ANIMALS_ON;

	public GameObject CITIZEN_OFF;
	public GameObject CITIZEN_ON;

	public GameObject PEDESTR_OFF;
	public GameObject PEDESTR_ON;

	/// <summary>
	/// Stored under LIGHT_QUALITY as 0 for LOW and 1 for HIGH.
	/// </summary>
	public GameObject LIGHT_LOW;
	public GameObject LIGHT_HIGH;

	
	/// <summary>
	/// Volume sliders run on a 0 to 100 scale. The stored value is the slider value divided by 100,
	/// so a stored 0.1 shows as 10.
	/// </summary>
	public Slider MASTER_VOLUME_;
	public Slider RADIO_VOLUME_;
	public Slider ENGINE_VOLUME_;

	/// <summary>
	/// Control-mode buttons. Button n selects CONTROL_TYPE n − 1; the chosen one is coloured (0, 1,
	/// 0, 1) and the others (1, 1, 1, 0.95). The fourth is the joystick mode and is enabled or
	/// disabled by the joystick checks.
	/// </summary>
	public Button CONTROL_1_BUT;
	public Button CONTROL_2_BUT;
	public Button CONTROL_3_BUT;
	public Button CONTROL_4_BUT;
	/// <summary>
	/// Status label on the fourth button. Update and OnEnable rewrite it in Russian or English,
	/// depending on whether GAME.LANGUAGE equals RUSSIAN.
	/// </summary>
	public Text CONTROL_4_BUT_TXT;
	/// <summary>
	/// Sensitivity sliders run on ten times the stored value, so a stored 0.5 puts the handle at 5.
	/// </summary>
	public Slider SPEED_CONTROL_;
	public Slider ACS_SPEED_;

	/// <summary>
	/// Cruise-speed buttons, tinted (0, 0.8, 0, 0.9) when chosen and (0.3, 0.3, 0.3, 0.6)
	/// otherwise. These colours differ from the other option groups.
	/// </summary>
	public Button CC_60KM;
	public Button CC_80KM;
	public Button CC_100KM;


	/// <summary>
	/// Language buttons. They are tinted only when LANGUAGE holds exactly ENGLISH or RUSSIAN.
	/// </summary>
	public GameObject LANGUAGE_RUS;
	public GameObject LANGUAGE_ENG;
	
	
	public GameObject VIBRATE_OFF;
	public GameObject VIBRATE_ON;

	public GameObject HINTS_OFF;
	public GameObject HINTS_ON;

	/// <summary>
	/// Three-way groups, stored as 0, 1 or 2 under RAIN, TIME_OF_DAY and EVENTS.
	/// </summary>
	public GameObject RAIN_LOW;
	public GameObject RAIN_MED;
	public GameObject RAIN_HIGH;

	public GameObject TIME_LOW;
	public GameObject TIME_MED;
	public GameObject TIME_HIGH;

	public GameObject EVENTS_LOW;
	public GameObject EVENTS_MED;
	public GameObject EVENTS_HIGH;

	/// <summary>
	/// Noise toggle buttons. Besides storing NOISE, their handlers switch the noise component on
	/// the three cameras.
	/// </summary>
	public GameObject NOISE_OFF;
	public GameObject NOISE_ON;






	/// <summary>
	/// Resets progress by overwriting a fixed list of keys rather than clearing PlayerPrefs. Keys
	/// not named here keep their values, including every settings key reset by DELETE_ALL_SETINGS.
	/// Most values return to 0, but several get non-zero starting values, and the method ends by
	/// saving and quitting. In this class only CONFIRM_DELETE_ALL_SAVES calls it.
	/// </summary>
	void DELETE_ALL_SAVES_ () {	
		PlayerPrefs.SetInt("CARRER_MODE",0);
		PlayerPrefs.SetInt("CARRER",0);

		// Loop bounds are exclusive, so this writes BOOK_0 to BOOK_16, 17 keys. The next loop
		// starts at 1 and writes UPG_ITEM1 to UPG_ITEM11.
		for (int i=0; i < 17; i++) {
			PlayerPrefs.SetInt("BOOK_"+i,0);
		}
		// Starting at 1 means no UPG_ITEM0 key is written by this reset.
		for (int i=1; i < 12; i++) {
			PlayerPrefs.SetInt("UPG_ITEM"+i,0);
		}

		PlayerPrefs.SetInt("GARAGE_DESIGN",0);

		PlayerPrefs.SetInt("PARKING_SEASON_1",0);
		PlayerPrefs.SetInt("PARKING_SEASON_2",0);
		PlayerPrefs.SetInt("PARKING_SEASON_3",0);

		PlayerPrefs.SetInt("RALLY_SEASON_1",0);
		PlayerPrefs.SetInt("RALLY_SEASON_2",0);
		PlayerPrefs.SetInt("RALLY_SEASON_3",0);

		PlayerPrefs.SetInt("RACING_SEASON_1",0);
		PlayerPrefs.SetInt("RACING_SEASON_2",0);
		PlayerPrefs.SetInt("RACING_SEASON_3",0);

		PlayerPrefs.SetInt("HILL_SEASON_1",0);
		PlayerPrefs.SetInt("HILL_SEASON_2",0);
		PlayerPrefs.SetInt("HILL_SEASON_3",0);

		PlayerPrefs.SetInt("TRAFFIC_SEASON_1",0);
		PlayerPrefs.SetInt("TRAFFIC_SEASON_2",0);
		PlayerPrefs.SetInt("TRAFFIC_SEASON_3",0);


		// Each key is the prefix with the index appended and no separator: index 5 gives
		// PARKING_REC5. Both loops cover indices 0 to 63.
		for (int i=0; i < 64; i++) {			
			PlayerPrefs.SetInt("PARKING_REC"+i,0);
		}
		for (int i=0; i < 64; i++) {
			PlayerPrefs.SetInt("PARKING"+i,0);
		}

		// These three writes must follow the zeroing loop above, or the loop would overwrite them.
		// The result is indices 0, 21 and 42 at 1 and the other 61 PARKING keys at 0.
		PlayerPrefs.SetInt("PARKING0",1);
		PlayerPrefs.SetInt("PARKING21",1);
		PlayerPrefs.SetInt("PARKING42",1);


		// Medal keys for 0 to 63 are reset to 4, not 0.
		for (int i=0; i < 64; i++) {
			PlayerPrefs.SetInt("PARKING_MEDAL"+i,4);
		}

		for (int i=0; i < 64; i++) {
			PlayerPrefs.SetInt("TRAFFIC"+i,0);
		}
			// Same order rule as the PARKING keys: 0, 21 and 42 are set to 1 only after the loop
			// has zeroed all 64 TRAFFIC keys.
			PlayerPrefs.SetInt("TRAFFIC0",1);
			PlayerPrefs.SetInt("TRAFFIC21",1);
			PlayerPrefs.SetInt("TRAFFIC42",1);
		


		for (int i=0; i < 64; i++) {
			PlayerPrefs.SetInt("RACING"+i,0);
		}
			// Same pattern for RACING: all 64 are zeroed, then 0, 21 and 42 are set back to 1.
			PlayerPrefs.SetInt("RACING0",1);
			PlayerPrefs.SetInt("RACING21",1);
			PlayerPrefs.SetInt("RACING42",1);

		// RACING medals get the same reset value of 4 as the PARKING medals.
		for (int i=0; i < 64; i++) {
			PlayerPrefs.SetInt("RACING_MEDAL"+i,4);
		}

		for (int i=0; i < 64; i++) {
			PlayerPrefs.SetInt("RALLY"+i,0);
		}
			// Same pattern for RALLY, followed by its 64 medal keys set to 4.
			PlayerPrefs.SetInt("RALLY0",1);
			PlayerPrefs.SetInt("RALLY21",1);
			PlayerPrefs.SetInt("RALLY42",1);

			for (int i=0; i < 64; i++) {
				PlayerPrefs.SetInt("RALLY_MEDAL"+i,4);
			}



			// These float keys end in an underscore and are separate keys from the int keys of
			// similar names set to 0 below. They restart at fractional values, such as 0.7 for
			// ENGINE_LEVEL_ and 1 for HAND_BRAKE_.
			PlayerPrefs.SetFloat("ENGINE_LEVEL_",0.7f);
			PlayerPrefs.SetFloat("GEAR_LEVEL_",0.6f);
			PlayerPrefs.SetFloat("BRAKE_LEVEL_",0.5f);
			PlayerPrefs.SetFloat("LIGHTS_LEVEL_",0.8f);
			PlayerPrefs.SetFloat("DVORN_LEVEL_",0.4f);
			PlayerPrefs.SetFloat("RUL_LEVEL_",0.8f);
			PlayerPrefs.SetFloat("KUZOV_LEVEL_",0.5f);
			PlayerPrefs.SetFloat("HAND_BRAKE_",1);


			
			// Int counterparts of the levels above, together with the company and driver counters,
			// all return to 0.
			PlayerPrefs.SetInt("ENGINE_LEVEL",0);
			PlayerPrefs.SetInt("BRAKE_LEVEL",0);
			PlayerPrefs.SetInt("CONTROL_LEVEL",0);
			PlayerPrefs.SetInt("GEAR_LEVEL",0);
			PlayerPrefs.SetInt("AERO_LEVEL",0);
			PlayerPrefs.SetInt("WHEELS_TYPE",0);
			PlayerPrefs.SetInt("FIRST_GRUZ",0);
			PlayerPrefs.SetInt("COMPANY",0);
			PlayerPrefs.SetInt("COMPANY_MONEY24",0);
			PlayerPrefs.SetInt("COMPANY_MONEY_ALL",0);
			PlayerPrefs.SetInt("COMPANY_GRUZ_ALL",0);
			PlayerPrefs.SetString("MY_COMPANY_NAME",string.Empty);
			PlayerPrefs.SetInt("DRIVER_1",0);
			PlayerPrefs.SetInt("DRIVER_2",0);
			PlayerPrefs.SetInt("DRIVER_3",0);
			PlayerPrefs.SetInt("DRIVER_4",0);
			PlayerPrefs.SetInt("DRIVER_5",0);
			PlayerPrefs.SetInt("CARGO_ALL",0);



			// Each of the five driver slots gets its name, XP and money keys cleared in these
			// three blocks.
			PlayerPrefs.SetString("DRIVER_1_NAME",string.Empty);
			PlayerPrefs.SetString("DRIVER_2_NAME",string.Empty);
			PlayerPrefs.SetString("DRIVER_3_NAME",string.Empty);
			PlayerPrefs.SetString("DRIVER_4_NAME",string.Empty);
			PlayerPrefs.SetString("DRIVER_5_NAME",string.Empty);
			
			PlayerPrefs.SetInt("DRIVER_1_XP",0);
			PlayerPrefs.SetInt("DRIVER_2_XP",0);
			PlayerPrefs.SetInt("DRIVER_3_XP",0);
			PlayerPrefs.SetInt("DRIVER_4_XP",0);
			PlayerPrefs.SetInt("DRIVER_5_XP",0);

			PlayerPrefs.SetInt("DRIVER_1_MONEY",0);
			PlayerPrefs.SetInt("DRIVER_2_MONEY",0);
			PlayerPrefs.SetInt("DRIVER_3_MONEY",0);
			PlayerPrefs.SetInt("DRIVER_4_MONEY",0);
			PlayerPrefs.SetInt("DRIVER_5_MONEY",0);





		// CURRENT_SKIN is set to -1, while the SKIN0 to SKIN29 keys below are set to 0.
		PlayerPrefs.SetInt("CURRENT_SKIN",-1);

			// Loop ranges: ZADANIE_0 to ZADANIE_29, HOUSE_1 to HOUSE_9, HOUSE_ARENDA1 to
			// HOUSE_ARENDA9, SKIN0 to SKIN29 and ITEM_0 to ITEM_22.
			for (int i=0; i < 30; i++) {
				PlayerPrefs.SetInt("ZADANIE_"+i,0);
			}
			for (int i=1; i < 10; i++) {
				PlayerPrefs.SetInt("HOUSE_"+i,0);
			}
			for (int i=1; i < 10; i++) {
				PlayerPrefs.SetInt("HOUSE_ARENDA"+i,0);
			}
			for (int i=0; i < 30; i++) {
				PlayerPrefs.SetInt("SKIN"+i,0);
			}
			for (int i=0; i < 23; i++) {
				PlayerPrefs.SetInt("ITEM_"+i,0);
			}
			PlayerPrefs.SetInt("COMPLETE_STORY",0);

		// Mixed starting values: PLAYER_RUST, RUST_TYPE and the two ZIL dirt keys named MAIN and
		// WHEEL restart at 1, while POLIROVKA, ANTIDIRT and ZIL_KUZOV_DIRT restart at 0.
		PlayerPrefs.SetFloat("PLAYER_RUST",1);
		PlayerPrefs.SetFloat("POLIROVKA",0f);
		PlayerPrefs.SetInt("POLIROVKA_TYPE",0);
		PlayerPrefs.SetFloat("ANTIDIRT",0f);
		PlayerPrefs.SetInt("RUST_TYPE",1);
		PlayerPrefs.SetFloat("ZIL_MAIN_DIRT",1f);
		PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT",1f);
		PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT",0f);

				// Two fixed strings are written back, along with an RGBA colour of (0, 0.68, 1, 1)
				// stored as four separate float keys.
				PlayerPrefs.SetString("NOMER","А435НР");
				PlayerPrefs.SetString("REGION","18");
				PlayerPrefs.SetFloat("R_COLOR",0f);
				PlayerPrefs.SetFloat("G_COLOR",0.68f);
				PlayerPrefs.SetFloat("B_COLOR",1f);
				PlayerPrefs.SetFloat("A_COLOR",1f);


			PlayerPrefs.SetInt("ORDERS",0);
			

			// The five PLAYER_XP_ counters are reset to 0.
			PlayerPrefs.SetInt("PLAYER_XP_ECO",0);
			PlayerPrefs.SetInt("PLAYER_XP_STAMINA",0);	
			PlayerPrefs.SetInt("PLAYER_XP_ELOQ",0);
			PlayerPrefs.SetInt("PLAYER_XP_LIDER",0);
			PlayerPrefs.SetInt("PLAYER_XP_ANTIC",0);


		 	// Starting values for a fresh profile: PLAYER_SLEEP 1, PLAYER_MONEY 2500, 175 in both
		 	// BENZIN_ALL and BENZIN_CURRENT, and RESPECT 5. Everything else in these two blocks
		 	// returns to 0.
		 	PlayerPrefs.SetFloat("PLAYER_SLEEP",1f);	
			PlayerPrefs.SetInt("PLAYER_LEVEL",0);
			PlayerPrefs.SetInt("PLAYER_MONEY",2500);
			PlayerPrefs.SetFloat("PLAYER_XP",0f);
			PlayerPrefs.SetInt("LICENSE",0);
			PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS",0);
			PlayerPrefs.SetInt("PLAYER_POINTS",0);

			PlayerPrefs.SetInt("BENZIN_ALL",175);
			PlayerPrefs.SetInt("BENZIN_CURRENT",175);
			PlayerPrefs.SetInt("BENZIN_DOUBLEBAK",0);
			PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL",0);
			PlayerPrefs.SetInt("DTP_ALL",0);
			PlayerPrefs.SetInt("RESPECT",5);


			PlayerPrefs.SetInt("CARGO_ALL",0);
			PlayerPrefs.SetInt("ALL_BOOK",0);
			PlayerPrefs.SetInt("MAXIMUM_UPGRADE",0);
			PlayerPrefs.SetInt("COMPLETE_CARRER",0);
			
			
			// Save writes every value above to storage before the application is asked to quit.
			PlayerPrefs.Save();	
			
				
		// Ends the application straight after the reset, so static game values still held in
		// memory are dropped with the process. Unity ignores this call in the Editor, where play
		// continues with those in-memory values.
		Application.Quit();
	}


	/// <summary>
	/// Writes a default value for every settings key that OnEnable reads, plus CURRENT_TIME,
	/// RACIA_INCOMING, SCREEN and GAME_JOYSTICK, then saves and quits. Only PlayerPrefs change. No
	/// QualitySettings, resolution, listener volume, camera effect or RCC value is applied here,
	/// and progress keys are left alone.
	/// </summary>
	void DELETE_ALL_SETINGS () {			

		// CONTROL 0 is the first control mode, the one SET_CONTROL_1 selects.
		PlayerPrefs.SetInt("CONTROL",0);

		// A stored 0.5 shows as 5 on both sensitivity sliders. CC_SPEED 0.8 is the exact value
		// CHANGE_CC_80 writes, so OnEnable will tint the 80 button.
		PlayerPrefs.SetFloat("CONTROL_SPEED",0.5f);
		PlayerPrefs.SetFloat("ACS_SPEED",0.5f);
		PlayerPrefs.SetFloat("CC_SPEED",0.8f);

		// Volumes use the 0 to 1 stored scale: 0.1 shows as 10 on the master and engine sliders,
		// and 0.06 shows as 6 on the radio slider.
		PlayerPrefs.SetFloat("MASTER_VOLUME",0.1f);
		PlayerPrefs.SetFloat("RADIO_VOLUME",0.06f);
		PlayerPrefs.SetFloat("ENGINE_VOLUME",0.1f);


		// VIBRATE 0 tints the OFF button. TIME_OF_DAY and RAIN at 1 tint their middle buttons, and
		// HINTS 1 tints ON.
		PlayerPrefs.SetInt("GAME_JOYSTICK",0);
		PlayerPrefs.SetInt("VIBRATE",0);
		PlayerPrefs.SetInt("TIME_OF_DAY",1);
		PlayerPrefs.SetInt("RAIN",1);
		PlayerPrefs.SetInt("HINTS",1);

		PlayerPrefs.SetInt("CURRENT_TIME",8);
		
		// Stored as the exact string that OnEnable compares against for the English button.
		PlayerPrefs.SetString("LANGUAGE","ENGLISH");
		PlayerPrefs.SetInt("RACIA_INCOMING",1);

		// RESOLUTION 80 matches the 80 percent button. TEXTURE 2 is the HIGH option, and
		// GRAPHICS_PROFILE, VIEW_DISTANCE, TERRAIN and FILTER at 1 are their MED options.
		PlayerPrefs.SetInt("RESOLUTION",80);
		PlayerPrefs.SetInt("TEXTURE",2);
		PlayerPrefs.SetInt("GRAPHICS_PROFILE",1);
		PlayerPrefs.SetInt("VIEW_DISTANCE",1);
		PlayerPrefs.SetInt("TERRAIN",1);
		PlayerPrefs.SetInt("FILTER",1);
		PlayerPrefs.SetInt("VINTAGE",0);
		PlayerPrefs.SetInt("TRAFFIC",1);
		PlayerPrefs.SetInt("ANIMAL",1);
		PlayerPrefs.SetInt("LIGHT_QUALITY",0);
		PlayerPrefs.SetInt("SCREEN",0);
		PlayerPrefs.SetInt("SHADOW",0);
		PlayerPrefs.SetInt("CITIZENS",1);
		PlayerPrefs.SetInt("PEDESTRIAN",1);
		PlayerPrefs.SetInt("EVENTS",1);
		PlayerPrefs.SetInt("NOISE",0);
		// Saved before quitting, as in the progress reset.
		PlayerPrefs.Save();	
		
		Application.Quit();
	}
		

	/// <summary>
	/// On every 50th frame, when frameCount is divisible by 50, checks whether
	/// Input.GetJoystickNames reports any entry and updates the fourth control button. With a
	/// device present, the button becomes interactable, is painted unselected white unless mode 3
	/// is active, and gets a green label. With none present, the button is disabled and relabelled
	/// only when mode 3 is not selected. A selected joystick mode therefore keeps its button and
	/// text until OnEnable runs.
	/// </summary>
	void Update () {

		if (Time.frameCount % 50 == 0) {
			if (Input.GetJoystickNames().Length > 0) {
				CONTROL_4_BUT.GetComponent<Button> ().interactable=true;

				// Without this check, a selected joystick mode would lose its green selection
				// colour every 50 frames.
				if (GAME.CONTROL_TYPE!=3) {
					CONTROL_4_BUT.GetComponent<Image> ().color = new Color (1,1,1,0.95f);
				}

				if (GAME.LANGUAGE== "RUSSIAN") {		
					CONTROL_4_BUT_TXT.text ="Подключен";
				} else {
					CONTROL_4_BUT_TXT.text ="Connected";
				}
				// Only this branch sets the label colour. The not-found branches change the text
				// alone and keep whatever colour was last set.
				CONTROL_4_BUT_TXT.GetComponent<Text> ().color=new Color (0,1,0,1);

			} else {
				// With mode 3 selected and no device, Update changes nothing. OnEnable handles
				// that case by falling back to mode 0.
				if (GAME.CONTROL_TYPE!=3) {
				CONTROL_4_BUT.GetComponent<Button> ().interactable=false;


				if (GAME.LANGUAGE== "RUSSIAN") {		
					CONTROL_4_BUT_TXT.text ="не найден";
				} else {
					CONTROL_4_BUT_TXT.text ="not found";
				}
				}
			}
		}
		}

	/// <summary>
	/// Swaps MISC for the settings-reset confirmation panel. CLOSE and CANCEL below perform the
	/// reverse swap.
	/// </summary>
	public void OPEN_DELETE_ALL_SETTING () {		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MISC.SetActive(false);
		DELETE_ALL_SETTING.SetActive(true);
	}
	public void CLOSE_DELETE_ALL_SETTING () {		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MISC.SetActive(true);
		DELETE_ALL_SETTING.SetActive(false);
	}

	/// <summary>
	/// Hides both panels before the reset, which saves and quits. In the Editor, where Quit is
	/// ignored, the screen is left with no options panel showing.
	/// </summary>
	public void CONFIRM_DELETE_ALL_SETTING () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MISC.SetActive(false);
		DELETE_ALL_SETTING.SetActive(false);

		// Runs last, because the routine ends the application.
		DELETE_ALL_SETINGS ();
	}
	public void CANCEL_DELETE_ALL_SETTING () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MISC.SetActive(true);
		DELETE_ALL_SETTING.SetActive(false);
	}




	/// <summary>
	/// Same swap as OPEN_DELETE_ALL_SETTING, here for the progress-reset panel.
	/// </summary>
	public void OPEN_DELETE_ALL_SAVES () {
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MISC.SetActive(false);
		DELETE_ALL_SAVES.SetActive(true);
	}
	public void CLOSE_DELETE_ALL_SAVES () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MISC.SetActive(true);
		DELETE_ALL_SAVES.SetActive(false);
	}

	/// <summary>
	/// Same sequence as CONFIRM_DELETE_ALL_SETTING: both panels are hidden, then the progress reset
	/// runs, saves and quits.
	/// </summary>
	public void CONFIRM_DELETE_ALL_SAVES () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MISC.SetActive(false);
		DELETE_ALL_SAVES.SetActive(false);

		DELETE_ALL_SAVES_ ();
	}
	public void CANCEL_DELETE_ALL_SAVES () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MISC.SetActive(true);
		DELETE_ALL_SAVES.SetActive(false);
	}
	

	/// <summary>
	/// Replaces the MAIN hub with the video page. The other OPEN_ handlers follow the same pattern
	/// for their own page.
	/// </summary>
	public void OPEN_VIDEO () {
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MAIN.SetActive(false);
		VIDEO.SetActive(true);
	}
	/// <summary>
	/// Calls OnEnable directly to re-read every stored setting and repaint all highlights before
	/// returning. OnEnable already activates MAIN and hides VIDEO, so the two SetActive lines after
	/// it repeat that state. If joystick mode is stored and no joystick is reported, OnEnable also
	/// switches to mode 0, which plays a second click.
	/// </summary>
	public void CLOSE_VIDEO () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		OnEnable ();
		MAIN.SetActive(true);
		VIDEO.SetActive(false);
	}



	/// <summary>
	/// Opens the MISC page, which is also the page the two reset confirmation panels swap with.
	/// </summary>
	public void OPEN_MISC () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MAIN.SetActive(false);
		MISC.SetActive(true);
	}
	/// <summary>
	/// Unlike CLOSE_VIDEO, this and the other CLOSE_ handlers only swap panels back and do not
	/// re-run OnEnable.
	/// </summary>
	public void CLOSE_MISC () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MAIN.SetActive(true);
		MISC.SetActive(false);
	}
	

	public void OPEN_AUDIO () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MAIN.SetActive(false);
		AUDIO.SetActive(true);
	}
	public void CLOSE_AUDIO () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MAIN.SetActive(true);
		AUDIO.SetActive(false);
	}



	public void OPEN_CONTROL () {
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MAIN.SetActive(false);
		CONTROLS.SetActive(true);
	}
	public void CLOSE_CONTROL () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		MAIN.SetActive(true);
		CONTROLS.SetActive(false);
	}









	/// <summary>
	/// Mode 0: mobile controller type with both steering-wheel and accelerometer steering off, and
	/// GAME.JOYSTICK_ENABLE 0. CONTROL and GAME_JOYSTICK are saved at once, so OnEnable restores
	/// this mode on the next opening. OnEnable also calls this method to leave joystick mode when
	/// no joystick is found.
	/// </summary>
	public void SET_CONTROL_1 () {
		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;			
		GAME.CONTROL_TYPE = 0;
		// The stored CONTROL value is the same number as GAME.CONTROL_TYPE, which OnEnable reads
		// back to choose the highlighted button.
		PlayerPrefs.SetInt("CONTROL",GAME.CONTROL_TYPE);
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		RCC_Settings.instance.useAccelerometerForSteering = false;
		GAME.JOYSTICK_ENABLE = 0;
		PlayerPrefs.SetInt("GAME_JOYSTICK",GAME.JOYSTICK_ENABLE);
		PlayerPrefs.Save();	
		// The last four lines colour this button green and the other three the unselected white.
		// The other SET_CONTROL_ handlers do the same for their own button.
		CONTROL_1_BUT.GetComponent<Image>().color = new Color (0,1,0,1);
		CONTROL_2_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		CONTROL_3_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		CONTROL_4_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
	}
	
	/// <summary>
	/// Mode 1 differs from mode 0 only in turning RCC steering-wheel steering on.
	/// </summary>
	public void SET_CONTROL_2 () {		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;		
		GAME.CONTROL_TYPE = 1;
		PlayerPrefs.SetInt("CONTROL",GAME.CONTROL_TYPE);
		RCC_Settings.instance.useSteeringWheelForSteering = true;
		RCC_Settings.instance.useAccelerometerForSteering = false;
		GAME.JOYSTICK_ENABLE = 0;
		PlayerPrefs.SetInt("GAME_JOYSTICK",GAME.JOYSTICK_ENABLE);
		PlayerPrefs.Save();	
		CONTROL_2_BUT.GetComponent<Image>().color = new Color (0,1,0,1);
		
		CONTROL_1_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		CONTROL_3_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		CONTROL_4_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
	}
	
	/// <summary>
	/// Mode 2 turns accelerometer steering on and steering-wheel steering off, still with the
	/// mobile controller type.
	/// </summary>
	public void SET_CONTROL_3 () {		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Mobile;		
		GAME.CONTROL_TYPE = 2;
		PlayerPrefs.SetInt("CONTROL",GAME.CONTROL_TYPE);
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		RCC_Settings.instance.useAccelerometerForSteering = true;
		GAME.JOYSTICK_ENABLE = 0;
		PlayerPrefs.SetInt("GAME_JOYSTICK",GAME.JOYSTICK_ENABLE);
		PlayerPrefs.Save();	
		CONTROL_3_BUT.GetComponent<Image>().color = new Color (0,1,0,1);
		CONTROL_2_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		CONTROL_1_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		CONTROL_4_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
	}
	
	/// <summary>
	/// Mode 3 is the only mode that sets the Custom controller type and GAME.JOYSTICK_ENABLE to 1.
	/// Its steering flags match mode 2's. Update and OnEnable treat CONTROL_TYPE 3 specially when
	/// no joystick is reported.
	/// </summary>
	public void SET_CONTROL_4 () {		
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		RCC_Settings.Instance.controllerType = RCC_Settings.ControllerType.Custom;		
		GAME.CONTROL_TYPE = 3;
		GAME.JOYSTICK_ENABLE = 1;
		PlayerPrefs.SetInt("GAME_JOYSTICK",GAME.JOYSTICK_ENABLE);
		PlayerPrefs.SetInt("CONTROL",GAME.CONTROL_TYPE);
		RCC_Settings.instance.useSteeringWheelForSteering = false;
		RCC_Settings.instance.useAccelerometerForSteering = true;
		PlayerPrefs.Save();	
		CONTROL_4_BUT.GetComponent<Image>().color = new Color (0,1,0,1);
		CONTROL_3_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		CONTROL_2_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		CONTROL_1_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
	}
		
	/// <summary>
	/// The slider value is divided by 10 into GAME.SPEED_CONTROl. A value of 5 gives 0.5, which is
	/// stored and multiplied by 1.5 into UIButtonSensitivity, giving 0.75. A value of 0 stores 0.1
	/// and sets the sensitivity to 0.1 while GAME.SPEED_CONTROl stays 0; on the next OnEnable, the
	/// stored 0.1 puts the handle at 1.
	/// </summary>
	public void CHANGE_CONTROL_SPEED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		GAME.SPEED_CONTROl = SPEED_CONTROL_.GetComponent<Slider>().value/10;
		if (SPEED_CONTROL_.GetComponent<Slider>().value==0) {
			PlayerPrefs.SetFloat("CONTROL_SPEED", 0.1f);
			RCC_Settings.instance.UIButtonSensitivity=0.1f;
		} else {
			PlayerPrefs.SetFloat("CONTROL_SPEED", GAME.SPEED_CONTROl);
			RCC_Settings.instance.UIButtonSensitivity=GAME.SPEED_CONTROl*1.5f;
		}

		PlayerPrefs.Save();	
	}
	/// <summary>
	/// Same scaling as CHANGE_CONTROL_SPEED without the 1.5 factor. A value of 7 gives 0.7 for both
	/// the stored ACS_SPEED and gyroSensitivity, and a value of 0 is stored and applied as 0.1.
	/// </summary>
	public void CHANGE_ACS_SPEED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);			
		GAME.SPEED_ACS = ACS_SPEED_.GetComponent<Slider>().value/10;
		if (ACS_SPEED_.GetComponent<Slider>().value==0) {
			PlayerPrefs.SetFloat("ACS_SPEED", 0.1f);
			RCC_Settings.instance.gyroSensitivity=0.1f;
		} else {
			PlayerPrefs.SetFloat("ACS_SPEED", GAME.SPEED_ACS);
			RCC_Settings.instance.gyroSensitivity=GAME.SPEED_ACS;
		}

		PlayerPrefs.Save();	
	}
	

	/// <summary>
	/// Stores 0.6 under CC_SPEED, which is 60 divided by 100, and 60 in DAMAGE_SYSTEM.CC_SPEED.
	/// OnEnable compares the stored float exactly against 0.6, 0.8 and 1 to pick the button to
	/// tint, but it never sets DAMAGE_SYSTEM.CC_SPEED.
	/// </summary>
	public void CHANGE_CC_60 () {	
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);					
		PlayerPrefs.SetFloat("CC_SPEED", 0.6f);
		PlayerPrefs.Save();	
		CC_60KM.GetComponent<Image>().color = new Color (0, 0.8f, 0, 0.9f);
		CC_80KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		CC_100KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		DAMAGE_SYSTEM.CC_SPEED=60;
	}
	/// <summary>
	/// Same as CHANGE_CC_60 with 80: stores 0.8 and sets the static speed to 80.
	/// </summary>
	public void CHANGE_CC_80 () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);				
		PlayerPrefs.SetFloat("CC_SPEED", 0.8f);
		PlayerPrefs.Save();	
		CC_80KM.GetComponent<Image>().color = new Color (0, 0.8f, 0, 0.9f);
		CC_60KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		CC_100KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		DAMAGE_SYSTEM.CC_SPEED=80;
	}
	/// <summary>
	/// Same as CHANGE_CC_60 with 100: stores 1 and sets the static speed to 100.
	/// </summary>
	public void CHANGE_CC_100 () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);					
		PlayerPrefs.SetFloat("CC_SPEED", 1);
		PlayerPrefs.Save();	
		CC_100KM.GetComponent<Image>().color = new Color (0, 0.8f, 0, 0.9f);
		CC_80KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		CC_60KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		DAMAGE_SYSTEM.CC_SPEED=100;
	}






	/// <summary>
	/// Runs when the options object becomes active, and again from CLOSE_VIDEO. It shows MAIN,
	/// moves the sliders, loads GAME.CONTROL_TYPE, then tints each option group from its key. Each
	/// group is a chain of equality checks, so a stored value that no check matches leaves that
	/// group's colours as they were. A missing int key reads as 0, which picks the first button in
	/// every group except RESOLUTION. Quality, filtering, resolution, shadows and camera effects
	/// are not reapplied here.
	/// </summary>
	void OnEnable () {
		MAIN.SetActive(true);
		VIDEO.SetActive(false);
		AUDIO.SetActive(false);
		CONTROLS.SetActive(false);
		MISC.SetActive(false);
		
		// Stored 0 to 1 values are scaled to the sliders' 0 to 10 range, so 0.5 becomes 5.
		// Assigning Slider.value raises the slider's onValueChanged when the value changes, so any
		// handler wired to that event in the scene also runs here.
		SPEED_CONTROL_.value = PlayerPrefs.GetFloat("CONTROL_SPEED")*10;
		ACS_SPEED_.value = PlayerPrefs.GetFloat("ACS_SPEED")*10;


		// Read before the tint checks and the joystick check below, because both use it.
		GAME.CONTROL_TYPE = PlayerPrefs.GetInt("CONTROL");
		if (GAME.CONTROL_TYPE==0) {
			CONTROL_1_BUT.GetComponent<Image>().color = new Color (0,1,0,1);
			CONTROL_2_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
			CONTROL_3_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
			CONTROL_4_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		}
		if (GAME.CONTROL_TYPE==1) {
			CONTROL_2_BUT.GetComponent<Image>().color = new Color (0,1,0,1);
			CONTROL_1_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
			CONTROL_3_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
			CONTROL_4_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		}
		if (GAME.CONTROL_TYPE==2) {
			CONTROL_3_BUT.GetComponent<Image>().color = new Color (0,1,0,1);
			CONTROL_2_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
			CONTROL_1_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
			CONTROL_4_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		}
		if (GAME.CONTROL_TYPE==3) {
			CONTROL_4_BUT.GetComponent<Image>().color = new Color (0,1,0,1);
			CONTROL_3_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
			CONTROL_2_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
			CONTROL_1_BUT.GetComponent<Image>().color = new Color (1,1,1,0.95f);
		}



		// Same joystick logic as Update, except that with no joystick and mode 3 selected, it
		// disables the button and falls back to mode 0 through SET_CONTROL_1, which saves the
		// change and plays a click. With no joystick and another mode selected, the button and
		// label are left as they are.
		if (Input.GetJoystickNames().Length > 0) {
			CONTROL_4_BUT.GetComponent<Button> ().interactable=true;

			if (GAME.CONTROL_TYPE!=3) {
			CONTROL_4_BUT.GetComponent<Image> ().color = new Color (1,1,1,0.95f);
			}

			if (GAME.LANGUAGE== "RUSSIAN") {		
				CONTROL_4_BUT_TXT.text ="Подключен";
			} else {
				CONTROL_4_BUT_TXT.text ="Connected";
			}
			CONTROL_4_BUT_TXT.GetComponent<Text> ().color=new Color (0,1,0,1);
				
		} else {
			
			if (GAME.CONTROL_TYPE==3) {
					
				if (GAME.LANGUAGE== "RUSSIAN") {		
					CONTROL_4_BUT_TXT.text ="не найден";
				} else {
					CONTROL_4_BUT_TXT.text ="not found";
				}
						
				CONTROL_4_BUT.GetComponent<Button> ().interactable=false;
				// Runs after the control tints above, so SET_CONTROL_1's colours replace the mode
				// 3 highlight.
				SET_CONTROL_1 ();
			}
		}


		// Exact float comparisons: only 0.6, 0.8 and 1, the values the CHANGE_CC handlers write,
		// select a button. A missing key reads as 0 and leaves all three buttons with their
		// current colours.
		if (PlayerPrefs.GetFloat("CC_SPEED")==0.6f) {	
			CC_60KM.GetComponent<Image>().color = new Color (0, 0.8f, 0, 0.9f);
			CC_80KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
			CC_100KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		}
		if (PlayerPrefs.GetFloat("CC_SPEED")==0.8f) {	
			CC_80KM.GetComponent<Image>().color = new Color (0, 0.8f, 0, 0.9f);
			CC_60KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
			CC_100KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		}
		if (PlayerPrefs.GetFloat("CC_SPEED")==1) {	
			CC_100KM.GetComponent<Image>().color = new Color (0, 0.8f, 0, 0.9f);
			CC_60KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
			CC_80KM.GetComponent<Image>().color = new Color (0.3f, 0.3f, 0.3f, 0.6f);
		}

		// Every remaining group follows one pattern: the stored index picks the button that gets
		// (0.5, 0.9, 0, 0.85), and its siblings get (0, 0, 0, 0.4). Index 0 is the LOW button, so
		// GRAPHICS_PROFILE 2 tints HIGH.
		if (PlayerPrefs.GetInt("GRAPHICS_PROFILE")==0) {	
			GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f );
		}
		if (PlayerPrefs.GetInt("GRAPHICS_PROFILE")==1) {	
			GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f );
		}
		if (PlayerPrefs.GetInt("GRAPHICS_PROFILE")==2) {	
			GRAPHICS_PROFILE_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			GRAPHICS_PROFILE_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			GRAPHICS_PROFILE_HIGH.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f );
		}




		// RESOLUTION holds the percentage itself, not an index, so only 60, 70, 80, 90 and 100
		// tint a button. A missing key reads as 0 and tints none.
		if (PlayerPrefs.GetInt("RESOLUTION")==60) {	
			VIDEO_QUALITY_60.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VIDEO_QUALITY_70.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_80.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_90.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_100.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("RESOLUTION")==70) {	
			VIDEO_QUALITY_60.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_70.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VIDEO_QUALITY_80.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_90.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_100.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("RESOLUTION")==80) {	
			VIDEO_QUALITY_60.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_70.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_80.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VIDEO_QUALITY_90.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_100.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("RESOLUTION")==90) {	
			VIDEO_QUALITY_60.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_70.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_80.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_90.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VIDEO_QUALITY_100.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("RESOLUTION")==100) {	
			VIDEO_QUALITY_60.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_70.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_80.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_90.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIDEO_QUALITY_100.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		// TEXTURE 0 to 2 is the same index that SET_TEXTURE_ passes to SetQualityLevel. Only the
		// tint is restored here.
		if (PlayerPrefs.GetInt("TEXTURE")==0) {	
			TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TEXTURE")==1) {	
			TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TEXTURE")==2) {	
			TEXTURE_QUALITY_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TEXTURE_QUALITY_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TEXTURE_QUALITY_HIGH.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		// VIEW_DISTANCE and TERRAIN below each have four cases, 0 to 3 from LOW to ULTRA.
		if (PlayerPrefs.GetInt("VIEW_DISTANCE")==0) {	
			VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("VIEW_DISTANCE")==1) {	
			VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("VIEW_DISTANCE")==2) {	
			VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("VIEW_DISTANCE")==3) {	
			VIEW_DISTANCE_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VIEW_DISTANCE_ULTRA.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		if (PlayerPrefs.GetInt("TERRAIN")==0) {	
			TERRAIN_LOW.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TERRAIN_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_ULTRA.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TERRAIN")==1) {	
			TERRAIN_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_MED.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TERRAIN_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_ULTRA.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TERRAIN")==2) {	
			TERRAIN_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_HIGH.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TERRAIN_ULTRA.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TERRAIN")==3) {	
			TERRAIN_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TERRAIN_ULTRA.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		if (PlayerPrefs.GetInt("FILTER")==0) {	
			FILTER_LOW.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			FILTER_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			FILTER_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("FILTER")==1) {	
			FILTER_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			FILTER_MED.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			FILTER_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("FILTER")==2) {	
			FILTER_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			FILTER_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			FILTER_HIGH.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		// Only the button tint is restored. The SHADOW and SHADOW2 objects keep whatever active
		// state they already have.
		if (PlayerPrefs.GetInt("SHADOW")==0) {	
			SHADOW_OFF.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			SHADOW_ON.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("SHADOW")==1) {	
			SHADOW_OFF.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			SHADOW_ON.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		if (PlayerPrefs.GetInt("VINTAGE")==0) {	
			VINTAGE_OFF.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VINTAGE_ON.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("VINTAGE")==1) {	
			VINTAGE_OFF.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			VINTAGE_ON.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		if (PlayerPrefs.GetInt("TRAFFIC")==0) {	
			TRAFFIC_LOW.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TRAFFIC_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TRAFFIC_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TRAFFIC")==1) {	
			TRAFFIC_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TRAFFIC_MED.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TRAFFIC_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TRAFFIC")==2) {	
			TRAFFIC_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TRAFFIC_MED.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			TRAFFIC_HIGH.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		if (PlayerPrefs.GetInt("ANIMAL")==0) {	
			ANIMALS_OFF.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			ANIMALS_ON.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("ANIMAL")==1) {	
			ANIMALS_OFF.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			ANIMALS_ON.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		if (PlayerPrefs.GetInt("CITIZENS")==0) {	
			CITIZEN_OFF.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			CITIZEN_ON.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("CITIZENS")==1) {	
			CITIZEN_OFF.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			CITIZEN_ON.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		// The ON and OFF lines come in a different order from the other toggles, but the result is
		// the same: 0 tints OFF and 1 tints ON.
		if (PlayerPrefs.GetInt("PEDESTRIAN")==0) {	
			PEDESTR_ON.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			PEDESTR_OFF.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}
		if (PlayerPrefs.GetInt("PEDESTRIAN")==1) {	
			PEDESTR_ON.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			PEDESTR_OFF.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}

		if (PlayerPrefs.GetInt("LIGHT_QUALITY")==0) {	
			LIGHT_LOW.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
			LIGHT_HIGH.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("LIGHT_QUALITY")==1) {	
			LIGHT_LOW.GetComponent<Image>().color = new Color (0, 0, 0, 0.4f);
			LIGHT_HIGH.GetComponent<Image>().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}



		// Compared as strings. Only the exact values written by SET_LANGUAGE_ENG and
		// SET_LANGUAGE_RUS tint a button.
		if (PlayerPrefs.GetString("LANGUAGE")== "ENGLISH") {
			LANGUAGE_ENG.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			LANGUAGE_RUS.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetString("LANGUAGE")== "RUSSIAN") {
			LANGUAGE_RUS.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			LANGUAGE_ENG.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}


		if (PlayerPrefs.GetInt("VIBRATE")==0) {
			VIBRATE_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			VIBRATE_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("VIBRATE")==1) {
			VIBRATE_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			VIBRATE_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}

		if (PlayerPrefs.GetInt("HINTS")==0) {
			HINTS_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			HINTS_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("HINTS")==1) {
			HINTS_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			HINTS_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}



		if (PlayerPrefs.GetInt("RAIN")==0) {
			RAIN_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			RAIN_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			RAIN_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("RAIN")==1) {
			RAIN_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			RAIN_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			RAIN_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("RAIN")==2) {
			RAIN_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			RAIN_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			RAIN_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}


		if (PlayerPrefs.GetInt("TIME_OF_DAY")==0) {
			TIME_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TIME_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			TIME_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TIME_OF_DAY")==1) {
			TIME_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			TIME_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			TIME_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("TIME_OF_DAY")==2) {
			TIME_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			TIME_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			TIME_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		}


		if (PlayerPrefs.GetInt("EVENTS")==0) {
			EVENTS_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			EVENTS_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			EVENTS_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("EVENTS")==1) {
			EVENTS_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			EVENTS_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
			EVENTS_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("EVENTS")==2) {
			EVENTS_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			EVENTS_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			EVENTS_HIGH.GetComponent<Image> ().color = new Color (0.5f,0.9f, 0, 0.85f);
		}


		if (PlayerPrefs.GetInt("NOISE")==0) {
			NOISE_OFF.GetComponent<Image> ().color = new Color (0.5f,0.9f, 0, 0.85f);
			NOISE_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		}
		if (PlayerPrefs.GetInt("NOISE")==1) {
			NOISE_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
			NOISE_ON.GetComponent<Image> ().color = new Color (0.5f,0.9f, 0, 0.85f);
		}






				// Volumes are stored on 0 to 1 and shown on 0 to 100, the inverse of the CHANGE_
				// volume handlers, so a stored 0.06 gives 6. As with the sensitivity sliders,
				// assigning value fires the sliders' change events.
				MASTER_VOLUME_.value = PlayerPrefs.GetFloat("MASTER_VOLUME")*100;
				RADIO_VOLUME_.value = PlayerPrefs.GetFloat("RADIO_VOLUME")*100;
				ENGINE_VOLUME_.value = PlayerPrefs.GetFloat("ENGINE_VOLUME")*100;


				


	}
	

	/// <summary>
	/// The EVENTS, TIME_OF_DAY and RAIN handlers each tint one of three buttons, store 0, 1 or 2
	/// under their key and save. None of them applies anything live in this class.
	/// </summary>
	public void SET_EVENTS_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		EVENTS_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		EVENTS_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		EVENTS_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("EVENTS",0);
		PlayerPrefs.Save();
	}
	public void SET_EVENTS_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		EVENTS_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		EVENTS_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		EVENTS_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("EVENTS",1);
		PlayerPrefs.Save();
	}
	public void SET_EVENTS_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		EVENTS_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		EVENTS_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		EVENTS_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("EVENTS",2);
		PlayerPrefs.Save();
	}











	/// <summary>
	/// Time-of-day handlers store 0, 1 or 2 under TIME_OF_DAY. DELETE_ALL_SETINGS resets this key
	/// to 1.
	/// </summary>
	public void SET_TIME_OF_DAY_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TIME_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TIME_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TIME_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TIME_OF_DAY",0);
		PlayerPrefs.Save();
	}
	public void SET_TIME_OF_DAY_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TIME_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TIME_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TIME_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TIME_OF_DAY",1);
		PlayerPrefs.Save();
	}
	public void SET_TIME_OF_DAY_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TIME_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TIME_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TIME_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("TIME_OF_DAY",2);
		PlayerPrefs.Save();
	}












	/// <summary>
	/// Rain handlers store 0, 1 or 2 under RAIN, following the same pattern as EVENTS.
	/// </summary>
	public void SET_RAIN_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		RAIN_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		RAIN_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		RAIN_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("RAIN",0);
		PlayerPrefs.Save();
	}
	public void SET_RAIN_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		RAIN_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		RAIN_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		RAIN_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("RAIN",1);
		PlayerPrefs.Save();
	}
	public void SET_RAIN_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		RAIN_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		RAIN_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		RAIN_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("RAIN",2);
		PlayerPrefs.Save();
	}











	/// <summary>
	/// Stores NOISE 0 and disables UBSimplesNoisePE on all three cameras. A camera without that
	/// component makes GetComponent return null, and the call throws before Save is reached.
	/// </summary>
	public void SET_NOISE_OFF () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		NOISE_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		NOISE_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("NOISE",0);
		CAM1.GetComponent<UBSimplesNoisePE>().enabled = false;
		CAM2.GetComponent<UBSimplesNoisePE>().enabled = false;
		CAM3.GetComponent<UBSimplesNoisePE>().enabled = false;
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Enables the same component on all three cameras. In this class the component state is
	/// changed only here and in SET_NOISE_OFF.
	/// </summary>
	public void SET_NOISE_ON () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		NOISE_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		NOISE_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("NOISE",1);
		CAM1.GetComponent<UBSimplesNoisePE>().enabled = true;
		CAM2.GetComponent<UBSimplesNoisePE>().enabled = true;
		CAM3.GetComponent<UBSimplesNoisePE>().enabled = true;
		PlayerPrefs.Save();
	}








	/// <summary>
	/// Hint and vibrate handlers only tint and store. Nothing in this class reads HINTS or VIBRATE
	/// apart from OnEnable's tinting.
	/// </summary>
	public void SET_HINTS_OFF () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		HINTS_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		HINTS_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("HINTS",0);
		PlayerPrefs.Save();
	}
	public void SET_HINTS_ON () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		HINTS_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		HINTS_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("HINTS",1);
		PlayerPrefs.Save();
	}








	public void SET_VIBRATE_OFF () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIBRATE_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIBRATE_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("VIBRATE",0);
		PlayerPrefs.Save();
	}
	public void SET_VIBRATE_ON () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIBRATE_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIBRATE_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("VIBRATE",1);
		PlayerPrefs.Save();
	}









	/// <summary>
	/// Saves LANGUAGE before Application.LoadLevel(0), so the new value is already stored when the
	/// scene at build index 0 loads. The tint set just before only shows until that load.
	/// </summary>
	public void SET_LANGUAGE_ENG () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		LANGUAGE_ENG.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		LANGUAGE_RUS.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetString("LANGUAGE","ENGLISH");
		PlayerPrefs.Save();
		// Loading the scene ends this screen, so no return to the options panel follows.
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Same sequence as SET_LANGUAGE_ENG, storing RUSSIAN instead.
	/// </summary>
	public void SET_LANGUAGE_RUS () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		LANGUAGE_RUS.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		LANGUAGE_ENG.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetString("LANGUAGE","RUSSIAN");
		PlayerPrefs.Save();
		Application.LoadLevel (0);
	}







	/// <summary>
	/// The 0 to 100 slider value is divided by 100 for GAME.MASTER_VOLUME and storage, then
	/// multiplied by 10 for AudioListener.volume. A slider value of 10 stores 0.1 and sets the
	/// listener to 1; a value of 5 sets it to 0.5. No click plays here, unlike the button handlers.
	/// </summary>
	public void CHANGE_MASTER_VOLUME () {		
				GAME.MASTER_VOLUME = MASTER_VOLUME_.GetComponent<Slider>().value/100;
				PlayerPrefs.SetFloat("MASTER_VOLUME", GAME.MASTER_VOLUME);
				PlayerPrefs.Save ();	
				AudioListener.volume = GAME.MASTER_VOLUME*10;
			
	}



	/// <summary>
	/// Only updates GAME.RADIO_VOLUME and the stored key on the same divide-by-100 scale. Nothing
	/// in this class applies it to an audio source.
	/// </summary>
	public void CHANGE_RADIO_VOLUME () {
		GAME.RADIO_VOLUME = RADIO_VOLUME_.GetComponent<Slider>().value/100;
		PlayerPrefs.SetFloat("RADIO_VOLUME", GAME.RADIO_VOLUME);
		PlayerPrefs.Save ();	
		
	}


	/// <summary>
	/// Same as the radio handler, for GAME.ENGINE_VOLUME.
	/// </summary>
	public void CHANGE_ENGINE_VOLUME () {
		GAME.ENGINE_VOLUME = ENGINE_VOLUME_.GetComponent<Slider>().value/100;
		PlayerPrefs.SetFloat("ENGINE_VOLUME", GAME.ENGINE_VOLUME);
		PlayerPrefs.Save ();	
		
	}








	/// <summary>
	/// Light quality handlers only tint and store 0 or 1. Nothing here changes lighting.
	/// </summary>
	public void SET_LIGHT_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		LIGHT_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		LIGHT_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("LIGHT_QUALITY",0);
		PlayerPrefs.Save();
	}
	public void SET_LIGHT_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		LIGHT_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		LIGHT_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("LIGHT_QUALITY",1);
		PlayerPrefs.Save();
	}




	/// <summary>
	/// Pedestrian, citizen and animal handlers below only tint and store 0 for OFF or 1 for ON.
	/// </summary>
	public void SET_PEDESTRIAN_OFF () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		PEDESTR_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PEDESTR_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("PEDESTRIAN",0);
		PlayerPrefs.Save();
	}
	public void SET_PEDESTRIAN_ON () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		PEDESTR_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PEDESTR_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("PEDESTRIAN",1);
		PlayerPrefs.Save();
	}


	public void SET_CITIZEN_OFF () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		CITIZEN_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		CITIZEN_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("CITIZENS",0);
		PlayerPrefs.Save();
	}
	public void SET_CITIZEN_ON () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		CITIZEN_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		CITIZEN_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("CITIZENS",1);
		PlayerPrefs.Save();
	}



	public void SET_ANIMAL_OFF () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		ANIMALS_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		ANIMALS_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("ANIMAL",0);
		PlayerPrefs.Save();
	}
	public void SET_ANIMAL_ON () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		ANIMALS_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		ANIMALS_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("ANIMAL",1);
		PlayerPrefs.Save();
	}



	/// <summary>
	/// Traffic handlers are listed HIGH to LOW and store 2, 1 and 0 in that order. Only the tint
	/// and the key change.
	/// </summary>
	public void SET_TRAFFIC_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TRAFFIC_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TRAFFIC_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TRAFFIC_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("TRAFFIC",2);
		PlayerPrefs.Save();
	}
	public void SET_TRAFFIC_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TRAFFIC_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TRAFFIC_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TRAFFIC_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TRAFFIC",1);
		PlayerPrefs.Save();
	}
	public void SET_TRAFFIC_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TRAFFIC_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TRAFFIC_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TRAFFIC_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TRAFFIC",0);
		PlayerPrefs.Save();
	}






	/// <summary>
	/// Disables CC_Vintage on all three cameras before tinting and storing. As with noise, each
	/// camera must carry the component, or GetComponent returns null and the call throws.
	/// </summary>
	public void SET_VINTAGE_OFF () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		CAM1.GetComponent<CC_Vintage>().enabled = false;
		CAM2.GetComponent<CC_Vintage>().enabled = false;
		CAM3.GetComponent<CC_Vintage>().enabled = false;
		VINTAGE_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VINTAGE_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("VINTAGE",0);
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Enables CC_Vintage on the three cameras and stores VINTAGE 1.
	/// </summary>
	public void SET_VINTAGE_ON () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		CAM1.GetComponent<CC_Vintage>().enabled = true;
		CAM2.GetComponent<CC_Vintage>().enabled = true;
		CAM3.GetComponent<CC_Vintage>().enabled = true;
		VINTAGE_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VINTAGE_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("VINTAGE",1);
		PlayerPrefs.Save();
	}





		/// <summary>
		/// Besides the tint and the key, deactivates both SHADOW objects. SET_SHADOW_ON activates
		/// them again.
		/// </summary>
		public void SET_SHADOW_OFF () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		SHADOW_OFF.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		SHADOW_ON.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);

		PlayerPrefs.SetInt("SHADOW",0);
		SHADOW2.SetActive(false);
		SHADOW.SetActive(false);

		
		PlayerPrefs.Save();

	}
	public void SET_SHADOW_ON () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		SHADOW_OFF.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		SHADOW_ON.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);

		PlayerPrefs.SetInt("SHADOW",1);
		SHADOW2.SetActive(true);
		SHADOW.SetActive(true);

		PlayerPrefs.Save();

	}






	/// <summary>
	/// FILTER 0, 1 and 2 map to AnisotropicFiltering Disable, Enable and ForceEnable, applied at
	/// once through QualitySettings.
	/// </summary>
	public void SET_FILTER_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		FILTER_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		FILTER_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		FILTER_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("FILTER",0);

		QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;

		PlayerPrefs.Save();

	}
	public void SET_FILTER_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		FILTER_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		FILTER_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		FILTER_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("FILTER",1);

		QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;

		PlayerPrefs.Save();
	}
	/// <summary>
	/// Here QualitySettings is set before the key is stored, the reverse of LOW and MED. All three
	/// end in the same saved state.
	/// </summary>
	public void SET_FILTER_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		FILTER_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		FILTER_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		FILTER_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
	
		QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;

		PlayerPrefs.SetInt("FILTER",2);
		PlayerPrefs.Save();
	}







	/// <summary>
	/// Terrain handlers only tint and store 0 to 3. Nothing in this class applies terrain detail.
	/// </summary>
	public void SET_TERRAIN_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TERRAIN_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TERRAIN_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_ULTRA.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TERRAIN",0);
		
		PlayerPrefs.Save();
	}
	public void SET_TERRAIN_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TERRAIN_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TERRAIN_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_ULTRA.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TERRAIN",1);
		
		PlayerPrefs.Save();
	}
	public void SET_TERRAIN_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TERRAIN_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TERRAIN_ULTRA.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TERRAIN",2);

		PlayerPrefs.Save();
	}
	public void SET_TERRAIN_ULTRA () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TERRAIN_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TERRAIN_ULTRA.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("TERRAIN",3);

		PlayerPrefs.Save();
	}






	/// <summary>
	/// View distance handlers only tint and store 0 to 3 from LOW to ULTRA.
	/// </summary>
	public void SET_DISTANCE_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIEW_DISTANCE_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIEW_DISTANCE_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_ULTRA.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("VIEW_DISTANCE",0);
		PlayerPrefs.Save();
	}
	public void SET_DISTANCE_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIEW_DISTANCE_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIEW_DISTANCE_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_ULTRA.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("VIEW_DISTANCE",1);
		PlayerPrefs.Save();
	}
	public void SET_DISTANCE_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIEW_DISTANCE_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIEW_DISTANCE_ULTRA.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("VIEW_DISTANCE",2);
		PlayerPrefs.Save();
	}
		public void SET_DISTANCE_ULTRA () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIEW_DISTANCE_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIEW_DISTANCE_ULTRA.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("VIEW_DISTANCE",3);
		PlayerPrefs.Save();
	}











	/// <summary>
	/// The profiles differ only in frame pacing. LOW waits for every second vertical blank
	/// (vSyncCount 2, about 30 fps on a 60 Hz display), MED turns vSync off and caps at 45 fps, and
	/// HIGH syncs to every blank. While vSync is on, Unity ignores targetFrameRate, so the -1 in
	/// LOW and HIGH only clears a cap left by MED.
	/// </summary>
	public void SET_GRAPHICS_PROFILE_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GRAPHICS_PROFILE_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		GRAPHICS_PROFILE_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		GRAPHICS_PROFILE_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("GRAPHICS_PROFILE",0);		

				QualitySettings.vSyncCount=2;
				Application.targetFrameRate=-1;


		PlayerPrefs.Save();
	}
	public void SET_GRAPHICS_PROFILE_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GRAPHICS_PROFILE_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		GRAPHICS_PROFILE_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		GRAPHICS_PROFILE_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("GRAPHICS_PROFILE",1);
		


				// vSyncCount must be 0 for the 45 fps target to take effect.
				QualitySettings.vSyncCount=0;
				Application.targetFrameRate=45;

		PlayerPrefs.Save();
	}
	public void SET_GRAPHICS_PROFILE_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		GRAPHICS_PROFILE_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		GRAPHICS_PROFILE_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		GRAPHICS_PROFILE_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("GRAPHICS_PROFILE",2);
		
				// One sync per vertical blank, so the frame rate follows the display's refresh
				// rate.
				QualitySettings.vSyncCount=1;
				Application.targetFrameRate=-1;
		
		PlayerPrefs.Save();
	}






	/// <summary>
	/// Despite the key name, each option switches the whole Unity quality level to index 0, 1 or 2,
	/// so the project's quality list needs at least three levels. A level change applies every
	/// value that level defines, vSyncCount and anisotropic filtering included, so it can override
	/// what the graphics profile and filter handlers set earlier.
	/// </summary>
	public void SET_TEXTURE_LOW () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TEXTURE_QUALITY_LOW.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TEXTURE_QUALITY_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TEXTURE_QUALITY_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TEXTURE",0);
			// The stored TEXTURE value and the quality level index are the same number in all
			// three handlers.
			QualitySettings.SetQualityLevel(0);
		PlayerPrefs.Save();
	}
	public void SET_TEXTURE_MED () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TEXTURE_QUALITY_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TEXTURE_QUALITY_MED.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		TEXTURE_QUALITY_HIGH.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("TEXTURE",1);
			QualitySettings.SetQualityLevel(1);
		PlayerPrefs.Save();
	}
	public void SET_TEXTURE_HIGH () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		TEXTURE_QUALITY_LOW.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TEXTURE_QUALITY_MED.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		TEXTURE_QUALITY_HIGH.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("TEXTURE",2);
			QualitySettings.SetQualityLevel(2);
		PlayerPrefs.Save();
	}






	/// <summary>
	/// Writes RESOLUTION first, because the size is then computed from the stored value. The native
	/// size SCR_WIDTH × SCR_HEIGHT is scaled by that percent with integer arithmetic in full
	/// screen: 1920 × 1080 at 60 gives 1152 × 648, and 1366 × 70 / 100 truncates 956.2 to 956.
	/// SCR_WIDTH and SCR_HEIGHT must have been stored elsewhere, since a missing key reads as 0.
	/// </summary>
	public void SET_VIDEO_60 () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIDEO_QUALITY_60.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIDEO_QUALITY_70.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_80.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_90.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_100.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("RESOLUTION",60);

		// Multiplying before dividing keeps the precision: 1080 × 60 is 64800, and dividing by 100
		// gives 648.
		Screen.SetResolution (PlayerPrefs.GetInt ("SCR_WIDTH") * PlayerPrefs.GetInt ("RESOLUTION") / 100, 
			PlayerPrefs.GetInt ("SCR_HEIGHT") * PlayerPrefs.GetInt ("RESOLUTION") / 100, true);

		PlayerPrefs.Save();
	}
	/// <summary>
	/// Same as SET_VIDEO_60 at 70 percent: 1920 × 1080 becomes 1344 × 756.
	/// </summary>
	public void SET_VIDEO_70 () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIDEO_QUALITY_60.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_70.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIDEO_QUALITY_80.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_90.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_100.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("RESOLUTION",70);

		Screen.SetResolution (PlayerPrefs.GetInt ("SCR_WIDTH") * PlayerPrefs.GetInt ("RESOLUTION") / 100, 
			PlayerPrefs.GetInt ("SCR_HEIGHT") * PlayerPrefs.GetInt ("RESOLUTION") / 100, true);
		
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Same as SET_VIDEO_60 at 80 percent, the default written by DELETE_ALL_SETINGS: 1920 × 1080
	/// becomes 1536 × 864.
	/// </summary>
	public void SET_VIDEO_80 () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIDEO_QUALITY_60.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_70.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_80.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIDEO_QUALITY_90.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_100.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("RESOLUTION",80);

		Screen.SetResolution (PlayerPrefs.GetInt ("SCR_WIDTH") * PlayerPrefs.GetInt ("RESOLUTION") / 100, 
			PlayerPrefs.GetInt ("SCR_HEIGHT") * PlayerPrefs.GetInt ("RESOLUTION") / 100, true);
		
		PlayerPrefs.Save();
	}
	/// <summary>
	/// Same as SET_VIDEO_60 at 90 percent: 1920 × 1080 becomes 1728 × 972.
	/// </summary>
	public void SET_VIDEO_90 () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIDEO_QUALITY_60.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_70.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_80.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_90.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		VIDEO_QUALITY_100.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		PlayerPrefs.SetInt("RESOLUTION",90);

		Screen.SetResolution (PlayerPrefs.GetInt ("SCR_WIDTH") * PlayerPrefs.GetInt ("RESOLUTION") / 100, 
			PlayerPrefs.GetInt ("SCR_HEIGHT") * PlayerPrefs.GetInt ("RESOLUTION") / 100, true);
		
		PlayerPrefs.Save();
	}
	/// <summary>
	/// At 100 percent the computed size equals the stored SCR_WIDTH and SCR_HEIGHT exactly.
	/// </summary>
	public void SET_VIDEO_100 () {
		AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
		VIDEO_QUALITY_60.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_70.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_80.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_90.GetComponent<Image> ().color = new Color (0, 0, 0, 0.4f);
		VIDEO_QUALITY_100.GetComponent<Image> ().color = new Color (0.5f, 0.9f, 0, 0.85f);
		PlayerPrefs.SetInt("RESOLUTION",100);

		Screen.SetResolution (PlayerPrefs.GetInt ("SCR_WIDTH") * PlayerPrefs.GetInt ("RESOLUTION") / 100, 
			PlayerPrefs.GetInt ("SCR_HEIGHT") * PlayerPrefs.GetInt ("RESOLUTION") / 100, true);
		
		PlayerPrefs.Save();
	}

}
