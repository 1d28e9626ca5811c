/*
 * Runs one rally stage button. When enabled, it reads the stage's unlock flag and medal from
 * PlayerPrefs, shows the medal, and adds its points to the season totals held in RALLY_MANAGER's
 * static fields. LOAD_LEVEL passes the stage settings to the RALLY scene through static fields and
 * then loads it. Points are added on every enable, so the totals are only correct if they are
 * zeroed before the buttons are enabled again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RALLY_LEVELS : MonoBehaviour 
{
public int ID;
public Image MEDAL;

public Sprite GOLD;
public Sprite SILVER;
public Sprite BRONZE;



private int OPEN;
private int MEDAL_;

public int GOLD_TIME_;
public int SILVER_TIME_;
public int BRONZE_TIME_;
public string WEATHER_;

public float TIME;

public GameObject LOGO;
public GameObject LOADING;



public void LOAD_LEVEL()
{
 PARING_MANAGER.SKY_TIME = TIME;
 RALLY_MANAGMENT.SKY_WEATHER = WEATHER_;
 RALLY_MANAGMENT.GOLD_TIME = GOLD_TIME_;
 RALLY_MANAGMENT.SILVER_TIME = SILVER_TIME_;
 RALLY_MANAGMENT.BRONZE_TIME = BRONZE_TIME_;
 RALLY_MANAGMENT.ID = ID;
 LOGO.SetActive(false);
 LOADING.SetActive(true);
 Application.LoadLevel("RALLY");
}
 
void OnEnable()
{
// Keys are the prefix plus ID, for example RALLY5 and RALLY_MEDAL5. Missing keys read as 0, so the
// stage is not interactable and no medal sprite is set.
OPEN = PlayerPrefs.GetInt("RALLY" + ID);
MEDAL_ = PlayerPrefs.GetInt("RALLY_MEDAL" + ID);

   // Gold adds 10 points, silver 8 and bronze 5. IDs below 21 count for season 1, 21..41 for
   // season 2, 42..61 for season 3, and higher IDs for none. Example: ID 30 with silver adds 8 to
   // SCORES_SEASON_2.
   if(MEDAL_ == 1){
   MEDAL.sprite = GOLD;
   if(ID < 21){
   RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1 + 10;
   }
   if(ID < 42 & ID >20){
   RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2 + 10;
   }
   if(ID < 62 & ID >41){
   RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3 + 10;
   }
   }
  if(MEDAL_ == 2){
  MEDAL.sprite = SILVER;
   if(ID < 21){
   RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1 + 8;
   }
   if(ID < 42 & ID >20){
   RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2 + 8;
   }
   if(ID < 62 & ID >41){
   RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3 + 8;
   }
  }
  if(MEDAL_ == 3){
  MEDAL.sprite = BRONZE;
   if(ID < 21){
   RALLY_MANAGER.SCORES_SEASON_1 = RALLY_MANAGER.SCORES_SEASON_1 + 5;
   }
   if(ID < 42 & ID >20){
   RALLY_MANAGER.SCORES_SEASON_2 = RALLY_MANAGER.SCORES_SEASON_2 + 5;
   }
   if(ID < 62 & ID >41){
   RALLY_MANAGER.SCORES_SEASON_3 = RALLY_MANAGER.SCORES_SEASON_3 + 5;
   }
  }
  

  if(OPEN == 0){
  gameObject.GetComponent<Button>().interactable = false;
  } else {
  gameObject.GetComponent<Button>().interactable = true;
  }

   // Medal values 0 to 3 get an almost opaque white tint; values of 4 or more are darkened and
   // semi-transparent.
   if(MEDAL_ < 4){
  MEDAL.color = new Color (1,1,1,0.9f);
  } else {
  MEDAL.color = new Color (0,0,0,0.6f);
  }

}
}
