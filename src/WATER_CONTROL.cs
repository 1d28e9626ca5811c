/*
 * Tracks the player car inside a water trigger. On each physics step inside, it sets
 * WEATHER_CONTROL.WATER_LEVEL_ to 0, 1 or 2 from the car's height and engine state, and switches
 * ten particle emitters and one audio source on while the car moves fast below y 32. Enabling the
 * component and the player leaving both turn the effects and the static IN_WATER off; leaving also
 * zeroes the water level. An upgrade flag in PlayerPrefs lowers the height thresholds.
 */
using UnityEngine;

public class WATER_CONTROL : MonoBehaviour
{
    public GameObject WATER_FX1;
    public GameObject WATER_FX2;
    public GameObject WATER_FX3;
    public GameObject WATER_FX4;
    public GameObject WATER_FX5;
    public GameObject WATER_FX6;
    public GameObject WATER_FX7;
    public GameObject WATER_FX8;
    public GameObject WATER_FX9;
    public GameObject WATER_FX10;
    public GameObject PLAYER;
    public static bool IN_WATER;

    /// <summary>
    /// Height margin subtracted from the water thresholds: 0.7 when UPG_ITEM5 is 1, otherwise 0.25,
    /// so the upgraded car must sink deeper before the level rises.
    /// </summary>
    private float VOZD;

    private void OnEnable()
    {
        // Read once per enable, so a change to UPG_ITEM5 takes effect only the next time the
        // component is enabled.
        if (PlayerPrefs.GetInt("UPG_ITEM5") == 1)
        {
            VOZD = 0.7f;
        }
        else
        {
            VOZD = 0.25f;
        }

        IN_WATER = false;
        WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
        WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
    }

    private void OnTriggerExit(Collider car2)
    {

        if (car2.gameObject.tag == "Player")
        {
            // Leaving resets the shared water level as well as the effects, so nothing stays on
            // after the car drives out.
            WEATHER_CONTROL.WATER_LEVEL_ = 0;
            IN_WATER = false;
            WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
            WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
        }
    }

    private void OnTriggerStay(Collider car2)
    {
        var engineRunning = true;

        if (car2.gameObject.tag == "Player")
        {
            // Defaults to 1 for any player contact; the height checks below can only raise it to 2
            // or drop it to 0.
            WEATHER_CONTROL.WATER_LEVEL_ = 1;

            // With VOZD 0.25, level 2 needs y below 28.55 and level 1 below 28.95; with the engine
            // off, level 2 is never set and a car below 28.95 keeps the default 1.
            if (PLAYER.gameObject.transform.localPosition.y < 29.2f - VOZD & PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning == engineRunning)
            {
                WEATHER_CONTROL.WATER_LEVEL_ = 1;
            }
            if (PLAYER.gameObject.transform.localPosition.y < 28.8f - VOZD & PLAYER.GetComponent<RCC_CarControllerV3>().engineRunning == engineRunning)
            {
                WEATHER_CONTROL.WATER_LEVEL_ = 2;
            }

            // Above 28.95, with VOZD 0.25, the level drops to 0 whatever the engine state; exactly
            // at the threshold it stays 1.
            if (PLAYER.gameObject.transform.localPosition.y > 29.2f - VOZD)
            {
                WEATHER_CONTROL.WATER_LEVEL_ = 0;
            }
        }

        // Splashes need the player car below y 32 and faster than 6.
        if (car2.gameObject.tag == "Player" & PLAYER.gameObject.transform.localPosition.y < 32 & PLAYER.GetComponent<RCC_CarControllerV3>().speed > 6)
        {
            IN_WATER = true;
            WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = true;
            WATER_FX1.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX2.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX3.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX4.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX5.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX6.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX7.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX8.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX9.GetComponent<ParticleEmitter>().emit = true;
            WATER_FX10.GetComponent<ParticleEmitter>().emit = true;
        }
        else if (car2.gameObject.tag == "Player" & PLAYER.gameObject.transform.localPosition.y > 32 & !WATER_CONTROL1.IN_WATER1 || PLAYER.GetComponent<RCC_CarControllerV3>().speed < 6)
        {
            // Because || binds looser than &, the effects also stop whenever the car's speed is
            // below 6, whichever collider made the call; at a speed of exactly 6 neither branch
            // runs and the effects keep their last state.
            IN_WATER = false;
            WATER_FX1.gameObject.GetComponent<AudioSource>().enabled = false;
            WATER_FX1.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX2.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX3.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX4.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX5.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX6.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX7.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX8.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX9.GetComponent<ParticleEmitter>().emit = false;
            WATER_FX10.GetComponent<ParticleEmitter>().emit = false;
        }
    }
}
