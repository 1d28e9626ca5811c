/*
 * Runs the object's Animator from enable and hides the object after 12 seconds, because the timer
 * advances at half speed until it passes 6.
 */
using UnityEngine;

public class song_name : MonoBehaviour {
	
	private float time;
	
	void OnEnable () {
		
		
		gameObject.GetComponent<Animator> ().enabled = true;
		gameObject.GetComponent<Animator> ().enabled = false;
		gameObject.GetComponent<Animator> ().enabled = true;
		
		time=0;
		
	}
	
	
	void Update () {
		time+=Time.deltaTime/2;
		if (time>6) {
			gameObject.GetComponent<Animator>().enabled=false;
			time=0;
			gameObject.SetActive(false);
		}
	}
}
