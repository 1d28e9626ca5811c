/*
 * Same trigger pickup as the time checkpoint, except that it only increments
 * TRAFFIC_MANAGMENT.COLLECT_CHECKPOINTS before showing the effect, playing the sound and
 * destroying itself.
 */
using UnityEngine;

public class TRAFFIC_CHECKPOINT1 : MonoBehaviour 
{


	public AudioClip CHECKPOINT;

	GameObject EFFECT;

	int h;


	void OnTriggerEnter(Collider car2)
	{

		if(car2.gameObject.name == "Colliders" & h == 0)
		{
			

			TRAFFIC_MANAGMENT.COLLECT_CHECKPOINTS ++;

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
