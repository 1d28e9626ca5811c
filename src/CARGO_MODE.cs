/*
 * Runs a cargo delivery job through a small state machine kept in the static PICKUP_GRUZ field.
 * When another class sets it to 1, Update resets the job counters, shows the bonus icons, spawns
 * the cargo under PARENT, places the finish marker through SET_WAYPOINT, adds the load's mass and
 * moves the state to 2. While GAME.CARGO_MODE is 1, Update slides the UI_KUZOV panel in, counts
 * TIME down, shows a hurry prompt once, and plays a failure sequence when CARGO_PERCENT reaches 0.
 * That sequence sets PICKUP_GRUZ to -1, which clears the cargo objects on the next frame and parks
 * the state at -2. CLOSE_FALIED_UI and CLOSE_FALIED_UI_MAFIA then hide the failure screens and
 * resume normal time.
 */
using UnityEngine;
using UnityEngine.UI;

public class CARGO_MODE : MonoBehaviour
{
/// <summary>
/// Turned on while a failed job plays out, and turned off again by both close methods.
/// </summary>
public CC_HueSaturationValue cc_saturation;
/// <summary>
/// The mafia and regular hurry prompts are alternatives, chosen by MAFIA_CARGO_.
/// </summary>
public GameObject HURRYUP_UI_MAFIA;
public GameObject HURRYUP_UI;
   /// <summary>
   /// Makes sure the hurry prompt appears at most once per job; it is cleared when a job is picked
   /// up and when cargo is cleared.
   /// </summary>
   bool hurry_msg;
public Material TANKER_TEX1;
public Material TANKER_TEX2;
public Material TANKER_TEX3;
public Material TANKER_TEX4;
public GameObject STRELKA;
public GameObject TANKER;
public GameObject SHORT_KUZOV;
public GameObject PLAYER;
/// <summary>
/// Prefab arrays for categories 1 to 10, each indexed by CARGO_ID, so CARGO_ID must be a valid
/// index into the array of the current category.
/// </summary>
public GameObject[] CARGOS;
public GameObject[] CARGOS2;
public GameObject[] CARGOS3;
public GameObject[] CARGOS4;
public GameObject[] CARGOS5;
public GameObject[] CARGOS6;
public GameObject[] CARGOS7;
public GameObject[] CARGOS8;
public GameObject[] CARGOS9;
public GameObject[] CARGOS10;
/// <summary>
/// Spawned instead of an array entry when CARGO_CATERGORY is 11.
/// </summary>
public GameObject MAFIA_CARGO;
/// <summary>
/// Instantiated by SET_WAYPOINT for regular jobs, with FINISH_MAFIA used for category 11; these
/// fields hold the objects that were found and moved.
/// </summary>
public GameObject FINISH;
GameObject FINISH_POS;
public GameObject FINISH_MAFIA;
GameObject FINISH_POS_MAFIA;
GameObject FINISH_POS_MAFIA_CAR;
/// <summary>
/// Spawned cargo is attached with worldPositionStays false, so each prefab's local transform is
/// kept relative to this parent.
/// </summary>
public Transform PARENT;
public GameObject UI_DANGER;
public GameObject UI_DANGER2;
public GameObject UI_SPEED;
public GameObject UI_WEIGHT;
public GameObject UI_XRUPK;
public GameObject UI_KUZOV;
public GameObject UI_CARGO_TEXT;
public GameObject CARGO_PANEL;
public GameObject TIME_UI;
public GameObject DEST_UI;
public GameObject NAME_UI;
public GameObject ENGINE_RUN;
/// <summary>
/// GRUZ_KUDA is compared against destination names in SET_WAYPOINT and shown in DEST_UI; GRUZ_NAME
/// goes to NAME_UI.
/// </summary>
public static string GRUZ_NAME;
public static string GRUZ_KUDA;
public static string GRUZ_OTKUDA;
public static int CARGO_ID;
/// <summary>
/// TIME is shown as TIME + ":00". It is halved at pickup when the speed bonus is set, drops by one
/// each timer tick, and can go negative.
/// </summary>
public static int TIME;
/// <summary>
/// Counts timer ticks since pickup; the hurry prompt waits until it is above 1.
/// </summary>
public static int TIME_ROAD;
public static int MAX_TIME;
public static int PROBEG;
public static int ROAD_FUEL;
/// <summary>
/// Accumulates scaled frame time until it passes 1, which triggers one tick of TIME and TIME_ROAD.
/// </summary>
float timer;
/// <summary>
/// At pickup, MASSA * 500 is added to the player rigidbody's mass; for example, a MASSA of 4 adds
/// 2000. The mass is reset to 6000 when the cargo is cleared or the job fails.
/// </summary>
public static int MASSA;
public static int XRUPKOST;
public static int MONEY;
/// <summary>
/// Job state: 1 spawns a new job once, 2 means the job is running, -1 clears the cargo once, and -2
/// is idle after clearing.
/// </summary>
public static int PICKUP_GRUZ;
/// <summary>
/// A value of 3 selects the tanker path, with a material swap instead of a category 4 prefab. A
/// value of 1 with category 4 and the danger bonus also shows UI_DANGER2.
/// </summary>
public static int KUZOV;
/// <summary>
/// Selects the mafia variant of the hurry prompt and the failure screen; it is cleared at pickup
/// for every category other than 11.
/// </summary>
public static bool MAFIA_CARGO_;
/// <summary>
/// Each bonus flag takes effect only when it equals 1.
/// </summary>
public static int CARGO_BONUS_SPEED;
public static int CARGO_BONUS_HEIGHT;
public static int CARGO_BONUS_DANGER;
public static int CARGO_BONUS_XRUPK;
/// <summary>
/// Set to 100 at pickup and shown as a percentage; when it reaches 0 the failure sequence starts.
/// </summary>
public static int CARGO_PERCENT;
/// <summary>
/// Values 1 to 10 pick a prefab array; 11 selects the mafia prefab, the mafia finish and the
/// mafia-specific cleanup.
/// </summary>
public static int CARGO_CATERGORY;
   /// <summary>
   /// Target height for the UI_KUZOV slide. It is set only in Start, so after it falls below the
   /// threshold later jobs show the panel without sliding.
   /// </summary>
   float y_kuzov;

	public GameObject CARGO_FALIED_UI;
public GameObject CARGO_FALIED_UI_MAFIA;

public Image BRAKE_BUTTON;

    public GameObject UI_CANVAS;

    /// <summary>
    /// Starts the panel at height 1008, above the 962 stop point, so the slide in Update runs.
    /// </summary>
    void Start()
    {
        timer = 0;
        PICKUP_GRUZ = 0;
           y_kuzov = 1008;
        UI_KUZOV.transform.localPosition = new Vector3(190, y_kuzov, -772);
    }

  /// <summary>
  /// Finds the block whose pair of spellings matches GRUZ_KUDA, instantiates the regular or mafia
  /// finish prefab, then moves the object found by the name BASE_POS to that destination's spot.
  /// Mafia jobs also move the object named CAR_MAFIA. GameObject.Find returns any active object
  /// with that name, so the new instance is expected to be the one it finds. If no name matches, no
  /// finish object is created.
  /// </summary>
  public void SET_WAYPOINT()
    {
    
    // In this mafia branch only the car's position is set, not its rotation.
    if(GRUZ_KUDA == "с.Нижнегорское" || GRUZ_KUDA == "v. Nizhnegorskoye")
       {
      if(CARGO_CATERGORY != 11)
        {
         GameObject NEWFINISH = Instantiate(FINISH); 
         FINISH_POS = GameObject.Find("BASE_POS");
         FINISH_POS.transform.localPosition = new Vector3(-310, -10.5f, -813); 
         FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 92.2f);
        }
        else
        {
           GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
           FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
           FINISH_POS_MAFIA.transform.localPosition = new Vector3(-215.36f, -11.04f, -952.4f); 
           FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 0, 50.8f);
           FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
           FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-209.4f, -10.2f, -944.4f);
        }
       }
       
      if(GRUZ_KUDA == "г. Южный" || GRUZ_KUDA == "South city")
         {
           if(CARGO_CATERGORY != 11)
           {
                    GameObject NEWFINISH = Instantiate(FINISH); 
                    FINISH_POS = GameObject.Find("BASE_POS");
                    FINISH_POS.transform.localPosition = new Vector3(199, -22, 876.5f); 
                    FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 90);
             // Category 4 with CARGO_ID 3, 5 or 6 overrides the default spot chosen just above;
             // other IDs keep the default.
             if(CARGO_CATERGORY == 4)
              {
               if(CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                  {
                    FINISH_POS.transform.localPosition = new Vector3(302.7f, -22, 821.5f); 
                    FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -88.7f);
                   }
               }
           }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(318.2f, -22, 897.1f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 0, 89.2f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(322.6f, -21, 897.3f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 106.3f, 0);
           }
        }
        
        if(GRUZ_KUDA == "г. Озерск" || GRUZ_KUDA == "Ozersk city")
         {
          if(CARGO_CATERGORY != 11)
          {
                GameObject NEWFINISH = Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
                // Random.Range with int arguments excludes the upper bound, so this gives 0 or 1
                // and picks one of two spots with equal chance.
                int vibor_finish = Random.Range(0,2);
                if(vibor_finish == 0)
                {
                 FINISH_POS.transform.localPosition = new Vector3(-82, -28.7f, -65.1f); 
                 FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -1.8f);
                }
                else
                {
                FINISH_POS.transform.localPosition = new Vector3(193, -28.7f, 216.1f); 
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -91.7f); 
                }
      
          // This override replaces whichever of the two random spots was chosen.
          if(CARGO_CATERGORY == 4)
              {
               if(CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                  {
                    FINISH_POS.transform.localPosition = new Vector3(159, -28.7f, -34f); 
                    FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -86.4f);
                   }
               }
           }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(83.1f, -28.7f, 131.5f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 90, 89.2f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(87.44f, -27.7f, 128.32f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, -170.6f, 0);
               }
         }
      
        if(GRUZ_KUDA == "Месторождение \"Северное\"" || GRUZ_KUDA == "North oilfield")
         {
            if(CARGO_CATERGORY != 11)
           {
                GameObject NEWFINISH = Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-948.8f, -14, 384); 
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 90, -2.31f);
           }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-928.6f, -13.45f, 208f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 173.3f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-928.5f, -12.6f, 213);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 13.6f, 0);
           }
        }

        if(GRUZ_KUDA == "Морской порт" || GRUZ_KUDA == "Sea port")
         {
           if(CARGO_CATERGORY != 11)
           {
                GameObject NEWFINISH = Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(1153, -57, -1450.8f); 
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 0);
            }
           else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(1097.2f, -57.17f, -1413.2f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 180.2f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(1074.3f, -56.1f, -1408.2f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 100, 0);
           }
        }

     // There is no default placement before the category check; both non-override paths set the
     // same spot.
     if(GRUZ_KUDA == "Медвежья гора" || GRUZ_KUDA == "Bear mountain")
         {
        if(CARGO_CATERGORY != 11)
           {  
                GameObject NEWFINISH = Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
              
              if(CARGO_CATERGORY == 4)
              {
               if(CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                  {
                    FINISH_POS.transform.localPosition = new Vector3(-660, -40.2f, -1186.5f); 
                    FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -200f);
                   }
              else
                  {
                     FINISH_POS.transform.localPosition = new Vector3(-922f, 94.5f, -999.6f); 
                     FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -0.3f);
                  }
               }
              else
               {
                     FINISH_POS.transform.localPosition = new Vector3(-922f, 94.5f, -999.6f); 
                     FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -0.3f);  
               }
               
           }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-1197.37f, -21.56f, -881.94f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 359.7f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-1188.25f, -20.5f, -881.4f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 156.1f, 0);
           }
        }
         
         
     if(GRUZ_KUDA == "Военная база \"Заря\"" || GRUZ_KUDA == "Military base")
         {
           if(CARGO_CATERGORY != 11)
           {
                GameObject NEWFINISH =  Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-1229.5f, -16.5f, 930.5f); 
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -0.3f);
         
             }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-1160.8f, -16.5f, 938.46f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 273.1f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-1154.65f, -15.5f, 937.3f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 53.6f, 0);
           }
        }

        if(GRUZ_KUDA == "д. Лесная роща" || GRUZ_KUDA == "v. Forest grove")
          {
           if(CARGO_CATERGORY != 11)
           {
               GameObject NEWFINISH = Instantiate(FINISH); 
               FINISH_POS = GameObject.Find("BASE_POS");
               FINISH_POS.transform.localPosition = new Vector3(-927.5f, -15, -324); 
               FINISH_POS.transform.rotation = Quaternion.Euler(90, 180, -57);
               if(CARGO_CATERGORY == 4)
              {
               if(CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                  {
                    FINISH_POS.transform.localPosition = new Vector3(-1111.4f, 10.45f, -433.5f); 
                    FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -359);
                   }
               }
              
              
           }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-922.6f, -15.1f, -329.6f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 303.7f);
           
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-926.9f, -14.17f, -333.3f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 233.1f, 0);
           }
        }
        
       if(GRUZ_KUDA == "Карьер \"Дружба\"" || GRUZ_KUDA == "Career")
          {
           if(CARGO_CATERGORY != 11)
           {
                GameObject NEWFINISH = Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(941, -31.8f, 904); 
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -88);
               if(CARGO_CATERGORY == 4)
              {
               if(CARGO_ID == 3 || CARGO_ID == 5 || CARGO_ID == 6)
                  {
                    FINISH_POS.transform.localPosition = new Vector3(794.4f, -18.6f, 546.5f); 
                    FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, -359);
                   }
               }
              
               
           }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(443, -22.6f, 1022.7f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 281.8f);
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(436.8f, -21.6f, 1027.9f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 327.9f, 0);
           }
        }
         
     if(GRUZ_KUDA == "с. Каменное" || GRUZ_KUDA == "v. Stone")
         {
           if(CARGO_CATERGORY != 11)
           {
                GameObject NEWFINISH = Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(868, -49.7f,-417); 
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 180, 172.6f);
            }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(860.7f, -50.3f, -302.3f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 358);
           
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(860.6f, -48.6f, -312.6f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 197.7f, 0);
           }
        }
        
     if(GRUZ_KUDA == "Леспромхоз \"Южный\"" || GRUZ_KUDA == "South Sawmill")
          {
           if(CARGO_CATERGORY != 11)
           {
                GameObject NEWFINISH = Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(-525, -8.5f, 314); 
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 0.6f);
            }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(-641.9f, -8.4f, 514.9f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 273);
           
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(-647.7f, -7.9f, 515.3f);
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 275, 0);
           }
        }
        
        if(GRUZ_KUDA == "Леспромхоз \"Восточный\"" || GRUZ_KUDA == "East Sawmill")
          {
             if(CARGO_CATERGORY != 11)
           {
                GameObject NEWFINISH = Instantiate(FINISH); 
                FINISH_POS = GameObject.Find("BASE_POS");
                FINISH_POS.transform.localPosition = new Vector3(495.6f, -27.4f, -200); 
                FINISH_POS.transform.rotation = Quaternion.Euler(90, 0, 0.6f);
            }
            else
           {
                    GameObject NEWFINISH1 = Instantiate(FINISH_MAFIA); 
                    FINISH_POS_MAFIA = GameObject.Find("BASE_POS");
                    FINISH_POS_MAFIA.transform.localPosition = new Vector3(422.38f, -27.19f, -209.58f); 
                    FINISH_POS_MAFIA.transform.rotation = Quaternion.Euler(90, 180, 187.8f);
           
                    FINISH_POS_MAFIA_CAR = GameObject.Find("CAR_MAFIA");
                    FINISH_POS_MAFIA_CAR.transform.localPosition = new Vector3(422, -26.3f, -204.7f);
                    // A Y angle of 362.1 is the same orientation as 2.1 degrees.
                    FINISH_POS_MAFIA_CAR.transform.rotation = Quaternion.Euler(0, 362.1f, 0);
           }
        }
    
    }
    
   
    /// <summary>
    /// Handles several independent stages each frame: the arrow, the one-frame clear and pickup
    /// steps, holding the car while the failure screen is up, the running job and the panel
    /// refresh.
    /// </summary>
    void Update()
    {
       if(GAME.CARGO_MODE == 1 & !MISSION_MANAGER.IN_MISSION)
         {
          STRELKA.SetActive(true);
          // A time scale of 1.1 is the normal value restored by the close methods, so the arrow is
          // hidden during the 0.2 slow motion and the 0.0001 freeze.
          if(RCC_Camera.camera_mod2 == 1 || Time.timeScale != 1.1f)
             {
            STRELKA.SetActive(false);
              }
         }
         else{
         STRELKA.SetActive(false);
         }
        
       
       // Runs once, because the state moves to -2 at the end. Assets are unloaded after the tagged
       // cargo objects are destroyed.
       if(PICKUP_GRUZ == -1)
        {
         UI_DANGER2.SetActive(false);
         hurry_msg = false;
         PLAYER.GetComponent<Rigidbody>().mass = 6000;
         UI_KUZOV.SetActive(false);
         UI_CARGO_TEXT.SetActive(false);
         var gruz = GameObject.FindGameObjectsWithTag("GRUZ");
           foreach (var Object in gruz)
            {
              Destroy(Object);
            }

          PICKUP_GRUZ = -2;
          Resources.UnloadUnusedAssets();
        }
     
     
     // Runs once per job, because the state is set to 2 near the end of this block.
     if(PICKUP_GRUZ == 1)
       {
        CARGO_CONTROL.DAMAGED = false;
        hurry_msg = false;
        UI_SPEED.SetActive(false);
        UI_DANGER.SetActive(false);
        UI_WEIGHT.SetActive(false);
        UI_XRUPK.SetActive(false);
        PROBEG = 0;
        CARGO_PERCENT = 100;
        TIME_ROAD = 0;
        ROAD_FUEL = 0;
        
        // Integer division rounds down; for example, a TIME of 9 becomes 4.
        if(CARGO_BONUS_SPEED == 1) {UI_SPEED.SetActive(true); TIME /= 2;} 
        if(CARGO_BONUS_HEIGHT == 1) UI_WEIGHT.SetActive(true);
        
        if(CARGO_BONUS_DANGER == 1) 
        {
          UI_DANGER.SetActive(true);
          
          if(KUZOV == 1 & CARGO_CATERGORY == 4)
             UI_DANGER2.SetActive(true);
        }
        
        if(CARGO_BONUS_XRUPK == 1)  UI_XRUPK.SetActive(true);
        
        TIME_UI.GetComponent<Text>().text = TIME + ":00";  
        DEST_UI.GetComponent<Text>().text = GRUZ_KUDA;      
        NAME_UI.GetComponent<Text>().text = GRUZ_NAME;       
        
        UI_KUZOV.SetActive(true);
        UI_CARGO_TEXT.SetActive(true);
        UI_CARGO_TEXT.GetComponent<Text>().text = CARGO_PERCENT + "%";
        
       if(CARGO_CATERGORY == 1)
         {
              GameObject CARGO = Instantiate(CARGOS[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }  
       if(CARGO_CATERGORY == 2)
         {
              GameObject CARGO = Instantiate(CARGOS2[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }  
       if(CARGO_CATERGORY == 3)
         {
              GameObject CARGO = Instantiate(CARGOS3[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }  
       // A tanker body (KUZOV 3) spawns no category 4 prefab; the tanker material below is used
       // instead.
       if(CARGO_CATERGORY == 4  & KUZOV != 3)
         {
              GameObject CARGO = Instantiate(CARGOS4[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }
       if(CARGO_CATERGORY == 5)
         {
              GameObject CARGO = Instantiate(CARGOS5[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }
       if(CARGO_CATERGORY == 6)
         {
              GameObject CARGO = Instantiate(CARGOS6[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }
       if(CARGO_CATERGORY == 7)
         {
              GameObject CARGO = Instantiate(CARGOS7[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }
       if(CARGO_CATERGORY == 8)
         {
              GameObject CARGO = Instantiate(CARGOS8[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }
       if(CARGO_CATERGORY == 9)
         {
              GameObject CARGO = Instantiate(CARGOS9[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }
       if(CARGO_CATERGORY == 10)
         {
              GameObject CARGO = Instantiate(CARGOS10[CARGO_ID]);
              CARGO.gameObject.transform.SetParent(PARENT, false);
         }
         
      if(CARGO_CATERGORY == 11)
         {
              GameObject CARGO1 = Instantiate(MAFIA_CARGO);
              CARGO1.gameObject.transform.SetParent(PARENT, false);       
         }     
         
        if(KUZOV == 3)  //if tanker
          {
           // CARGO_ID values 3, 5, 6 and 7 each select one of the four materials; any other ID
           // leaves the current material.
           if(CARGO_ID == 3) TANKER.GetComponent<MeshRenderer>().material = TANKER_TEX1;
           if(CARGO_ID == 5) TANKER.GetComponent<MeshRenderer>().material = TANKER_TEX2;
           if(CARGO_ID == 6) TANKER.GetComponent<MeshRenderer>().material = TANKER_TEX3;
           if(CARGO_ID == 7) TANKER.GetComponent<MeshRenderer>().material = TANKER_TEX4;
          }  
      
         // Called after the cargo spawns, and it reads the same static job fields.
         SET_WAYPOINT();
         PLAYER.GetComponent<Rigidbody>().mass += MASSA * 500;
         PICKUP_GRUZ = 2;
        // Objects tagged ITEM, and for mafia jobs also objects tagged MAFIA, are destroyed when
        // the job starts.
        var find_it = GameObject.FindGameObjectsWithTag("ITEM");
           foreach (var item_ in find_it)
            {
              Destroy(item_);
            }
            
            if(CARGO_CATERGORY != 11)
         {
          MAFIA_CARGO_ = false;
        }
        else 
            {
            var find_mafia = GameObject.FindGameObjectsWithTag("MAFIA");
           foreach (var mafia_ in find_mafia)
            {
              Destroy(mafia_);
            }
           }
        }

        
        
        // Reapplied every frame while the regular failure screen is active, so the car stays
        // braked with the engine off.
        if(CARGO_FALIED_UI.activeInHierarchy)
      {
        PLAYER.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
        PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;
       }
        
     if(GAME.CARGO_MODE == 1)
        {
     // Each frame applies the current height and then lowers it by 30 per second of scaled time.
     // Starting at 1008, the panel covers the 46 units to 962 in about 1.5 seconds of game time
     // and then stops.
     if(UI_KUZOV.transform.localPosition.y >  962)
       {
        UI_KUZOV.transform.localPosition = new Vector3(190, y_kuzov, -772);
        y_kuzov -= Time.deltaTime * 30;
       }

     // Time.deltaTime is scaled, so at a time scale of 0.2 falied_timer grows by about 0.4 per
     // real second. The sound plays after about 0.75 real seconds, and the freeze comes after
     // about 2.5.
     if(CARGO_PERCENT  == 0)
      {
      
       Time.timeScale = 0.2f;
     if(!falied_sound & falied_timer > 0.3f)
        {
         falied_sound = true;
         AudioSource.PlayClipAtPoint(FALIED_SND, Camera.main.transform.position);
        }
         
       cc_saturation.enabled = true;
       falied_timer += Time.deltaTime * 2f;          
       if(falied_timer > 1f)
           {
            // Setting CARGO_MODE to 0 stops this block from running again while CARGO_PERCENT is
            // still 0, and -1 triggers the cargo clear on the next frame.
            Time.timeScale = 0.0001f;
            UI_DANGER2.SetActive(false);
            PLAYER.GetComponent<Rigidbody>().mass = 6000;
            GAME.BLUR_UI = true;
            PICKUP_GRUZ = -1;
            GAME.CARGO_MODE = 0;
        // Removes every finish marker tagged FINISH_CARGO, including any created by SET_WAYPOINT.
        var all_finish = GameObject.FindGameObjectsWithTag("FINISH_CARGO");
           foreach (var finish_all in all_finish)
            {
              Destroy(finish_all);
            }
          // The flag picks the mafia or the regular failure screen. It is cleared once the mafia
          // screen has read it, so the next job starts as non-mafia.
          if(MAFIA_CARGO_)
          {
           CARGO_FALIED_UI_MAFIA.SetActive(true);
           MAFIA_CARGO_ = false;
          }
          else
          {
           CARGO_FALIED_UI.SetActive(true);
          }
            PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning = false;
            BRAKE_BUTTON.GetComponent<Image>().enabled = false; //Выключение кнопки тормоза
            UI_CANVAS.SetActive(false);//Выключение канваса
            // Reset here and in both close methods, so the next failure starts its timing from
            // zero.
            falied_timer = 0;
           }
        }
     // While this hour flag is 1, the timer gains ten times the frame time on every frame, so
     // ticks come far sooner than in the sampling below.
     if(TOD_Time.SET_HOUR == 1)
       timer += Time.deltaTime * 10;
       
       // Otherwise the timer gains only one frame's time every 100th frame. At 60 fps, one tick
       // takes about 60 samples, or roughly 6000 frames, which is about 100 seconds.
       if(Time.frameCount % 100 == 0) 
        {
         timer += Time.deltaTime * 1;
         if(timer > 1)
        {
         timer = 0; 
         TIME_ROAD += 1;
         TIME -= 1;
        }
         
          // Both branches require more than one tick since pickup. With the speed bonus the prompt
          // appears below 5; without it, below 4. For example, a halved TIME of 4 gives the prompt
          // when TIME is 2 and TIME_ROAD is 2.
          if(CARGO_BONUS_SPEED == 1 & TIME_ROAD > 1)
            {
             if(TIME < 5 &! hurry_msg)
              {
               if(!MAFIA_CARGO_)
               {
                 HURRYUP_UI.SetActive(true); 
               }
               else
                {
                 HURRYUP_UI_MAFIA.SetActive(true);  
                }
                 
                hurry_msg = true;
              }
            }
           else
            {
             if(TIME < 4 &! hurry_msg & TIME_ROAD > 1)
              {
               if(!MAFIA_CARGO_)
               {
                 HURRYUP_UI.SetActive(true); 
               }
               else
                {
                 HURRYUP_UI_MAFIA.SetActive(true);  
                }
              hurry_msg = true;
              } 
            }
         
         TIME_UI.GetComponent<Text>().text = TIME + ":00";
         // Negative values show as text such as "-1:00" in red; values of 0 or more are shown in
         // white.
         if(TIME < 0)
          {
           TIME_UI.GetComponent<Text>().color = new Color(1, 0, 0);
          }
         else
          {
           TIME_UI.GetComponent<Text>().color = new Color(1, 1, 1);
          }

        }
       
        }
        
         // Every 50th frame, whatever the time scale, the panel follows CARGO_MODE, so it is
         // hidden within 50 frames after a failure.
         if(Time.frameCount % 50 == 0) 
          {
            if(GAME.CARGO_MODE == 1)
               {
                   UI_CARGO_TEXT.GetComponent<Text>().text = CARGO_PERCENT + "%";
                   CARGO_PANEL.SetActive(true);
               }
              else
               {
                   CARGO_PANEL.SetActive(false);
               }
          }
        
        
    }
    /// <summary>
    /// Random.Range(0, 10) returns 0 to 9, so RUST_LEVEL rises by one with a 1 in 10 chance, and
    /// never above 10.
    /// </summary>
    public void CLOSE_FALIED_UI_MAFIA()
     {
      int CARGO_RUST = Random.Range(0, 10);
       
       if(CARGO_RUST == 1 && GAME.RUST_LEVEL < 10)
         {
          GAME.RUST_LEVEL += 1;
         }
         
       cc_saturation.enabled = false;
       falied_timer = 0;
         falied_sound = false;
       cc_saturation.enabled = false;
       // Restoring 1.1 lets the arrow check in Update show the arrow again, and GENERATE = 1 is
       // set for CARGO_MANAGER.
       Time.timeScale = 1.1f;
       CARGO_MANAGER.GENERATE = 1;
       UI_DANGER2.SetActive(false);
       GAME.BLUR_UI = false;
       GAME.SAVE_GAME = true;//сохранение после вылета
       CARGO_FALIED_UI_MAFIA.SetActive(false);
       // ENGINE_RUN is reactivated unless WATER_LEVEL_ equals 2.
       if(WEATHER_CONTROL.WATER_LEVEL_ != 2)
          ENGINE_RUN.SetActive(true);
     }
    /// <summary>
    /// Matches the mafia version step for step, except that it hides the regular failure screen.
    /// </summary>
    public void CLOSE_FALIED_UI()
     {
      int CARGO_RUST = Random.Range(0, 10);
       
       if(CARGO_RUST == 1 && GAME.RUST_LEVEL < 10)
         {
          GAME.RUST_LEVEL += 1;
         }
         
       cc_saturation.enabled = false;
       falied_timer = 0;
         falied_sound = false;
       cc_saturation.enabled = false;
       Time.timeScale = 1.1f;
       CARGO_MANAGER.GENERATE = 1;
       UI_DANGER2.SetActive(false);
       GAME.BLUR_UI = false;
       GAME.SAVE_GAME = true;//сохранение после вылета
       CARGO_FALIED_UI.SetActive(false);
       if(WEATHER_CONTROL.WATER_LEVEL_ != 2)
          ENGINE_RUN.SetActive(true);
     }
      /// <summary>
      /// falied_timer drives the slow-motion failure timing. falied_sound makes the clip play once
      /// per failure and is cleared by the close methods.
      /// </summary>
      float falied_timer;
      bool falied_sound;
    /// <summary>
    /// Played once at the main camera's position during the failure slow motion.
    /// </summary>
    public AudioClip FALIED_SND;
}
