/*
 * Every 300th frame, destroys this object when it is farther than 220 units from the main camera
 * with no chase on, or farther than 800 units during a chase.
 */
using UnityEngine;

public class BLOCK_POST_DESTROYER : MonoBehaviour
{
    void LateUpdate()
    {
        if (Time.frameCount % 300 == 0)
        {
            if (Vector3.Distance(gameObject.transform.position, Camera.main.transform.position) > 220 & DPS_PATRUL.CHASE == false){Destroy(gameObject);}
            if (Vector3.Distance(gameObject.transform.position, Camera.main.transform.position) > 800 & DPS_PATRUL.CHASE == true) { Destroy(gameObject); }
        }
    }
}
