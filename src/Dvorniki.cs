/*
 * Drives windshield wiper visuals and sound from one static on/off flag that a joystick button
 * toggles and a stopped engine forces off. Each frame the flag picks which pair of wiper objects
 * is shown: the animated pair with audio when on, the idle pair when off.
 */
using UnityEngine;

public class Dvorniki : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one state, and each Awake resets it to off.
    /// </summary>
    public static bool SWITCH;
    private float timer;
    private int stop_time;
    public GameObject DVORN_LEFT, DVORN_RIGHT, DVORN_LEFT1, DVORN_RIGHT1;

    void Awake()
    {
        SWITCH = false;
        gameObject.GetComponent<AudioSource>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (GAME.JOYSTICK_ENABLE == 1)
        {
            // Toggles on release, so holding the button flips it only once.
            if (Input.GetButtonUp("DVORNIKI_JOYSTICK"))
            {
                Debug.Log(SWITCH);
                SWITCH = !SWITCH;
            }
        }
        // A stopped engine overrides the toggle and also turns both headlight beams off.
        if (!gameObject.GetComponent<RCC_CarControllerV3>().engineRunning)
        {
            SWITCH = false;
            gameObject.GetComponent<RCC_CarControllerV3>().lowBeamHeadLightsOn = false;
            gameObject.GetComponent<RCC_CarControllerV3>().highBeamHeadLightsOn = false;

        }
        if (SWITCH == true)
        {
            gameObject.GetComponent<AudioSource>().enabled = true;
            DVORN_LEFT1.SetActive(false);
            DVORN_RIGHT1.SetActive(false);
            DVORN_LEFT.SetActive(true);
            DVORN_RIGHT.SetActive(true);
            DVORN_LEFT.GetComponent<Animator>().enabled = true;
            DVORN_RIGHT.GetComponent<Animator>().enabled = true;
        }
        if (SWITCH == false)
        {
            gameObject.GetComponent<AudioSource>().enabled = false;
            DVORN_LEFT.SetActive(false);
            DVORN_RIGHT.SetActive(false);
            DVORN_LEFT1.SetActive(true);
            DVORN_RIGHT1.SetActive(true);
            DVORN_LEFT.GetComponent<Animator>().enabled = false;
            DVORN_RIGHT.GetComponent<Animator>().enabled = false;   
        }
    }
}
