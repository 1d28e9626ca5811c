/*
 * Holds references to a car and a player object; Awake has no body.
 */
using UnityEngine;

public class TRAFFIC_LIGHTS : MonoBehaviour {

	float distance;

	public GameObject CAR_OBJ;


	public GameObject PLAYER;

	void Awake ()
	{

	}

}
