using UnityEngine;

/// <summary>
/// Rain hider: HIDE_R is 1 while the rain is hidden (under a roof or in a tunnel).
/// </summary>
public class hide_RAIN : MonoBehaviour {

	public static int HIDE_R;

	void OnTriggerEnter(Collider car2)
	{
		if(car2.gameObject.tag == "Player")
		{
			HIDE_R = 1;
		}
	}

	void OnTriggerExit(Collider car2)
	{
		if(car2.gameObject.tag == "Player")
		{
			HIDE_R = 0;
		}
	}

	// No exit contact comes when the level unloads with the truck under the roof.
	void OnDestroy()
	{
		HIDE_R = 0;
	}
}
