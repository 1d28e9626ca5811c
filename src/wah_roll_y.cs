/*
 * Moves a roller vertically against the player. While touching a Player-tagged collider it rises
 * at 3 units per second and its descent speed drains; after contact ends that speed recovers
 * toward 2 as the roller sinks to local y -5.
 */
using UnityEngine;

public class wah_roll_y : MonoBehaviour {
	bool contact;
	private float speed;

	void OnEnable(){
		speed=2;
	}

	void OnCollisionStay (Collision car) {
		if(car.collider.tag == "Player"){
			if (speed>0) {
				speed-=Time.deltaTime*5;
			}
				contact=true;
		}
	}

	void OnCollisionExit (Collision car) {
		if(car.collider.tag == "Player"){
			        contact=false;
		}
	}

void Update () {
			if (speed<2&!contact) {
				speed+=Time.deltaTime;
			}

			if (transform.localPosition.y>-5&!contact) {
				transform.position-=Vector3.up*Time.deltaTime*speed;
			}

			if (contact) {
				transform.position+=Vector3.up*Time.deltaTime*3f;
			}
	}
}
