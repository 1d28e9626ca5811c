using UnityEngine;

/// <summary>
/// Map marker that appears near the player's truck and turns to face away from it.
/// </summary>
public class LOOK_AT : MonoBehaviour

//=============================================================
{
	   private GameObject PLAYER;
	   public GameObject BASE;
	   private Vector3 posCam;
	   Quaternion lastPos;
	   public float turnSpeed = 10.0F;

//=============================================================
void Start () 
	  {
	   // The truck is looked up by object name, so renaming it in the scene silently disables this
	   // marker.
	   PLAYER = GameObject.Find("ZIL130_MAIN");
       if (PLAYER == null)
	     {
	     // Without the truck, Update would dereference a null PLAYER every frame, so the component
	     // is switched off.
	     enabled = false;
	     return;
		 }
	  posCam = PLAYER.transform.position - transform.position;
	  // The first sample, as Update takes it: the distance, and the offset flattened to yaw.
	  distance = posCam.magnitude;
	  posCam.y = 0;
	  // Gives each marker a random starting yaw so several markers don't all point the same way.
	  gameObject.transform.localRotation = Quaternion.Euler(0, Random.Range(0,360), 0);
	  // The marker stays hidden until the first distance sample in Update.
	  BASE.SetActive(false);
	  }

//=============================================================
private float distance;
	 
/// <summary>
/// Until the first sampled frame, the marker uses the distance and offset measured in Start.
/// </summary>
void Update()	
	      {        
		  // Distance and offset are refreshed only every 30th frame to save work. At 60 fps that
		  // is twice a second. Rotation still runs every frame on the last sample.
		  if (Time.frameCount % 30 == 0)
			 {
			 distance = Vector3.Distance(transform.position,PLAYER.gameObject.transform.position);				

		     // Visible within 250 units, hidden beyond.
		     if (distance < 250) {BASE.SetActive(true);}
             else{BASE.SetActive(false);}

		     // The facing offset is refreshed only inside 110 units. Farther away the marker keeps
		     // its last direction.
		     if (distance < 110){

		     posCam = PLAYER.transform.position - transform.position;
		     // Flattening y keeps the turn to yaw only, so height differences never tilt the
		     // marker.
		     posCam.y = 0;
			 }
			  
		     
			 }
		  
		
		  
		  if (distance < 110f)
		  {
		    // While the truck is within range, any positive search time is pinned to 1 on every
		    // frame.
		    if (DPS_SERVICE_.DPS_SEARCH_TIME > 0){DPS_SERVICE_.DPS_SEARCH_TIME = 1f;}
			// posCam points from marker to truck, so the negated vector faces the marker's forward
			// axis away from the truck. A zero vector gives the identity rotation.
			lastPos = Quaternion.LookRotation(-posCam);
		    // Each frame covers the fraction deltaTime × turnSpeed of the remaining angle. At 60
		    // fps with 10, that is about 17%, so the turn eases in.
		    transform.rotation = Quaternion.Slerp(transform.rotation, lastPos, Time.deltaTime * turnSpeed);
	      }
		  }

}
