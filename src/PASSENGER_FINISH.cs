/*
 * Works as a drop-off zone. Inside it the sprites turn green. The first time the Player-tagged car
 * is below speed 1, it stops the engine, applies the handbrake and sets RCC_Camera.CHANGE_CAM to
 * 1. The static V_FINISH_PASSENGER, cleared in Awake, limits that to once until another Awake
 * runs. Update destroys BASE whenever PASSENGER_STATUS is 0.
 */
using UnityEngine;

public class PASSENGER_FINISH : MonoBehaviour
{
    public GameObject BASE;
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    private GameObject player;
    public static bool V_FINISH_PASSENGER;

    void Awake()
    {
        player = GAME.PLAYER;
        V_FINISH_PASSENGER = false;
    }

    void Update()
    {
        // PASSENGER_COMPLETE zeroes the status after paying the fare, which triggers this. A
        // status that is already 0 removes BASE on the first frame.
        if (PASSENGER_SERVICE.PASSENGER_STATUS == 0)
        {
            Destroy(BASE);
        }    
    }

    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0, 255, 0, 0.6f);

            if (player.GetComponent<RCC_CarControllerV3>().speed < 1 && V_FINISH_PASSENGER == false)
            {

                V_FINISH_PASSENGER = true;
                player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1;
                RCC_Camera.CHANGE_CAM = 1;

   
            }


        }
    }
    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0.9f);

        }
    }
}
