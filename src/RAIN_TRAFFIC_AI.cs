/*
 * Starts this object's particle emitter on enable when the traffic weather is RAIN.
 */
using UnityEngine;

public class RAIN_TRAFFIC_AI : MonoBehaviour 
{

void OnEnable()
{
  if(TRAFFIC_MANAGMENT.SKY_WEATHER == "RAIN"){
  this.gameObject.GetComponent<ParticleEmitter>().emit = true;
  }
}


}
