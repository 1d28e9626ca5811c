using UnityEngine;

/// <summary>
/// Swaps a traffic car for its wrecked model and counts it once per mission.
/// </summary>
public class CHANGE_CAR : MonoBehaviour 
{
	public AudioClip SOUND_EFFECT;				// звук ДТП
	public GameObject FOAM;						// брызги пенки аварии
	public GameObject NORMAL_CAR;				// обычная машина
	public GameObject DAMAGED_CAR;				// разбитая машина
	public GameObject WAY;						// удаление квеста 
	private int HIT;

	void OnTriggerEnter(Collider car2)
	{
		// A "Player2" collider triggers at any speed, a "Player" collider only above speed 30;
		// either only while HIT is 0.
		if (((car2.gameObject.tag == "Player2") || (car2.gameObject.tag == "Player" && RCC_CarControllerV3.CAR_SPEED > 30)) && HIT == 0)  
		{
			//считаем сколько разбито машин за миссию 
			MISSION_CONTROL.DESTROYED_CARS++;
			// выключаем нормальную машину
			NORMAL_CAR.SetActive(false);
			// включаем дтпшную машину
			DAMAGED_CAR.SetActive(true);
			// удаляем квест для игрока 
			Destroy(WAY);
			// чтоб более 1 раза не срабатывал код
			HIT = 1;

			if (SOUND_EFFECT != null)
			{
				//применяем звук ДТП
				AudioSource.PlayClipAtPoint(SOUND_EFFECT, Camera.main.transform.position);
			}
			// создаем брызги пенки аварии
			GameObject foam =  (GameObject) Instantiate(FOAM, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+1f, gameObject.transform.position.z), transform.rotation);
			
			// отключаем этот скрипт
			enabled = false;
		}
	}
}
