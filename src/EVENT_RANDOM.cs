/*
 * When the Player2-tagged car enters outside a mission, rolls a chance to spawn one of EVENTS as a
 * child of this zone, and sets RACIA_.EVENT_INZONE until the car exits.
 */
using UnityEngine;

public class EVENT_RANDOM : MonoBehaviour
{
    public GameObject[] EVENTS;
    int rnd;


    private void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player2")
        {

            RACIA_.EVENT_INZONE = false;
        }
    }
    private void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player2" & !MISSION_MANAGER.IN_MISSION)
        {
            if (GAME.EVENTS == 0)
            {
                rnd = Random.Range(0, 19);
            }
            if (GAME.EVENTS == 1)
            {
                rnd = Random.Range(0, 12);
            }
            if (GAME.EVENTS == 2)
            {
                rnd = Random.Range(0, 8);
            }
            // The odds are 1 in 19, 1 in 12 or 1 in 8 for GAME.EVENTS 0, 1 or 2.
            if (rnd == 1)
            {
                // Only the last pass's value survives, so the index comes from Random.Range(0,
                // EVENTS.Length).
                for (int i = 0; i < EVENTS.Length; i++)
                {
                    rnd = Random.Range(0, i + 1);
                }
                GameObject spawned = Instantiate(EVENTS[rnd]);
                spawned.gameObject.transform.SetParent(gameObject.transform, false);
                RACIA_.EVENT_INZONE = true;
            }
        }
    }
}
