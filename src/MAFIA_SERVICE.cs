/*
 * Marks a roadside stop zone for the player car. While the player stays inside, it tints its own
 * sprite and three linked sprites green. When the car is nearly stopped, no mafia panel is open,
 * V_MAFIA is 0 and no chase runs, it shows the stop-engine prompt and stores a place number for
 * the current sector in MAFIA_SERVICE_.CURRENT_PLACE. Leaving the zone restores the tint, hides
 * the prompt and clears V_MAFIA.
 */
using UnityEngine;

public class MAFIA_SERVICE : MonoBehaviour
{
  public GameObject SPR1;
  public GameObject SPR2;
  public GameObject SPR3;
  GameObject player;
  GameObject UI_STOP_ENGINE;
  GameObject MAFIA_UI;
  public int CUR_PLACE;

void Awake () 
	  {
  // The player reference is read once here, so GAME.PLAYER must already be set when this Awake
  // runs.
  player  = GAME.PLAYER;
  UI_STOP_ENGINE  = GameObject.Find("Canvas/EVENTS/ENGINE_STOP_MAFIA");
  MAFIA_UI  = GameObject.Find("Canvas/EVENTS/MAFIA_SERVICE");
      }
        
void OnTriggerStay (Collider car) {
    if (car.gameObject.tag == "Player")
     {
     
     SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0, 0.6f);
     SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0, 0.6f);
     gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0, 0.6f);
     SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0, 0.6f);
                // V_MAFIA becomes 1 once the engine is stopped, which keeps the prompt hidden for
                // the rest of this visit.
                if (player.GetComponent<RCC_CarControllerV3>().speed < 1 & !MAFIA_UI.activeInHierarchy & MAFIA_SERVICE_.V_MAFIA == 0 & !DPS_PATRUL.CHASE)
                  {UI_STOP_ENGINE.SetActive(true);

                    // Sectors 3 and 9 both map to place 10; sectors not listed leave CURRENT_PLACE
                    // at its previous value.
                    if (GAME.CURRENT_SECTOR == 3) {MAFIA_SERVICE_.CURRENT_PLACE = 10;}
                    if (GAME.CURRENT_SECTOR == 4) {MAFIA_SERVICE_.CURRENT_PLACE = 4;}
                    if (GAME.CURRENT_SECTOR == 2) {MAFIA_SERVICE_.CURRENT_PLACE = 5;}
                    if (GAME.CURRENT_SECTOR == 11) {MAFIA_SERVICE_.CURRENT_PLACE = 6;}
                    if (GAME.CURRENT_SECTOR == 5) {MAFIA_SERVICE_.CURRENT_PLACE = 9;}
                    if (GAME.CURRENT_SECTOR == 6) {MAFIA_SERVICE_.CURRENT_PLACE = 3;}
                    if (GAME.CURRENT_SECTOR == 7) {MAFIA_SERVICE_.CURRENT_PLACE = 2;}
                    if (GAME.CURRENT_SECTOR == 9) {MAFIA_SERVICE_.CURRENT_PLACE = 10;}
                  }
                else{UI_STOP_ENGINE.SetActive(false);}
     }
    }

void OnTriggerExit (Collider car) {
    if (car.gameObject.tag == "Player")
     {
     MAFIA_SERVICE_.V_MAFIA = 0;
     SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
     SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
     gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
     SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
     UI_STOP_ENGINE.SetActive(false);
     }
    }
}
