/*
 * Removes its own object once the player is more than 350 units away, running the distance test
 * only on every 300th frame.
 */
using UnityEngine;

public class EVENT_DIST_DESTROYED : MonoBehaviour
{
    GameObject player;
    float dist;

    void Awake()
    {
        player = GAME.PLAYER;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.frameCount % 300 == 0)
        {
            dist = Vector3.Distance(gameObject.transform.position, player.transform.position);
            if (dist > 350)
            {
                Destroy(gameObject);
            }
        }
    }
}
