/*
 * Holds the mafia-stop state shared with the zone triggers and with the panel's button handlers.
 * STOP_ENGINE opens the panel, stops the engine, applies the handbrake and sets V_MAFIA to 1.
 * OTMENA releases the handbrake, closes the panel and destroys every object tagged MAFIA, leaving
 * V_MAFIA at 1 until the player leaves the zone.
 */
using UnityEngine;
using UnityEngine.UI;

public class MAFIA_SERVICE_ : MonoBehaviour
{
  public GameObject ENGINE_RUN;
  public GameObject MAFIA_UI;
  public GameObject UI_CANVAS;
  public Image BRAKE_BUTTON;
  public GameObject UI_STOP_ENGINE;
  public GameObject player;
  public static int CURRENT_PLACE;
  public static int V_MAFIA;

void Start()
  {
  // Static fields outlive scene loads, so both are reset here.
  V_MAFIA = 0;
  CURRENT_PLACE = 0;
  }

// Функции ======================//
    public void HIDE_UI()
      {
      MAFIA_UI.SetActive(false);
      }

    public void OTMENA()
      {
     player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
     GAME.SAVE_GAME = true;
     GAME.BLUR_UI = false;
     ENGINE_RUN.SetActive(true);
     MAFIA_UI.SetActive(false);
     CARGO_MANAGER.SELECT_GRUZ = 0;

     GameObject [] MAFIA_P = GameObject.FindGameObjectsWithTag("MAFIA");
     foreach (GameObject mafia in MAFIA_P)
     {Destroy(mafia);}

      }

    public void STOP_ENGINE()
      {
      MAFIA_UI.SetActive(true);
      GAME.BLUR_UI = true;
      UI_STOP_ENGINE.SetActive(false);
      BRAKE_BUTTON.GetComponent<Image>().enabled = false;
      UI_CANVAS.SetActive(false);
      player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
      player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
      V_MAFIA = 1;
      RCC_Camera.CHANGE_CAM = 1;
      }
}
