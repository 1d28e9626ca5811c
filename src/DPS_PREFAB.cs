/*
 * Turns a road trigger into a random spawn point, either for a police post or for a passenger car,
 * placed at the configured POSITION and ROTATION. Entry by an object tagged Player2 rolls the dice
 * only when no chase or mission is running. The latch g stops a second post from spawning until
 * that object leaves the trigger.
 */
using UnityEngine;
public class DPS_PREFAB : MonoBehaviour
{
    public bool x_check, z_check;
    public bool x_check_Rev, z_check_Rev;
    public Vector3 POSITION, ROTATION;
    public GameObject PREFAB;
    public GameObject[] PASSENGER_PREFAB;
    int rnd;
    int passenger_rnd;
    int passenger_id;
    /// <summary>
    /// Set to 1 when a post spawns and cleared when Player2 leaves. Passenger spawns do not set it.
    /// </summary>
    int g;
    public bool IS_DPS = false;

    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player2")
        {
            g = 0;
        }
    }
    void OnTriggerEnter(Collider car)
    {
        if ((car.gameObject.tag == "Player2") & (DPS_PATRUL.CHASE == false) & (g == 0)& (MISSION_MANAGER.IN_MISSION == false))
        {
            if (CARGO_MODE.MAFIA_CARGO_ == true)
            {
                // Mafia cargo makes a stop more likely: 1 in 6 instead of 1 in 14 (rnd must equal
                // 1).
                rnd = UnityEngine.Random.Range(0, 6);
            }
            else
            {
                rnd = UnityEngine.Random.Range(0, 14);
            }

            // A police trigger with the player still inside an existing post's zone falls through
            // to the else branch, where IS_DPS true blocks the passenger spawn too, so nothing
            // spawns.
            if ((IS_DPS == true) & (DPS_PATRUL.DPS_IN_ZONE == false))
            {
                if (rnd == 1)
                {
                    g = 1;
                    GameObject[] _dps = GameObject.FindGameObjectsWithTag("DPS_");
                    foreach (GameObject dps in _dps)
                    {
                        GameObject.Destroy(dps);
                    }
                    // The rotation passed to Instantiate is replaced at once by ROTATION. The axis
                    // flags are copied so that DPS_PATRUL can tell when the player has passed the
                    // post.
                    GameObject patrul = Instantiate(PREFAB, POSITION, transform.rotation) as GameObject;
                    patrul.gameObject.transform.eulerAngles = ROTATION;
                    patrul.gameObject.GetComponent<DPS_PATRUL>().z_check = z_check;
                    patrul.gameObject.GetComponent<DPS_PATRUL>().x_check = x_check;
                    patrul.gameObject.GetComponent<DPS_PATRUL>().x_check_Revert = x_check_Rev;
                    patrul.gameObject.GetComponent<DPS_PATRUL>().z_check_Revert = z_check_Rev;
                }
            }
            else
            {
                passenger_rnd = UnityEngine.Random.Range(0, 25);
                if ((passenger_rnd == 1) & (IS_DPS == false))
                {
                    GameObject[] _passenger = GameObject.FindGameObjectsWithTag("PASSENGER");
                    foreach (GameObject passenger in _passenger)
                    {
                        GameObject.Destroy(passenger);
                    }
                    // Range(0, 4) yields an index from 0 to 3, so PASSENGER_PREFAB needs at least
                    // four entries.
                    passenger_id = UnityEngine.Random.Range(0, 4);
                    GameObject car_pas = Instantiate(this.PASSENGER_PREFAB[passenger_id], POSITION, transform.rotation);
                    car_pas.gameObject.transform.eulerAngles = ROTATION;
                }
            }
        }
    }

}
