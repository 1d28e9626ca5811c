/*
 * Destroys this object when, on every 200th frame, it is over 350 units from the main camera, or
 * when PASSENGER_CANCEL is 1 or PASSENGER_PICKUP is true. Awake publishes its ID as MAN_ID.
 */
using UnityEngine;

public class PASSENGER_CONTROL : MonoBehaviour
{
    public int ID;

    private float distance;

    void Awake()
    {
       PASSENGER_SERVICE.MAN_ID = ID;
    }

    void Update()
    {
        if (Time.frameCount % 200 == 0)
        {
            distance = Vector3.Distance(gameObject.transform.position, Camera.main.transform.position);

            if (distance > 350)
            {
                Destroy(gameObject);
            }
        }

        if (PASSENGER_SERVICE.PASSENGER_CANCEL == 1 || PASSENGER_SERVICE.PASSENGER_PICKUP == true)
        {
            PASSENGER_SERVICE.PASSENGER_CANCEL = 0;
            Destroy(gameObject);
        }
    }
}
