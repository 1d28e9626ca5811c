/*
 * Pages through three rally seasons, showing the selected season's panel and its point total, read
 * from the static fields that the stage buttons add to. NEXT and PREV zero those totals, step
 * CURRENT_SEASON with wrap-around, and redraw. Start shows season 1. When season 2 or 3 is chosen,
 * OPEN_SEASON hides its panel again at the end and shows the closed-season overlay with the
 * matching add-on instead.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RALLY_MANAGER : MonoBehaviour 
{
public AudioClip CLICK;

public Text SCORES_SEASON1;
public Text SCORES_SEASON2;
public Text SCORES_SEASON3;
private int CURRENT_SEASON;

public GameObject SEASON1;
public GameObject SEASON2;
public GameObject SEASON3;
public GameObject CLOSED_SEASON;

public GameObject CLOSED_SEASON_ADD_2;
public GameObject CLOSED_SEASON_ADD_3;



public static int SCORES_SEASON_1;
public static int SCORES_SEASON_2;
public static int SCORES_SEASON_3;


public void NEXT()
{
// The totals are zeroed before switching. The stage buttons add to them again when enabled, and
// OPEN_SEASON prints whatever the totals hold when it runs.
SCORES_SEASON_1 = 0;
SCORES_SEASON_2 = 0;
SCORES_SEASON_3 = 0;
AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
// Cycles 1, 2, 3, then back to 1; PREV does the reverse, going from 1 to 3.
CURRENT_SEASON = CURRENT_SEASON + 1;
 if(CURRENT_SEASON > 3){
  CURRENT_SEASON = 1;
 }
 OPEN_SEASON();
}

public void PREV()
{
SCORES_SEASON_1 = 0;
SCORES_SEASON_2 = 0;
SCORES_SEASON_3 = 0;
AudioSource.PlayClipAtPoint(CLICK,Camera.main.transform.position);
CURRENT_SEASON = CURRENT_SEASON - 1;
 if(CURRENT_SEASON < 1){
  CURRENT_SEASON = 3;
 }
 OPEN_SEASON();
}

private void OPEN_SEASON()
{
if(CURRENT_SEASON == 1){
SEASON1.SetActive(true);
SEASON2.SetActive(false);
SEASON3.SetActive(false);
CLOSED_SEASON.SetActive(false);
CLOSED_SEASON_ADD_3.SetActive(false);
CLOSED_SEASON_ADD_2.SetActive(false);

	if(GAME.LANGUAGE == "RUSSIAN"){
    SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " очков";
    } else {
    SCORES_SEASON1.text = " " + SCORES_SEASON_1 + " scores";
    }
}

if(CURRENT_SEASON == 2){
SEASON1.SetActive(false);
SEASON2.SetActive(true);
SEASON3.SetActive(false);

	if(GAME.LANGUAGE == "RUSSIAN"){
    SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " очков";
    } else {
    SCORES_SEASON2.text = " " + SCORES_SEASON_2 + " scores";
    }
}

if(CURRENT_SEASON == 3){
SEASON1.SetActive(false);
SEASON2.SetActive(false);
SEASON3.SetActive(true);

	if(GAME.LANGUAGE == "RUSSIAN"){
    SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " очков";
    } else {
    SCORES_SEASON3.text = " " + SCORES_SEASON_3 + " scores";
    }
}

   // These checks run after the season switch above, so a season 2 or 3 panel that was just
   // activated is replaced by the closed overlay, with the add-on object that matches that season.
   if(SEASON2.activeInHierarchy){
   SEASON2.SetActive(false);
   CLOSED_SEASON.SetActive(true);
   CLOSED_SEASON_ADD_2.SetActive(true);
   CLOSED_SEASON_ADD_3.SetActive(false);
   }
   
    if(SEASON3.activeInHierarchy){
   SEASON3.SetActive(false);
   CLOSED_SEASON.SetActive(true);
   CLOSED_SEASON_ADD_3.SetActive(true);
   CLOSED_SEASON_ADD_2.SetActive(false);
   }
}

void Start () 
{
SEASON1.SetActive(false);
SEASON2.SetActive(false);
SEASON3.SetActive(false);
CLOSED_SEASON.SetActive(false);
CLOSED_SEASON_ADD_3.SetActive(false);
CLOSED_SEASON_ADD_2.SetActive(false);
CURRENT_SEASON = 1;
OPEN_SEASON();
}
}
