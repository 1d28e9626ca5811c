/*
 * Blows up the station when the player's car enters its trigger at speed. It spawns explosion and
 * fire objects, pushes every Rigidbody that OverlapSphere finds within 2000 units, adds a random
 * fine when the patrol sees it or is chasing, sets BENZIN_SERVICE.BLOW_ to 10, and destroys
 * itself.
 */
using UnityEngine;

public class BLOW_GASSTATION : MonoBehaviour {
    public GameObject FIRE;
    public GameObject EXPLODE;
    int blown = 0;
    void OnTriggerEnter(Collider car2) {
        // Fires only when the player enters faster than 35. blown blocks a second trigger before
        // Destroy takes effect.
        if (car2.gameObject.tag == "Player" & blown == 0 & RCC_CarControllerV3.CAR_SPEED > 35) {
            blown = 1;
            var myExplosion = Instantiate(EXPLODE, transform.position, transform.rotation);
            var myFire = Instantiate(FIRE, transform.position, transform.rotation);
            Collider[] colliders = Physics.OverlapSphere(transform.position, 2000.0F);
            foreach (Collider hit in colliders) {
                Rigidbody r = hit.GetComponent<Rigidbody>();
                if (r != null) {
                    r.AddExplosionForce(15000.0F, transform.position, 2500f);
                }
            }
            // Range(2500, 3500) adds 2500 to 3499. The fine is added only while the fine panel
            // flag is still false, and this code then raises that flag.
            if (DPS_PATRUL.IN_VIEW_ZONE == true & DPS_PATRUL.SHOW_SHTRAF_UI == false) {
                SHTRAF.OBJ_STRAF_ += UnityEngine.Random.Range(2500, 3500);
                DPS_PATRUL.SHOW_SHTRAF_UI = true;
            }
            if (DPS_PATRUL.CHASE == true) {
                DPS_FALIED.OBJ_STRAF_ += UnityEngine.Random.Range(2500, 3500);
            }
            // A value of 10 starts the blown state, which BENZIN_SERVICE.Update winds down over
            // about 495 seconds.
            BENZIN_SERVICE.BLOW_ = 10;
            Destroy(gameObject);
        }
    }
}
