/*
 * Each time the object is enabled, sets its Image sprite to RUS when GAME.LANGUAGE is "RUSSIAN"
 * and to ENG for any other value.
 */
using UnityEngine;
using UnityEngine.UI;


public class SET_IMG_ : MonoBehaviour
{
	public Sprite RUS;
	public Sprite ENG;

	private void OnEnable()
	{
		if(GAME.LANGUAGE == "RUSSIAN")
		{
			this.gameObject.GetComponent<Image>().sprite = RUS;
		}
		
		else
		{
			this.gameObject.GetComponent<Image>().sprite = ENG;
		}
	}
}
