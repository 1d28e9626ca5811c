/*
 * A trigger zone that, when the Player2-tagged car enters outside a mission, rolls once and may
 * spawn PREFAB at its own position, setting RACIA_.EVENT_INZONE until that car leaves.
 */
using UnityEngine;

public class EVENT_GENERATOR : MonoBehaviour
{
    public GameObject PREFAB;
    int rolled;
    int Rnd;

    private void OnTriggerEnter(Collider car)
    {
        // rolled blocks a second roll until the player leaves the trigger, so one pass gives one
        // chance.
        if (car.gameObject.tag == "Player2" & rolled == 0 & !MISSION_MANAGER.IN_MISSION)
        {
            // Random.Range excludes its upper bound, so the odds of Rnd == 1 are 1 in 8, 1 in 5 or
            // 1 in 3 as GAME.EVENTS is 0, 1 or 2.
            if (GAME.EVENTS == 0)
            {
                Rnd = Random.Range(0, 8);
            }
            if (GAME.EVENTS == 1)
            {
                Rnd = Random.Range(0, 5);
            }
            if (GAME.EVENTS == 2)
            {
                Rnd = Random.Range(0, 3);
            }

            rolled = 1;
            if (Rnd == 1)
            {
                RACIA_.EVENT_INZONE = true;
                GameObject EPD = Instantiate(PREFAB, transform.position, PREFAB.transform.rotation);
            }
        }
    }
    private void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player2" & rolled == 1)
        {
            rolled = 0;
            RACIA_.EVENT_INZONE =false;
        }
    }
}
