using UnityEngine;

/// <summary>
/// Checkpoint shared by two race systems. With NOTCARRER set, counts go to RACING_COMTROL.
/// Otherwise they go to RACING_MANAGMENT, plus MISSION_CONTROL's photo checkpoint count.
/// </summary>
public class CHECKPOINT_ : MonoBehaviour 
{
	public AudioClip checkpoint_Snd;
	/// <summary>
	/// Per-racer flags, so each racer is counted at most once by this instance. They are never
	/// reset here.
	/// </summary>
	private int playerPassed;
	private int ai1Passed;
	private int ai2Passed;
	private int ai3Passed;

	public bool FINISH;
	public bool NOTCARRER;
	public bool DESTROY;

	void OnTriggerEnter(Collider car2)
	{
		// если это гоночный трек
		if (NOTCARRER == true) 
		{
			// если игрок проезжает через трассу чекпоинтов..
			if (car2.gameObject.name == "Colliders" && playerPassed == 0)
			{
				// скрываем объект чекпоинта отключая партикл его
				gameObject.GetComponent<ParticleSystem>().startColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);

				// если звук не нул то проигрываем его
				if (checkpoint_Snd != null)
				{
					// применяем звук проезжания чекпоинта 
					AudioSource.PlayClipAtPoint(checkpoint_Snd, Camera.main.transform.position);
				}
				// если это не финишная черта гоночного трека то..
				if (FINISH == false)
				{
					// включаем обработку позиций машин
					RACING_COMTROL.UPD_POSIITONS = true;

					// включаем как контрольную точку гоночного трека
					RACING_COMTROL.in_checkpoint = true;
					
					RACING_COMTROL.checkpoint++;
				} // если это финишная черта то..
				else 
				{
					// считываем количество чекпоинтов 
					RACING_COMTROL.checkpoint++;
					// обновляем данные о гонщиках если чекпоинт последний то..
					RACING_COMTROL.UPD_POSIITONS = true;
				}
				// запрещаем повторный проезд чекпоинта
				playerPassed = 1;
			}

			// если ИИ 1 проезжает через трассу чекпоинтов..
			if (car2.gameObject.name == "Colliders1_AI" && ai1Passed == 0)
			{
				// считываем количество чекпоинтов 
				RACING_COMTROL.checkpoint_AI1++;
				
				// обновляем данные о гонщиках
				RACING_COMTROL.UPD_POSIITONS = true;
				ai1Passed = 1;
			}

			// если ИИ 2 проезжает через трассу чекпоинтов..
			if (car2.gameObject.name == "Colliders2_AI" && ai2Passed == 0)
			{
				// считываем количество чекпоинтов 
				RACING_COMTROL.checkpoint_AI2++;
				
				// обновляем данные о гонщиках
				RACING_COMTROL.UPD_POSIITONS = true;
				ai2Passed = 1;
			}

		} else // если это фоточекпоинты
		{
			// если игрок проезжает через трассу чекпоинтов..
			if (car2.gameObject.name == "Colliders" && playerPassed == 0)
			{
				// считываем количество чекпоинтов 
				MISSION_CONTROL.PHOTO_CEHCKPOINTS++;

				// скрываем объект чекпоинта отключая партикл его
				gameObject.GetComponent<ParticleSystem>().startColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
				
				// если звук не нул то проигрываем его
				if (checkpoint_Snd != null)
				{
					// применяем звук проезжания чекпоинта 
					AudioSource.PlayClipAtPoint(checkpoint_Snd, Camera.main.transform.position);
				}
				// если это не финишная черта гоночного трека то..
				if (FINISH == false)
				{
					// включаем как контрольную точку гоночного трека
					RACING_MANAGMENT.checkpoint++;
					// включаем обработку позиций машин
					RACING_MANAGMENT.UPD_POSIITONS = true;
					RACING_MANAGMENT.in_checkpoint = true;
				} // если это финишная черта то..
				else 
				{
					// включаем как финишный чекпоинт барьера
					RACING_MANAGMENT.checkpoint++;
					// обновляем данные о гонщиках если чекпоинт последний то..
					RACING_MANAGMENT.UPD_POSIITONS = true;
					// FINISH_LINE is raised only by a finish checkpoint in the photo branch.
					RACING_MANAGMENT.FINISH_LINE = 1;
				}
				// если объект разрешен на удаление то..
				if (DESTROY == true) 
				{
					// уничтожаем его
					Destroy(gameObject);
				}


				// запрещаем повторный проезд чекпоинта
				playerPassed = 1;
			}
			
			// если ИИ 1 проезжает через трассу чекпоинтов..
			if (car2.gameObject.name == "Colliders1_AI" && ai1Passed == 0)
			{
				// считываем количество чекпоинтов 
				RACING_MANAGMENT.checkpoint_AI1++;
				
				// обновляем данные о гонщиках
				RACING_MANAGMENT.UPD_POSIITONS = true;
				ai1Passed = 1;
			}
			
			// если ИИ 2 проезжает через трассу чекпоинтов..
			if (car2.gameObject.name == "Colliders2_AI" && ai2Passed == 0)
			{
				// считываем количество чекпоинтов 
				RACING_MANAGMENT.checkpoint_AI2++;
				
				// обновляем данные о гонщиках
				RACING_MANAGMENT.UPD_POSIITONS = true;
				ai2Passed = 1;
			}
			
			// если ИИ 3 проезжает через трассу чекпоинтов..
			if (car2.gameObject.name == "Colliders3_AI" && ai3Passed == 0)
			{
				// считываем количество чекпоинтов 
				RACING_MANAGMENT.checkpoint_AI3++;
				
				// обновляем данные о гонщиках
				RACING_MANAGMENT.UPD_POSIITONS = true;
				ai3Passed = 1;
			}
		}
	}

}
