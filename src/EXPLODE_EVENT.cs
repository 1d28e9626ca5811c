/*
 * A trigger that, on the first Player-tagged entry, has a 1 in 3 chance to flag a dynamic event
 * and start a three-second countdown. The explosion then spawns the effect prefab and pushes every
 * Rigidbody within 2000 units.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EXPLODE_EVENT : MonoBehaviour
{
    public GameObject EXPLODE_PREFAB, EXPLODE_POS;
    int rolled, rnd;

    IEnumerator EXPLODE_TIMER()
    {
        yield return new WaitForSeconds(3);
        // If EXPLODE_POS is gone by then, nothing explodes, but the component is still removed.
        if (EXPLODE_POS != null)
        {
            GameObject explos = Instantiate(EXPLODE_PREFAB, EXPLODE_POS.transform.position, transform.rotation);

            Collider[] colliders = Physics.OverlapSphere(EXPLODE_POS.transform.position, 2000);
            foreach (Collider nearbyObject in colliders)
            {
                Rigidbody rb = nearbyObject.GetComponent<Rigidbody>();
                if (rb != null)
                {
                    rb.AddExplosionForce(15000, EXPLODE_POS.transform.position, 2500);
                }
            }
        }
        // Removes only this component, not the object, so no further rolls happen.
        Destroy(this);

    }

    private void OnTriggerEnter(Collider car2)
    {
        if(car2.gameObject.tag == "Player" & rolled == 0)
        {
            rolled = 1;
            rnd = Random.Range(0, 3);
            if (rnd == 0)
            {
                DYNAMIC_EVENT.DYNAMIC_EVENT_ = true;
                StartCoroutine(EXPLODE_TIMER());
            }
        }
    }
}
