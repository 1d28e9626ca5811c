/*
 * Runs one house lot: the player's car stopping inside its trigger offers a buy or manage panel,
 * and ownership and rent live in PlayerPrefs under "HOUSE_" plus the house number (1 means owned,
 * 0 or missing means not owned) and "HOUSE_ARENDA" plus the number (rent waiting to be collected).
 * OnTriggerStay copies this lot's number into the static CURRENT_HOUSE_NEW and fills the panel
 * texts once per visit. STOP_ENGINE then opens the panel, and BUY_, GET_MONEY and QUIT_ act on
 * whichever house CURRENT_HOUSE_NEW holds. The statics V_HOUSE and CURRENT_HOUSE_NEW are shared by
 * every instance, so the last lot the player stood in decides the target.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using AppodealAds.Unity.Api;

public class HOUSE_SERVICE : MonoBehaviour
{

    public GameObject HOUSE_UI;
    /// <summary>
    /// Set once the panel texts have been filled for the current visit; OnTriggerExit clears it so
    /// the next visit reads fresh values.
    /// </summary>
    private bool read_info;
    public GameObject SPR1, SPR2, SPR3;
    public GameObject player;


    public int CURRENT_HOUSE, CURRENT_PRICE, CURRENT_ARENDA;
    public string CURRENT_TYPE;
    /// <summary>
    /// 1 while a house panel is open; this blocks the stop-engine prompt in OnTriggerStay, which
    /// needs 0.
    /// </summary>
    public static int V_HOUSE;
    public static bool NEW_DAY;

    public GameObject UI_STOP_ENGINE, UI_CANVAS;
    public Image BRAKE_BUTTON;
    public Text TYPE_TEXT, TYPE_TEXT2, AVIABLE_, PRICE_TEXT, ARENDA_TEXT, ARENDA_TEXT2;

    public GameObject ENGINE_RUN;

    public GameObject FORMAP_ICO;

    public GameObject BUY_UI;
    public Button BUY_BUTTON;
    public Button GET_BUTTON;

    public static int CURRENT_HOUSE_NEW;

    /// <summary>
    /// Colours the map icon from this instance's own CURRENT_HOUSE: red when the house is not
    /// owned, green when it is.
    /// </summary>
    private void OnEnable()
    {
        if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE) == 0)
        {
            FORMAP_ICO.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
        }
        else
        {
            FORMAP_ICO.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 1);
        }
    }

    public void STOP_ENGINE()
    {
        GAME.BLUR_UI = true;

        UI_STOP_ENGINE.SetActive(false);
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;        
        UI_CANVAS.SetActive(false);

        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;

        // Nothing in this class clears V_HOUSE before OnTriggerExit, so after QUIT_ the prompt
        // stays hidden until the car leaves the lot.
        V_HOUSE = 1;

        RCC_Camera.CHANGE_CAM = 1;

        // Exactly one panel opens when the stored value is 0 or 1; any other value opens neither.
        if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE_NEW) == 0)
        {
            BUY_UI.SetActive(true);
        }

        if (PlayerPrefs.GetInt("HOUSE_" + CURRENT_HOUSE_NEW) == 1)
        {
            HOUSE_UI.SetActive(true);
        }
    }

    public void GET_MONEY() 
    {
        // Moves the stored rent into the wallet and zeroes it, so the label written next always
        // shows 0.
        GAME.PLAYER_MONEY += PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW);
        PlayerPrefs.SetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW, 0);

        if(GAME.LANGUAGE == "RUSSIAN")
        {
            AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Руб";
        }
        else
        {
            AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Rub";
        }

        GAME.SAVE_GAME = true;

        GET_BUTTON.interactable = false;
    }

    /// <summary>
    /// The ad is shown on every non-premium press, before the money check, so it plays whether or
    /// not the purchase succeeds.
    /// </summary>
    public void BUY_()
    {
        if(MENU_MANAGER.PREMIUM_VERSION == false)
        {
            if (Appodeal.canShow(Appodeal.REWARDED_VIDEO))
            {
                Appodeal.show(Appodeal.REWARDED_VIDEO);
            }
            else
            {
                Appodeal.show(Appodeal.INTERSTITIAL);
            }
        }

        // Example: 5000 money and a 3000 price leave 2000, mark the house owned, and switch to the
        // manage panel.
        if (GAME.PLAYER_MONEY >= CURRENT_PRICE)
        {
            GAME.PLAYER_MONEY -= CURRENT_PRICE;
            PlayerPrefs.SetInt("HOUSE_" + CURRENT_HOUSE_NEW, 1);
            GAME.SAVE_GAME = true;

            BUY_UI.SetActive(false);
            HOUSE_UI.SetActive(true);

            // Re-runs the icon colouring so the map marker turns green right after buying.
            OnEnable();
        }
    }

    public void QUIT_()
    {
        // Only the handbrake is released; the engine flag set off in STOP_ENGINE is not turned
        // back on here.
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 0;
        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;
        ENGINE_RUN.SetActive(true);
        BUY_UI.SetActive(false);
        HOUSE_UI.SetActive(false);
    }

    private void OnTriggerStay(Collider car)
    {
        if(car.gameObject.tag == "Player")
        {
            // Runs every physics step while the car is inside, so it keeps overwriting the shared
            // target with this lot's number.
            CURRENT_HOUSE_NEW = CURRENT_HOUSE;

            if (DPS_PATRUL.CHASE)
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            }
            else
            {
                SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
                SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 1, 0, 0.6f);
            }

            // The prompt appears only when the car is nearly stopped, no panel is open and no
            // police chase is running; otherwise it is hidden on each step.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 && V_HOUSE == 0 && DPS_PATRUL.CHASE == false)
            {
                if (read_info == false)
                {
                    // The buy button's state is judged against the money on the first step of the
                    // visit and is not rechecked until the car leaves and returns.
                    if (GAME.PLAYER_MONEY >= CURRENT_PRICE)
                    {
                        BUY_BUTTON.interactable = true;
                        BUY_BUTTON.GetComponent<Image>().color = new Color(0.75f, 0.75f, 0.75f);
                    }
                    else
                    {
                        BUY_BUTTON.GetComponent<Image>().color = new Color(1f, 0f, 0f, 1f);
                        BUY_BUTTON.interactable = false;
                    }

                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Руб";
                    }
                    else
                    {
                        AVIABLE_.text = PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) + " Rub";

                        // Overwrites the field itself with the English name, so the Russian name
                        // is gone for the rest of the session; any type not listed is kept
                        // unchanged.
                        if (CURRENT_TYPE == "Квартира") { CURRENT_TYPE = "Apartment";}
                        if (CURRENT_TYPE == "Частный дом") { CURRENT_TYPE = "Private house"; }
                        if (CURRENT_TYPE == "Коттедж") { CURRENT_TYPE = "Cottage"; }
                        if (CURRENT_TYPE == "Гараж") { CURRENT_TYPE = "Garage"; }
                        if (CURRENT_TYPE == "Склад") { CURRENT_TYPE = "Stock"; }
                    }

                    if (PlayerPrefs.GetInt("HOUSE_ARENDA" + CURRENT_HOUSE_NEW) > 0)
                    {
                        GET_BUTTON.interactable = true;
                    }
                    else
                    {
                        GET_BUTTON.interactable = false;
                    }

                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        PRICE_TEXT.text = CURRENT_PRICE + " Руб";
                        TYPE_TEXT.text = CURRENT_TYPE;
                        TYPE_TEXT2.text = CURRENT_TYPE;
                        ARENDA_TEXT.text = "+ " + CURRENT_ARENDA + " Руб / День";
                        ARENDA_TEXT2.text = "+ " + CURRENT_ARENDA + " Руб / День";
                    }
                    else
                    {
                        PRICE_TEXT.text = CURRENT_PRICE + " Rub";
                        TYPE_TEXT.text = CURRENT_TYPE;
                        TYPE_TEXT2.text = CURRENT_TYPE;
                        ARENDA_TEXT.text = "+ " + CURRENT_ARENDA + " Rub / Day";
                        ARENDA_TEXT2.text = "+ " + CURRENT_ARENDA + " Rub / Day";
                    }
                    read_info = true;
                }

                // Re-shown on every qualifying step, even after the texts are filled.
                UI_STOP_ENGINE.SetActive(true);

                return;
            }
            else
            {
                UI_STOP_ENGINE.SetActive(false);
            }
        }
    }

    /// <summary>
    /// V_HOUSE is cleared when the player leaves.
    /// </summary>
    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            V_HOUSE = 0;
            read_info = false;
            // Restores the lot's markers from the green highlight.
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            UI_STOP_ENGINE.SetActive(false);
        }
    }
}
