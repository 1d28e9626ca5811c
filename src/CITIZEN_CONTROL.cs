using UnityEngine;

public class CITIZEN_CONTROL : MonoBehaviour 
{
	
	public GameObject OBJ;
	

	void OnEnable()
	{
		// если граждане включены и если сейчас время между 6 и 19 то включаем граждан
		if (TOD_Time.GAME_HOUR > 6 && TOD_Time.GAME_HOUR < 19 && GAME.CITIZENS == 1) 
		{
			OBJ.SetActive(true);
		}
	}
}
