/*
 * Runs a mission checkpoint trigger: while the player's car is inside, the checkpoint and three
 * sprites turn green, and once the car nearly stops, the engine is cut, the handbrake set, the
 * step flagged complete and BASE destroyed.
 */
using UnityEngine;

public class MISSION_CHECKPOINT : MonoBehaviour
{
    public GameObject SPR1;
    public GameObject SPR2;
    public GameObject SPR3;
    public GameObject BASE;
    private GameObject player;

    private void Awake()
    {
        // The player is read only once, so GAME.PLAYER must already be set when this Awake runs.
        player = GAME.PLAYER;
    }

    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player") {
        SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
        SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
        gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);
        SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(0f, 255f, 0f, 0.6f);

            // Completion needs speed under 1 and COMPLETE_EP still 0; setting it to 1 below keeps
            // this block from running again.
            if (player.GetComponent<RCC_CarControllerV3>().speed < 1f & MISSION_CONTROL.COMPLETE_EP == 0)
            {
                player.GetComponent<RCC_CarControllerV3>().engineRunning = false;
                player.GetComponent<RCC_CarControllerV3>().handbrakeInput = 1f;
                    MISSION_CONTROL.COMPLETE_EP = 1;
                Destroy(BASE);
            }
        }
    }

    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            // Sprites go near-opaque white while the car is outside.
            SPR1.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR2.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
            SPR3.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f, 255f, 255f, 0.9f);
        }
    }
}
