using UnityEngine;

/// <summary>
/// The book panel. BOOK sets SHOW_PAGE before it opens the panel; the panel shows that page of the
/// collage and hides the others.
/// </summary>
public class PHOTO_COLLAGE : MonoBehaviour {

	public static int SHOW_PAGE;
	public GameObject[] PAGES;

	void OnEnable () {
		for (int i = 0; i < PAGES.Length; i++)
			PAGES [i].SetActive (i == SHOW_PAGE);
	}
}
