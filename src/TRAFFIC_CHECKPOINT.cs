/*
 * Trigger pickup that reacts when an object named Colliders enters it. It adds 20 to
 * TRAFFIC_MANAGMENT.TIME and, if IS_BENZ is set, also refills fuel. It then shows an effect, plays
 * a sound and destroys itself.
 */
using UnityEngine;

public class TRAFFIC_CHECKPOINT : MonoBehaviour {


	public AudioClip CHECKPOINT;

	GameObject EFFECT;

	int h;

	public bool IS_BENZ;

	void OnTriggerEnter(Collider car2)
	{

		// h stops a second overlap from counting again before Destroy takes effect at the end of
		// the frame.
		if(car2.gameObject.name == "Colliders" & h == 0)
		{

			if(IS_BENZ)
			{
				TRAFFIC_MANAGMENT.BENZIN = 1f;
				TRAFFIC_MANAGMENT.ADD_BENZ = true;
				TRAFFIC_MANAGMENT.ADD_TIME = true;
				TRAFFIC_MANAGMENT.TIME += 20;
			}
			else
			{
				TRAFFIC_MANAGMENT.TIME += 20;
				TRAFFIC_MANAGMENT.ADD_TIME =  true;
				// Time is capped at 60 only on the plain checkpoint; the fuel branch leaves it
				// uncapped.
				if(TRAFFIC_MANAGMENT.TIME > 60)
				{
					TRAFFIC_MANAGMENT.TIME = 60;
				}
			}
				

			EFFECT = GameObject.Find ("MainCamera/Pivot/RCCMainCamera/DAMAGE_EFFECT"); 
			EFFECT.SetActive (true);

			if(CHECKPOINT != null)
			{
				AudioSource.PlayClipAtPoint (CHECKPOINT, Camera.main.transform.position);
			}
			h = 1;
			Destroy (this.gameObject);

		}

	}

}
