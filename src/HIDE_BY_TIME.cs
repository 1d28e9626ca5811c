/*
 * Fades the attached Text in, holds it, then fades it out and deactivates the object.
 */
using UnityEngine;
using UnityEngine.UI;
public class HIDE_BY_TIME : MonoBehaviour {



    bool stage;

    float timer;

	void OnEnable () {


        GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);
	}
	
	// Update is called once per frame
	void Update () {

        if (timer < 1f && stage == false)
        {
            // Alpha rises half a unit per second, so the fade-in takes about 1.8 seconds to pass
            // 0.9.
            timer += Time.deltaTime / 2;

            GetComponent<Text>().color = new Color(1f, 1f, 1f, timer);


            if (timer > 0.9f)
            {
                // Jumping to 2 holds the text at full opacity for about two seconds (2 down to 1)
                // before it visibly fades.
                timer = 2f;
                   stage = true;
            }
        }



        if (timer > 0f && stage == true)
        {
            timer -= Time.deltaTime / 2;

            GetComponent<Text>().color = new Color(1f, 1f, 1f, timer);


            if (timer < 0.1f)
            {
                // OnEnable clears the alpha, but not timer or stage.
                this.gameObject.SetActive (false);
            }
        }
	}
}
