/*
 * Each late frame, turns this object about the vertical axis toward the object tagged STRELKA,
 * easing in at turnSpeed; if no such object is found on enable, or it is destroyed later, this
 * object deactivates itself.
 */
using UnityEngine;

public class LOOK_STRELKA : MonoBehaviour

//=============================================================
{
	   public GameObject PLAYER;
	   public GameObject BASE;
	   private Vector3 posCam;
	   Quaternion lastPos;
	   private float distance;
	   public float turnSpeed = 5.0F;

//=============================================================
void OnEnable () 
	  {
	   BASE = GameObject.FindGameObjectWithTag("STRELKA");

	  if (BASE == null)
	  {
	  gameObject.SetActive(false);
	  }
	  }

//=============================================================
void LateUpdate()	
	      {        		

		   if (BASE == null)
	       {
	      gameObject.SetActive(false);
	      return;
	      } 
		   
		   posCam = transform.position - BASE.transform.position;
		  posCam.y = 0;
			lastPos = Quaternion.LookRotation(-posCam);
		    // At 60 fps and turnSpeed 5, each frame covers about 0.08 of the remaining angle.
		    transform.rotation = Quaternion.Slerp(transform.rotation, lastPos, Time.deltaTime * turnSpeed);

		  }

}
