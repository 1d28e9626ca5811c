/*
 * Picks the first unfinished mission from saved progress, waits out a delay set for that mission,
 * then activates that mission's scene object and marks the game as in a mission. Start reads the
 * 24 saved keys and sets CURRENT_ZADANIE and a starting value for ZADANINE_TIMER. Update raises
 * the timer, shows a preparation panel when the truck's condition or fuel is too low, and starts
 * the mission once that panel's checks pass. Other code signals the end by setting the static
 * COMPLETE flag; Update then shows the completion UI, requests a save and calls Start again to
 * choose the next mission. IN_MISSION, COMPLETE and CURRENT_ZADANIE are static, so every other
 * script and every instance shares them.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public class MISSION_MANAGER : MonoBehaviour
{
    public GameObject PLAYER;
    public GameObject podgotovka_UI;
    public Image podgotovka_UI_CAR;
    public Image podgotovka_UI_BENZIN;
    public GameObject COMPLETE_UI;
    public GameObject PHONE_UI;
    public static int BONUS_MONEY;
    public static float BONUS_XP;
    /// <summary>
    /// True from the moment a mission object is activated until completion or the next Start call;
    /// while it is true the timer does not advance and no second mission can start.
    /// </summary>
    public static bool IN_MISSION;
    /// <summary>
    /// Set by other code to report that the current mission is finished. Update reads it only on
    /// every 100th frame, then clears it.
    /// </summary>
    public static bool COMPLETE;
    /// <summary>
    /// Countdown toward the next mission start. Start sets it to a value chosen for each mission,
    /// mostly negative, and a mission starts once it exceeds 10. It is set to 0 after a start and
    /// to -99 when the preparation panel opens.
    /// </summary>
    private float ZADANINE_TIMER;

    /// <summary>
    /// Index into ZADANIE_OBJ of the mission that is next or running. It keeps its previous value
    /// when every saved key is nonzero.
    /// </summary>
    public static int CURRENT_ZADANIE;

   /// <summary>
   /// One scene object per mission, activated to start it and deactivated on completion. It needs
   /// an element at every index Start can pick, from 0 to 23.
   /// </summary>
   public GameObject[] ZADANIE_OBJ;

    /// <summary>
    /// Cached saved state of each mission, where 0 means unfinished. These are refreshed only in
    /// Start.
    /// </summary>
    private int ZAD_0; 
    private int ZAD_1; 
    private int ZAD_2; 
    private int ZAD_3; 
    private int ZAD_4; 
    private int ZAD_5; 
    private int ZAD_6; 
    private int ZAD_7; 
    private int ZAD_8; 
    private int ZAD_9; 
    private int ZAD_10; 
    private int ZAD_11; 
    private int ZAD_12; 
    private int ZAD_13; 
    private int ZAD_14; 
    private int ZAD_15; 
    private int ZAD_16; 
    private int ZAD_17; 
    private int ZAD_18; 
    private int ZAD_19;
    private int ZAD_20;
    private int ZAD_21;
    private int ZAD_22;
    private int ZAD_23;

    // Start is called before the first frame update
    void Start()
    {
        IN_MISSION = false;    

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save reads every mission as
        // unfinished and selects mission 0.
        ZAD_0 = PlayerPrefs.GetInt("ZADANIE_0");
        ZAD_1 = PlayerPrefs.GetInt("ZADANIE_1");
        ZAD_2 = PlayerPrefs.GetInt("ZADANIE_2");
        ZAD_3 = PlayerPrefs.GetInt("ZADANIE_3");
        ZAD_4 = PlayerPrefs.GetInt("ZADANIE_4");
        ZAD_5 = PlayerPrefs.GetInt("ZADANIE_5"); 
        ZAD_6 = PlayerPrefs.GetInt("ZADANIE_6"); 
        ZAD_7 = PlayerPrefs.GetInt("ZADANIE_7"); 
        ZAD_8 = PlayerPrefs.GetInt("ZADANIE_8"); 
        ZAD_9 = PlayerPrefs.GetInt("ZADANIE_9"); 
        ZAD_10 = PlayerPrefs.GetInt("ZADANIE_10"); 
        ZAD_11 = PlayerPrefs.GetInt("ZADANIE_11"); 
        ZAD_12 = PlayerPrefs.GetInt("ZADANIE_12"); 
        ZAD_13 = PlayerPrefs.GetInt("ZADANIE_13"); 
        ZAD_14 = PlayerPrefs.GetInt("ZADANIE_14"); 
        ZAD_15 = PlayerPrefs.GetInt("ZADANIE_15"); 
        ZAD_16 = PlayerPrefs.GetInt("ZADANIE_16"); 
        ZAD_17 = PlayerPrefs.GetInt("ZADANIE_17"); 
        ZAD_18 = PlayerPrefs.GetInt("ZADANIE_18"); 
        ZAD_19 = PlayerPrefs.GetInt("ZADANIE_19");
        ZAD_20 = PlayerPrefs.GetInt("ZADANIE_20");
        ZAD_21 = PlayerPrefs.GetInt("ZADANIE_21");
        ZAD_22 = PlayerPrefs.GetInt("ZADANIE_22");
        ZAD_23 = PlayerPrefs.GetInt("ZADANIE_23");

        // The first key that is still 0 wins, checked in order. The timer value sets the delay:
        // mission 0 starts at 9.8, so it needs just over 0.2 of growth, while a mission starting
        // at -20 needs over 30.
        if(ZAD_0 == 0)
        {
            ZADANINE_TIMER = 9.8f;
            CURRENT_ZADANIE = 0;
        }
        else if(ZAD_1 == 0)
        {
            ZADANINE_TIMER = -5f;
            CURRENT_ZADANIE = 1;
        }
        else if(ZAD_2 == 0 & ZAD_1 == 1)
        {
            ZADANINE_TIMER = -10f;
            CURRENT_ZADANIE = 2;
        }
         else if(ZAD_3 == 0)
        {
            ZADANINE_TIMER = -15f;
            CURRENT_ZADANIE = 3;
        }
         else if(ZAD_4 == 0)
        {
            ZADANINE_TIMER = -10f;
            CURRENT_ZADANIE = 4;
        }
        else if(ZAD_5 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 5;
        }
         else if(ZAD_6 == 0)
        {
            ZADANINE_TIMER = -15f;
            CURRENT_ZADANIE = 6;
        }
         else if(ZAD_7 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 7;
        }
         else if(ZAD_8 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 8;
        }
         else if(ZAD_9 == 0)
        {
            ZADANINE_TIMER = -10f;
            CURRENT_ZADANIE = 9;
        }
         else if(ZAD_10 == 0)
        {
            ZADANINE_TIMER = -15f;
            CURRENT_ZADANIE = 10;
        }
        else if(ZAD_11 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 11;
        }
         else if(ZAD_12 == 0)
        {
            ZADANINE_TIMER = -15f;
            CURRENT_ZADANIE = 12;
        }
         else if(ZAD_13 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 13;
        }
          else if(ZAD_14 == 0)
        {
            ZADANINE_TIMER = -25f;
            CURRENT_ZADANIE = 14;
        }
         else if(ZAD_15 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 15;
        }
         else if(ZAD_16 == 0)
        {
            ZADANINE_TIMER = -15f;
            CURRENT_ZADANIE = 16;
        }
         else if(ZAD_17 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 17;
        }
        else if(ZAD_18 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 18;
            // Clears a counter held on MISSION_CONTROL when this mission is chosen; mission 19
            // clears another counter in the same way.
            MISSION_CONTROL.PHOTO_CEHCKPOINTS = 0;
        }
         else if(ZAD_19 == 0)
        {
            MISSION_CONTROL.DESTROYED_CARS = 0;
            ZADANINE_TIMER = -15f;
            CURRENT_ZADANIE = 19;
        }
         else if (ZAD_20 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 20;
        }
         else if (ZAD_21 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 21;
        }
         else if (ZAD_22 == 0)
        {
            ZADANINE_TIMER = -15f;
            CURRENT_ZADANIE = 22;
        }
         else if (ZAD_23 == 0)
        {
            ZADANINE_TIMER = -20f;
            CURRENT_ZADANIE = 23;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Once the last mission is saved as 1, the component disables itself, but the rest of this
        // Update still runs for the current frame.
        if(ZAD_23 == 1)
        {
            this.enabled = false;
        }

        
        // While the preparation panel is open, its bars track fuel and truck condition every
        // frame, and the mission starts as soon as every check passes, without waiting for the
        // timer.
        if(podgotovka_UI.activeInHierarchy)
        {
            if(GAME.BENZIN_DOUBLEBAK == 1)
            {
            // Full scale is 350 with the double tank and 175 otherwise, divided as floats: 175 fuel
            // fills half the bar with the double tank and all of it without.
            podgotovka_UI_BENZIN.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 350f;
            }
            else
            {
            podgotovka_UI_BENZIN.GetComponent<Image>().fillAmount = GAME.BENZIN_CURRENT / 175f;
            }
           

            // Green when ready, as the fuel bar below.
            if(DAMAGE_SYSTEM.CAR_LEVEL > 0.49f)
            {
                podgotovka_UI_CAR.GetComponent<Image>().color = new Color(0,1,0,1);
            }
            else
            {
                podgotovka_UI_CAR.GetComponent<Image>().color = new Color(1,1,1,1);
            }
            if(GAME.BENZIN_CURRENT > 99)
            {
               podgotovka_UI_BENZIN.GetComponent<Image>().color = new Color(0,1,0,1);
            }
            else
            {
               podgotovka_UI_BENZIN.GetComponent<Image>().color = new Color(1,1,1,1);
            }


            podgotovka_UI_CAR.fillAmount = DAMAGE_SYSTEM.CAR_LEVEL;
            // Start conditions: fuel above 100, condition above 0.5, engine running, every service
            // location flag at 0, no cargo mode and no passenger pickup. The single & evaluates
            // every operand, so PLAYER must carry an RCC_CarControllerV3 whenever the panel is
            // open.
            if(GAME.BENZIN_CURRENT > 100 &
            DAMAGE_SYSTEM.CAR_LEVEL > 0.5f &
            PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning == true &
            BENZIN_SERVICE.V_ZAPRAVKE == 0 & SLEEP_SERVICE.V_STOYANKE == 0 &
            CTO_SERVICE.V_CTO == 0 & BASE_SERVICE.V_BASE == 0 &
            DPS_SERVICE_.V_DPS == 0 & MAFIA_SERVICE_.V_MAFIA == 0 &
            PASSENGER_SERVICE.V_PASSENGER == 0 &
            GAME.CARGO_MODE == 0 &
            !PASSENGER_SERVICE.PASSENGER_PICKUP
            )

            {
                podgotovka_UI.SetActive(false);
                ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(true);
                IN_MISSION = true;
                COMPLETE = false;
                ZADANINE_TIMER = 0;
            }

    
        }

        // The timer and completion checks run only on every 100th frame, and each run adds
        // deltaTime times 8. At 0.02 s per frame that is 0.16 per run, so climbing from -20 past
        // 10 takes about 188 runs, or some 18,800 frames.
        if(Time.frameCount % 100 == 0)
        {
            // The timer grows only while there is no blurred UI, police chase, mission, cargo mode
            // or passenger pickup, and only while the time scale is exactly 1.1.
            if(GAME.BLUR_UI == false & DPS_PATRUL.CHASE == false & Time.timeScale == 1.1f & !IN_MISSION &
            GAME.CARGO_MODE == 0 & !PASSENGER_SERVICE.PASSENGER_PICKUP)
        {
            ZADANINE_TIMER = ZADANINE_TIMER + Time.deltaTime * 8f;
        }

            if(ZADANINE_TIMER > 10f & !IN_MISSION)
            {

            if(ZAD_0 == 0)
	        {
            podgotovka_UI.SetActive(false);
                ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(true);
                IN_MISSION = true;
                COMPLETE = false;
                ZADANINE_TIMER = 0;
	        }
                // The first mission has started above, without the preparation check.
                else if(DAMAGE_SYSTEM.CAR_LEVEL < 0.5f || GAME.BENZIN_CURRENT < 100 )
                {
                    // Low condition or fuel opens the preparation panel, and -99 puts the timer
                    // far below 10 so this branch does not reopen it at once. The mission then
                    // starts from the panel block above.
                    podgotovka_UI.SetActive(true);
                    ZADANINE_TIMER = -99;
                }
                else
                {
                podgotovka_UI.SetActive(false);
                ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(true);
                IN_MISSION = true;
                COMPLETE = false;
                ZADANINE_TIMER = 0;
                }
            }

           


            // Completion is handled only on these frames, so it is noticed up to 100 frames after
            // COMPLETE is set.
            if(COMPLETE)
            {
                ZADANIE_OBJ[CURRENT_ZADANIE].SetActive(false);
                IN_MISSION = false;
                COMPLETE_UI.SetActive(true);
                GAME.SAVE_GAME = true;

               // Start re-reads the saved keys and picks the next mission and its delay. The
               // finished mission must already be saved as nonzero; otherwise Start chooses the
               // same index again.
               Start();

                COMPLETE = false;
            }
        }
    }
}
