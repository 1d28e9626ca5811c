/*
 * Hides the brake button image and UI_CANVAS whenever this object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class HIDE_UI : MonoBehaviour {

    public GameObject UI_CANVAS;

    public Image BRAKE_BUTTON;

	void OnEnable () {

        BRAKE_BUTTON.GetComponent<Image>().enabled = false;
        UI_CANVAS.SetActive(false);
	}
	

}
