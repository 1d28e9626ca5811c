/*
 * Drives the in-car radio panel: opening and closing it, turning playback on and off, and stepping
 * through a station slot that UPDATE_INFO turns into a frequency label, genre text and station
 * picture. The slot and a few flags are static fields, so every instance and any other script
 * share one state, and Awake resets that state on load. Slots -1 through 3 play through the music
 * component on RADIO_MANAGER. Slot 4 is the MP3 player, where that component is switched off and
 * MusicPlayer is switched on instead. Slot 4 is reachable only when MP3_FUNCTION is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RADIO_ : MonoBehaviour 
{
public Material RADIO__;
public Texture RADIO_oFF;
public Texture RADIO_on;
public GameObject LEVEL_SONG;
public GameObject LEVEL_SONG_BKG;
public GameObject PLAYER_WINDOW;

public Sprite ROCK_IMG;
public Sprite MY_IMG;
public Sprite RAP_IMG;
public Sprite POP_IMG;
public Sprite SHANSON_IMG;
public Sprite ELECTRO_IMG;
public Sprite CLEAR_IMG;

public GameObject RADIO_MANAGER;
public GameObject SONG_NAME;
public GameObject SONG_HENRE;
public GameObject SONG_FM;
public GameObject SONG_IMAGE;

public GameObject RADIO_OBJ;
public GameObject RADIO_BUTTON;
public GameObject RACIA_BUTTON;
public AudioClip CLICK;
public AudioClip NOISE;

/// <summary>
/// Current station slot: -1 to 3, or -1 to 4 when MP3_FUNCTION is 1. Slot -1 is the 98.5 FM
/// station, and every start from PLAY_BUTTON begins there.
/// </summary>
public static int RADIO_STATION;
/// <summary>
/// Set to 1 by play, next and previous, and back to 0 by stop.
/// </summary>
public static int RADIO_STATION_SEL;
/// <summary>
/// Set to 1 whenever next or previous lands on slot 4; nothing in this class clears it.
/// </summary>
public static int PLAY_PLEER;
/// <summary>
/// Only read in this class, to decide whether the station cycle includes slot 4.
/// </summary>
public static int MP3_FUNCTION;

public GameObject PLAY_BUTTON_OBJ;
public GameObject STOP_BUTTON_OBJ;
public GameObject NEXT_BUTTON_OBJ;
public GameObject PREV_BUTTON_OBJ;

/// <summary>
/// Puts the radio in its off state: stopped, on slot -1, with placeholder labels, the off texture
/// on the shared material, and the player widgets hidden.
/// </summary>
void Awake()
{
RADIO_STATION = -1;
RADIO_STATION_SEL = 0;
PLAY_PLEER = 0;

RADIO_OBJ.SetActive(false);
STOP_BUTTON_OBJ.SetActive(false);
SONG_NAME.GetComponent<Text>().text = "..........";
SONG_FM.GetComponent<Text>().text = "000.0 FM";
SONG_HENRE.GetComponent<Text>().text = string.Empty;
SONG_IMAGE.GetComponent<Image>().sprite = CLEAR_IMG;
PLAYER_WINDOW.SetActive(false);
RADIO__.mainTexture = RADIO_oFF;
LEVEL_SONG.SetActive(false);
LEVEL_SONG_BKG.SetActive(false);
}

public void OPEN_RADIO()
{
AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
RADIO_OBJ.SetActive(true);
RADIO_BUTTON.SetActive(false);
RACIA_BUTTON.SetActive(false);
}

public void CLOSE_RADIO()
{
AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
RADIO_OBJ.SetActive(false);
RADIO_BUTTON.SetActive(true);
// PlayerPrefs.GetInt returns 0 for a missing key, so this button stays hidden until FIRST_GRUZ has
// been saved as 1.
if(PlayerPrefs.GetInt("FIRST_GRUZ") == 1){
RACIA_BUTTON.SetActive(true);
}
}

public void PLAY_BUTTON()
{
	 // If the guarded block below runs, it resets the slot to -1, and UPDATE_INFO then hides these
	 // slot-4 widgets again.
	 if(RADIO_STATION == 4){
		LEVEL_SONG.SetActive(true);
		LEVEL_SONG_BKG.SetActive(true);
	}
     RADIO__.mainTexture = RADIO_on;
     // Only a stopped radio, with the manager inactive, is started. Pressing play while it is
     // already playing changes nothing except the material texture.
     if(RADIO_MANAGER.activeInHierarchy == false){
	 RADIO_MANAGER.GetComponent<music>().enabled = true;
     RADIO_STATION_SEL = 1;
	 RADIO_STATION = -1;
	 AudioSource.PlayClipAtPoint(NOISE,Camera.main.transform.position);
     RADIO_MANAGER.SetActive(true);
	 PLAY_BUTTON_OBJ.SetActive(false);
     STOP_BUTTON_OBJ.SetActive(true); 
	 UPDATE_INFO();
}
}

/// <summary>
/// Turns the radio off but leaves RADIO_STATION as it is; the next PLAY_BUTTON call starts from
/// slot -1 anyway.
/// </summary>
public void STOP_BUTTON()
{
	LEVEL_SONG.SetActive(false);
	LEVEL_SONG_BKG.SetActive(false);
    RADIO_STATION_SEL = 0;
    RADIO__.mainTexture = RADIO_oFF;
    // Only slot 4 has the player window and MusicPlayer switched on by UPDATE_INFO, so only there
    // must they be shut down.
    if(RADIO_STATION == 4){
    PLAYER_WINDOW.SetActive(false);
    RADIO_MANAGER.gameObject.GetComponent<MusicPlayer>().enabled = false;
}
    SONG_NAME.GetComponent<Text>().text = "..........";
	SONG_FM.GetComponent<Text>().text = "000.0 FM";
	SONG_HENRE.GetComponent<Text>().text = string.Empty;
	SONG_IMAGE.GetComponent<Image>().sprite = CLEAR_IMG;
	AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
    RADIO_MANAGER.SetActive(false);
	PLAY_BUTTON_OBJ.SetActive(true);
    STOP_BUTTON_OBJ.SetActive(false);
}

/// <summary>
/// Steps forward one slot, but only while the manager is active. The song name is reset to dots
/// even when that check fails.
/// </summary>
public void NEXT_BUTTON()
{
    SONG_NAME.GetComponent<Text>().text = "..........";
    if(RADIO_MANAGER.activeInHierarchy == true & RADIO_MANAGER.GetComponent<music>().name != string.Empty){
	RADIO_MANAGER.GetComponent<music>().enabled = true;
	AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
    RADIO_STATION_SEL = 1;
	RADIO_STATION = RADIO_STATION + 1;
	PLAYER_WINDOW.SetActive(false);
	// Leaving slot 4 turns the player off; UPDATE_INFO turns it back on for slot 4.
	RADIO_MANAGER.GetComponent<MusicPlayer>().enabled = false;
	 // Wrap example: with MP3_FUNCTION 0, slot 3 becomes 4, which is >= 4, so it goes back to -1.
	 // With MP3_FUNCTION 1, slot 4 becomes 5 and goes back to -1, so slot 4 can be reached.
	 if(MP3_FUNCTION == 1){
	   if(RADIO_STATION >= 5){
       RADIO_STATION = -1;
	  }
	} else {
		if(RADIO_STATION >= 4){
        RADIO_STATION = -1;
		}
	}

	// The music component was enabled just above, so on slot 4 it must be turned off here to hand
	// playback over to the MP3 player.
	if(RADIO_STATION == 4){
	    PLAY_PLEER = 1;
		PLAYER_WINDOW.SetActive(true);
		RADIO_MANAGER.GetComponent<music>().enabled = false;
	}
	UPDATE_INFO();
}
}

/// <summary>
/// Does the same as NEXT_BUTTON, stepping backwards.
/// </summary>
public void PREV_BUTTON()
{
    SONG_NAME.GetComponent<Text>().text = "..........";
    if(RADIO_MANAGER.activeInHierarchy == true & RADIO_MANAGER.GetComponent<music>().name != string.Empty){
    RADIO_MANAGER.GetComponent<music>().enabled = true;
    AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
    RADIO_STATION_SEL = 1;
	RADIO_STATION = RADIO_STATION - 1;
	PLAYER_WINDOW.SetActive(false);
	// Leaving slot 4 turns the player off; UPDATE_INFO turns it back on for slot 4.
	RADIO_MANAGER.GetComponent<MusicPlayer>().enabled = false;
	 // Going below -1 wraps to the last slot: from -1, the value -2 becomes 4 when MP3_FUNCTION is
	 // 1, and 3 otherwise.
	 if(MP3_FUNCTION == 1){
	   if(RADIO_STATION <= -2){
       RADIO_STATION = 4;
	  }
	} else {
		if(RADIO_STATION <= -2){
        RADIO_STATION = 3;
		}
	}

	if(RADIO_STATION == 4){
	    PLAY_PLEER = 1;
		PLAYER_WINDOW.SetActive(true);
        RADIO_MANAGER.GetComponent<music>().enabled = false;
	}
	UPDATE_INFO();
}
}

/// <summary>
/// Refreshes the labels and picture for the current slot. The checks exclude each other, so at most
/// one block runs, and a slot outside -1..4 leaves the display as it is. The radio slots hide the
/// level widgets and choose Russian or English genre text from GAME.LANGUAGE. Song names are not
/// set here.
/// </summary>
public void UPDATE_INFO()
{
	      if(RADIO_STATION == -1){
			LEVEL_SONG.SetActive(false);
			LEVEL_SONG_BKG.SetActive(false);
		  SONG_FM.GetComponent<Text>().text = "98.5 FM";
		  if(GAME.LANGUAGE == "RUSSIAN"){
		  SONG_HENRE.GetComponent<Text>().text = "Жанр: Электро";
		  } else {
		  SONG_HENRE.GetComponent<Text>().text = "Genre: Electro";
		  }
		  SONG_IMAGE.GetComponent<Image>().sprite = ELECTRO_IMG;
		  }

		  if(RADIO_STATION == 0){
	      LEVEL_SONG.SetActive(false);
		  LEVEL_SONG_BKG.SetActive(false);
		  SONG_FM.GetComponent<Text>().text = "101.5 FM";
		  if(GAME.LANGUAGE == "RUSSIAN"){
		  SONG_HENRE.GetComponent<Text>().text = "Жанр: Рок";
		  } else {
		  SONG_HENRE.GetComponent<Text>().text = "Genre: Rock";
		  }
		  SONG_IMAGE.GetComponent<Image>().sprite = ROCK_IMG;
		  }

		  if(RADIO_STATION == 1){
	      LEVEL_SONG.SetActive(false);
		  LEVEL_SONG_BKG.SetActive(false);
		  SONG_FM.GetComponent<Text>().text = "104.0 FM";
		  if(GAME.LANGUAGE == "RUSSIAN"){
		  SONG_HENRE.GetComponent<Text>().text = "Жанр: Рэп";
		  } else {
		  SONG_HENRE.GetComponent<Text>().text = "Genre: Rap";
		  }
		  SONG_IMAGE.GetComponent<Image>().sprite = RAP_IMG;
		  }

		   if(RADIO_STATION == 2){
		   LEVEL_SONG.SetActive(false);
		    LEVEL_SONG_BKG.SetActive(false);
		   SONG_FM.GetComponent<Text>().text = "105.2 FM";
		   if(GAME.LANGUAGE == "RUSSIAN"){
		   SONG_HENRE.GetComponent<Text>().text = "Жанр: Поп";
		   } else {
		   SONG_HENRE.GetComponent<Text>().text = "Genre: Pop";
		   }
		   SONG_IMAGE.GetComponent<Image>().sprite = POP_IMG;
		   }

		   if(RADIO_STATION == 3){
		   LEVEL_SONG.SetActive(false);
		    LEVEL_SONG_BKG.SetActive(false);
		   SONG_FM.GetComponent<Text>().text = "107.4 FM";
		   if(GAME.LANGUAGE == "RUSSIAN"){
		    SONG_HENRE.GetComponent<Text>().text = "Жанр: Инстр.";
		    } else {
		   SONG_HENRE.GetComponent<Text>().text = "Genre: Instr.";
		   }
		   SONG_IMAGE.GetComponent<Image>().sprite = SHANSON_IMG;
		   }

		   if(RADIO_STATION == 4){
		   LEVEL_SONG.SetActive(true);
		    LEVEL_SONG_BKG.SetActive(true);
		    // When MusicPlayer.alert is 1, the song name shows a folder-empty message in the
		    // current language.
		    if(MusicPlayer.alert == 1){
		     SONG_HENRE.GetComponent<Text>().text = "0/0";
		      if(GAME.LANGUAGE == "RUSSIAN"){
		       SONG_NAME.GetComponent<Text>().text = "Музыка в папке не найдена!";
		      } else {
		       SONG_NAME.GetComponent<Text>().text = "Music in folder not found!";
		      }
		    }
		   // Enabling MusicPlayer here starts MP3 playback for slot 4. STOP_BUTTON and the next
		   // station change turn it off again.
		   RADIO_MANAGER.gameObject.GetComponent<MusicPlayer>().enabled = true;
		   if(GAME.LANGUAGE == "RUSSIAN"){
		   SONG_FM.GetComponent<Text>().text = "Магнитола";
		   } else {
		   SONG_FM.GetComponent<Text>().text = "MP3 Player";
		   }
		   SONG_HENRE.GetComponent<Text>().text = string.Empty;
		   SONG_IMAGE.GetComponent<Image>().sprite = MY_IMG;
		   }
}


/// <summary>
/// Plays the click sound at the main camera's position and changes no state.
/// </summary>
public void PLAY_CLICK()
{
   AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
}













}
