/*
 * Every tenth frame, checks the shared blown-station countdown. Once it is above 0, the script
 * plays the death clip and disables itself, so the clip starts only once.
 */
using UnityEngine;

public class BLOW_MAN : MonoBehaviour {

    void Update() {
        if (Time.frameCount % 10 == 0) {
            if (BENZIN_SERVICE.BLOW_ > 0) {
                gameObject.GetComponent<Animation>().clip = gameObject.GetComponent<Animation>().GetClip("death");
                gameObject.GetComponent<Animation>().Play();
                enabled = false;
            }
        }
    }
}
