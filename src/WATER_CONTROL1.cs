using UnityEngine;

/// <summary>
/// Deep water zone: IN_WATER1 is true while the truck is in it.
/// </summary>
public class WATER_CONTROL1 : MonoBehaviour {

	public static bool IN_WATER1;

	void OnTriggerEnter(Collider car2)
	{
		if(car2.gameObject.tag == "Player")
		{
			IN_WATER1 = true;
		}
	}

	void OnTriggerExit(Collider car2)
	{
		if(car2.gameObject.tag == "Player")
		{
			IN_WATER1 = false;
		}
	}
}
