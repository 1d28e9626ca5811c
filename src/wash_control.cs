/*
 * Every physics step mirrors the WASH_SERVICE_ wash flag onto the wash parts: particles, three
 * Rotating rollers, the roller's Animator and AudioSource, and the wah_roll_y mover. When the flag
 * is off, it also puts ROL3 back to local y 1 before disabling its mover, so the next wash starts
 * from that height.
 */
using UnityEngine;

public class wash_control : MonoBehaviour {
	public GameObject PARTICLES, ROL1, ROL2, ROL3, ROLL;

void FixedUpdate () {
		if (WASH_SERVICE_.WASH_START_) {
			PARTICLES.SetActive(true);
			ROL1.GetComponent<Rotating>().enabled=true;
			ROL2.GetComponent<Rotating>().enabled=true;
			ROL3.GetComponent<Rotating>().enabled=true;
			ROL3.GetComponent<wah_roll_y>().enabled=true;
			ROLL.GetComponent<Animator>().enabled=true;
			ROLL.GetComponent<AudioSource>().enabled=true;
		}else{
			PARTICLES.SetActive(false);
			ROL1.GetComponent<Rotating>().enabled=false;
			ROL2.GetComponent<Rotating>().enabled=false;
			ROL3.GetComponent<Rotating>().enabled=false;
			ROLL.GetComponent<Animator>().enabled=false;
			ROLL.GetComponent<AudioSource>().enabled=false;
			ROL3.transform.localPosition=new Vector3(ROL3.transform.localPosition.x,1f,ROL3.transform.localPosition.z);
			ROL3.GetComponent<wah_roll_y>().enabled=false;
		}
	}
}
