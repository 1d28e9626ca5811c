/*
 * Shows the fines screen after the player is caught. On enable it stops the player's car, hides
 * the driving UI, prints each static fine and their total, and takes that total from the player's
 * money. DPS_PATRUL and DPS_SERVICE fill the static fine fields during a stop or a chase. CLOSE_
 * zeroes them, restores time, effects and UI, removes objects tagged DPS_, and deactivates this
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class DPS_FALIED : MonoBehaviour
{
    public GameObject ENGINE_RUN;
    public GameObject UI_CANVAS;
    public Image BRAKE_BUTTON;
    public Text OBJ_CARGO;
    public Text OBJ_ANIMAL;
    public Text OBJ_SPEED;
    public Text OBJ_STRAF;
    public Text DPS_CHASE;
    public Text RED_LIGHT;
    public Text DTP;

    /// <summary>
    /// Fine amounts shared with the police scripts. They persist until CLOSE_ zeroes them, and each
    /// one is added into the total charged in OnEnable.
    /// </summary>
    public static int CARGO_;
    public static int ANIMAL_;
    public static int SPEED_UP_;
    public static int OBJ_STRAF_;
    public static int DPS_CHASE_;
    public static int RED_LIGHT_;
    public static int DTP_;


    public Text MY_MONEY;
    public Text ITOG;
    GameObject player;
    int ALL_;
    void OnEnable()
    {
        player = GAME.PLAYER;
        // Hiding the brake button and the canvas and engaging the handbrake keep the car still
        // while the screen is open; CLOSE_ restores the button and the canvas.
        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;

        GAME.BLUR_UI = true;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            OBJ_SPEED.text = "" + (SPEED_UP_) + " Руб";
            OBJ_STRAF.text = "" + (OBJ_STRAF_) + " Руб";
            DPS_CHASE.text = "" + (DPS_CHASE_) + " Руб";
            RED_LIGHT.text = "" + (RED_LIGHT_) + " Руб";
            OBJ_ANIMAL.text = "" + (ANIMAL_) + " Руб";
            OBJ_CARGO.text = "" + (CARGO_) + " Руб";
            DTP.text = "" + (DTP_) + " Руб";
        }
        else
        {
            OBJ_SPEED.text = "" + (SPEED_UP_) + " Rub";
            OBJ_STRAF.text = "" + (OBJ_STRAF_) + " Rub";
            DPS_CHASE.text = "" + (DPS_CHASE_) + " Rub";
            RED_LIGHT.text = "" + (RED_LIGHT_) + " Rub";
            OBJ_ANIMAL.text = "" + (ANIMAL_) + " Rub";
            OBJ_CARGO.text = "" + (CARGO_) + " Rub";
            DTP.text = "" + (DTP_) + " Rub";
        }


        // The colour and the balance shown here use the money before this stop's total is deducted
        // further down.
        if (GAME.PLAYER_MONEY < 0)
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1f, 0f, 0f);
        }
        else
        {
            MY_MONEY.GetComponent<Text>().color = new Color(1f, 1f, 1f);
        }

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MY_MONEY.text = "" + (GAME.PLAYER_MONEY) + " Руб";
        }
        else
        {
            MY_MONEY.text = "" + (GAME.PLAYER_MONEY) + " Rub";
        }

        // Example: a chase fine of 1500 and a red-light fine of 500 give ALL_ 2000, shown as -2000
        // and taken from PLAYER_MONEY, which may go below zero.
        ALL_ = SPEED_UP_ + OBJ_STRAF_ + DPS_CHASE_ + RED_LIGHT_ + DTP_ + ANIMAL_ + CARGO_;
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            ITOG.text = "-" + (ALL_) + " Руб";
        }
        else
        {
            ITOG.text = "-" + (ALL_) + " Rub";
        }
        GAME.PLAYER_MONEY -= ALL_;

        // Search time stays above zero while this screen is open; CLOSE_ sets it back to 0, so
        // DPS_PATRUL cannot start a chase from distance alone after the screen closes.
        DPS_SERVICE_.DPS_SEARCH_TIME = 0.05f;
    }
    public void CLOSE_()
    {
        Camera.main.GetComponent<CC_HueSaturationValue>().enabled = false;
        // Turns off the colour effect and lifts the near-stop time scale that DPS_PATRUL sets
        // before it opens this screen.
        Time.timeScale = 1.1f;
        ANIMAL_ = 0;
        SPEED_UP_ = 0;
        OBJ_STRAF_ = 0;
        DPS_CHASE_ = 0;
        RED_LIGHT_ = 0;
        DTP_ = 0;
        CARGO_ = 0;
        RCC_Camera.POLICE_SIREN = false;

        GAME.SAVE_GAME = true;
        GAME.BLUR_UI = false;

        BRAKE_BUTTON.GetComponent<Image>().enabled = true;
        UI_CANVAS.SetActive(true);
        // The engine stays off while ENGINE_RUN is activated.
        player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
        ENGINE_RUN.SetActive(true);
        GameObject[] _dps = GameObject.FindGameObjectsWithTag("DPS_");
        foreach (GameObject dps in _dps)
        {
            GameObject.Destroy(dps);
        }
        // In mafia cargo mode, paying the fines also clears the cargo progress.
        if ((GAME.CARGO_MODE == 1) & (CARGO_MODE.MAFIA_CARGO_ == true))
        {
            CARGO_MODE.CARGO_PERCENT = 0;
        }
        DPS_SERVICE_.DPS_SEARCH_TIME = 0f;

        this.gameObject.SetActive(false);
    }
}
