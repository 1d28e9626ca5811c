/*
 * Spawns PREFAB at POSITION with Euler angles ROTATION. It has a one-in-ten chance each time a
 * "Player2"-tagged collider enters while no chase runs and PASSENGER_PICKUP is true.
 */
using UnityEngine;

public class PASSENGER_PREFAB : MonoBehaviour
{
    public Vector3 POSITION;
    public Vector3 ROTATION;

    public GameObject PREFAB;

    private int rnd;

    void OnTriggerEnter(Collider car)
    {
        if (car.gameObject.tag == "Player2" & DPS_PATRUL.CHASE == false & PASSENGER_SERVICE.PASSENGER_PICKUP == true)
        {
            // Integer Range(0, 10) excludes 10, so 1 is one of ten possible values.
            rnd = Random.Range(0, 10);
            if (rnd == 1)
            {
                GameObject TEMPORARY_PREFAB = Instantiate(PREFAB, POSITION, gameObject.transform.rotation) as GameObject;
                TEMPORARY_PREFAB.gameObject.transform.eulerAngles = ROTATION;
            }
        }
    }


}
