using UnityEngine;

/// <summary>
/// Photo collage of the books: SHOW_PAGE is the page that BOOK opened last.
/// </summary>
public class PHOTO_COLLAGE : MonoBehaviour {

	public static int SHOW_PAGE;
}
