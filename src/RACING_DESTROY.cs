/*
 * Destroys this object when scene index 3 is loaded, and otherwise only disables this component.
 */
using UnityEngine;

public class RACING_DESTROY : MonoBehaviour {

	void Start () {
		if (Application.loadedLevel == 3) {
		Destroy(this.gameObject);
		} else {
			this.enabled = false;
		}
	}
}
