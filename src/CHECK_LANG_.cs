using UnityEngine;

public class CHECK_LANG_ : MonoBehaviour 
{
	public bool RUS;
	public bool ENG;

	/// <summary>
	/// Only hides, never shows. With any other LANGUAGE value, both variants stay active.
	/// </summary>
	void OnEnable()
	{
		// если стоит язык ен и это ру то этот объект выключится
		if (GAME.LANGUAGE == "ENGLISH" && RUS == true) 
		{
			gameObject.SetActive(false);
		}
		// если стоит язык ру и это ен то этот объект выключится
		if (GAME.LANGUAGE == "RUSSIAN" && ENG == true) 
		{
			gameObject.SetActive(false);
		}
	}
}
