/*
 * Blinks a radar light while the player stays in the trigger above RADAR_SPEED, faster the closer
 * the radar is to the main camera, and raises GAME.RADAR_ALERT within 170 units above RADAR_SPEED
 * + 20. Leaving the trigger clears the alert.
 */
using UnityEngine;

public class RADAR_DIST : MonoBehaviour
{
    /// <summary>
    /// Distance from this radar to the main camera, not to the car.
    /// </summary>
    private float dist;
    public GameObject RADAR_LIGHT;
    private float timer;
    public int RADAR_SPEED;

    /// <summary>
    /// Each enable restarts the blink timer from zero.
    /// </summary>
    private void OnEnable()
    {
        timer = 0;
    }

    private void OnTriggerStay(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            if (RCC_CarControllerV3.CAR_SPEED > RADAR_SPEED)
            {
                // The distance is refreshed every 10th frame, and at once while none was taken;
                // other frames reuse the last value.
                if (Time.frameCount % 10 == 0 || dist == 0)
                {
                    dist = Vector3.Distance(this.gameObject.transform.position,Camera.main.transform.position);
                }

                // At 100 units with a 0.02 s step, this adds 0.001 and the under-170 step adds
                // 0.003, so the timer passes 0.5 after about 125 steps.
                if (dist < 200)
                {
                    timer = timer + Time.deltaTime / dist * 5;
                }
                if (dist < 180 && RCC_CarControllerV3.CAR_SPEED > (RADAR_SPEED + 20))
                {
                    GAME.RADAR_ALERT = true;
                }
                // At 170 or more, the else clears the alert, so it stays raised only under 170.
                if (dist < 170)
                {
                    timer = timer + Time.deltaTime / dist * 15;
                }
                else
                {
                    GAME.RADAR_ALERT = false;
                }
            }
            else
            {
                GAME.RADAR_ALERT = false;
            }
            // Nothing here turns the light off again; the timer just restarts.
            if (timer > 0.5f)
            {
                RADAR_LIGHT.SetActive(true);
                timer = 0;
            }
        }
    }

    private void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            GAME.RADAR_ALERT = false;
        }
    }
}
