/*
 * Fills a fear bar while the car is above speed 60, drains it otherwise and sometimes plays a
 * scream; a full bar completes the mission step.
 */
using UnityEngine;
using UnityEngine.UI;

public class FEAR_UI : MonoBehaviour
{
    public Image polosa;
    public AudioClip scream;
    int rnd;

    float timer_fear;

    void OnEnable()
    {

        polosa.fillAmount = timer_fear;
    }

    // Update is called once per frame
    void Update()
    {
        if (RCC_CarControllerV3.CAR_SPEED > 60)
        {
            rnd = Random.Range(0,60);
            if (rnd == 1)
            {
                AudioSource.PlayClipAtPoint(scream, Camera.main.transform.position);
            }
            // Rising by deltaTime/20 fills the bar in about 20 seconds of sustained speed, while
            // draining by deltaTime/50 empties a full bar in about 50.
            timer_fear = timer_fear + Time.deltaTime / 20;
            polosa.fillAmount = timer_fear;
            if (timer_fear > 0.99)
            {
                MISSION_CONTROL.COMPLETE_EP = 1;
                this.enabled = false;
            }
        }
        else
        {
            if (timer_fear > 0)
            {
                polosa.fillAmount = timer_fear;
                timer_fear = timer_fear - Time.deltaTime / 50;
            }
        }
    }
}
