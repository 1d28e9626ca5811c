/*
 * Builds a checklist of ten career goals from saved PlayerPrefs values each time the object is
 * enabled. Each goal's Text turns green with Done or red with Not done, in the language set by
 * GAME.LANGUAGE. OnEnable counts the met goals in PROGRESS, then uses that count to pick a target
 * x for the truck marker and a fill amount for the progress image. Update slides the truck right
 * from its reset x of 500 toward that target. When all ten goals are met, FINISH is hidden, and on
 * the first such time only, the static COKMPLETE flag is raised and COMPLETE_CARRER is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class TARGETS_ : MonoBehaviour {

	/// <summary>
	/// Needs at least ten entries, because indexes 0 to 9 each show one goal.
	/// </summary>
	public Text[] TARGETS;

	/// <summary>
	/// Raised only on the first enable that finds all ten goals met. This class never clears it.
	/// </summary>
	public static bool COKMPLETE;

	/// <summary>
	/// Number of met goals, from 0 to 10. It is rebuilt from zero on every enable.
	/// </summary>
	int PROGRESS;

	int houses;

	int driver_int;
	int driver_1;
	int driver_2;
	int driver_3;
	int driver_4;
	int driver_5;

	public Image PROGRESS_IMG;

	public GameObject TRUCK_POS;

	public GameObject FINISH;

	/// <summary>
	/// Local x that Update moves the truck toward. OnEnable chooses it from PROGRESS.
	/// </summary>
	int NEED_X_POS;

	void Update()
	{


		// The truck moves 200 units per second while it is left of the target, so the last frame
		// can carry it slightly past. For example, moving from 500 to 870 takes about 1.85 s.
		if(TRUCK_POS.transform.localPosition.x < NEED_X_POS)
		{
			TRUCK_POS.transform.localPosition += Vector3.right * Time.deltaTime * 200;
		}

	}

	void OnEnable () 
	{
		PROGRESS = 0;
		houses = 0;

		// Resetting the position here makes the slide replay from the start each time the object
		// is enabled.
		TRUCK_POS.transform.localPosition = new Vector2(500, 394.4f);

		// GetInt returns 0 for a missing key, so a goal that was never saved shows as not done.
		if(PlayerPrefs.GetInt ("COMPLETE_STORY") == 1)
		{
			PROGRESS ++;
			TARGETS[0].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[0].text = "Выполнено";
			} 
			else 
			{
				TARGETS[0].text = "Done";
			}

		}
		else
		{
			
			TARGETS[0].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[0].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[0].text = "Not done";
			}
		}

		if(PlayerPrefs.GetInt ("COMPANY") == 1)
		{
			PROGRESS ++;
			TARGETS[1].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[1].text = "Выполнено";
			} 
			else 
			{
				TARGETS[1].text = "Done";
			}
		}
		else
		{
			TARGETS[1].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[1].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[1].text = "Not done";
			}
		}

		// The five driver values are added together, and the goal counts only when the sum is
		// exactly 5.
		driver_1 = PlayerPrefs.GetInt ("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt ("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt ("DRIVER_3"); 
		driver_4 = PlayerPrefs.GetInt ("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt ("DRIVER_5"); 

		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;

		if(driver_int == 5)
		{
			PROGRESS ++;
			TARGETS[2].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[2].text = "Выполнено";
			} 
			else 
			{
				TARGETS[2].text = "Done";
			}
		}
		else
		{
			TARGETS[2].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[2].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[2].text = "Not done";
			}
		}

		// This check and the ones below use strict comparisons. This one needs level 15 or more;
		// the kilometre, cargo, book and money goals need at least 1000, 50, 17 and 1,000,000.
		if(PlayerPrefs.GetInt ("PLAYER_LEVEL") > 14)
		{
			PROGRESS ++;
			TARGETS[3].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[3].text = "Выполнено";
			} 
			else 
			{
				TARGETS[3].text = "Done";
			}
		}
		else
		{
			TARGETS[3].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[3].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[3].text = "Not done";
			}
		}

		if(PlayerPrefs.GetInt ("PLAYER_KILOMETER_ALL") > 999)
		{
			PROGRESS ++;
			TARGETS[4].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[4].text = "Выполнено";
			} 
			else 
			{
				TARGETS[4].text = "Done";
			}
		}
		else
		{
			TARGETS[4].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[4].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[4].text = "Not done";
			}
		}

		if(PlayerPrefs.GetInt ("CARGO_ALL") > 49)
		{
			PROGRESS ++;
			TARGETS[5].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[5].text = "Выполнено";
			} 
			else 
			{
				TARGETS[5].text = "Done";
			}
		}
		else
		{
			TARGETS[5].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[5].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[5].text = "Not done";
			}
		}

		if(PlayerPrefs.GetInt ("ALL_BOOK") > 16)
		{
			PROGRESS ++;
			TARGETS[6].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[6].text = "Выполнено";
			} 
			else 
			{
				TARGETS[6].text = "Done";
			}
		}
		else
		{
			TARGETS[6].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[6].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[6].text = "Not done";
			}
		}

		if(PlayerPrefs.GetInt ("MAXIMUM_UPGRADE") == 1)
		{
			PROGRESS ++;
			TARGETS[7].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[7].text = "Выполнено";
			} 
			else 
			{
				TARGETS[7].text = "Done";
			}
		}
		else
		{
			TARGETS[7].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[7].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[7].text = "Not done";
			}
		}

		if(PlayerPrefs.GetInt ("COMPANY_MONEY_ALL") > 999999)
		{
			PROGRESS ++;
			TARGETS[8].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[8].text = "Выполнено";
			} 
			else 
			{
				TARGETS[8].text = "Done";
			}
		}
		else
		{
			TARGETS[8].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[8].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[8].text = "Not done";
			}
		}

		// The loop reads HOUSE_1 to HOUSE_9, so houses can reach at most 9, and the goal needs
		// every one of them.
		for(int i = 1; i < 10; i ++)
		{
			if(PlayerPrefs.GetInt ("HOUSE_"+i) == 1)
			{
				houses ++;
			}
		}

		if(houses >= 9)
		{
			PROGRESS ++;
			TARGETS[9].color = new Color(0, 1, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[9].text = "Выполнено";
			} 
			else 
			{
				TARGETS[9].text = "Done";
			}
		}
		else
		{
			TARGETS[9].color = new Color(1, 0, 0, 1);
			if (GAME.LANGUAGE == "RUSSIAN")
			{
				TARGETS[9].text = "Не выполнено";
			} 
			else 
			{
				TARGETS[9].text = "Not done";
			}
		}


		// Each count maps to a fixed position and fill, and only one branch can match. For
		// example, 4 met goals give x 870 and fill 0.39.
		if(PROGRESS == 0)
		{
			NEED_X_POS = 500;
			PROGRESS_IMG.fillAmount = 0f;
		}

		if(PROGRESS == 1)
		{
			NEED_X_POS = 600;
			PROGRESS_IMG.fillAmount = 0.11f;
		}

		if(PROGRESS == 2)
		{
			NEED_X_POS = 690;
			PROGRESS_IMG.fillAmount = 0.2f;
		}

		if(PROGRESS == 3)
		{
			NEED_X_POS = 780;
			PROGRESS_IMG.fillAmount = 0.3f;
		}

		if(PROGRESS == 4)
		{
			NEED_X_POS = 870;
			PROGRESS_IMG.fillAmount = 0.39f;
		}

		if(PROGRESS == 5)
		{
			NEED_X_POS = 970;
			PROGRESS_IMG.fillAmount = 0.48f;
		}

		if(PROGRESS == 6)
		{
			NEED_X_POS = 1060;
			PROGRESS_IMG.fillAmount = 0.58f;
		}

		if(PROGRESS == 7)
		{
			NEED_X_POS = 1160;
			PROGRESS_IMG.fillAmount = 0.67f;
		}

		if(PROGRESS == 8)
		{
			NEED_X_POS = 1250;
			PROGRESS_IMG.fillAmount = 0.77f;
		}

		if(PROGRESS == 9)
		{
			NEED_X_POS = 1350;
			PROGRESS_IMG.fillAmount = 0.87f;
		}

		if(PROGRESS == 10)
		{
			NEED_X_POS = 1410;
			PROGRESS_IMG.fillAmount = 1f;

			FINISH.SetActive (false);

			// The saved flag stops COKMPLETE from being raised again on later enables. Save writes
			// it to storage at once.
			if(PlayerPrefs.GetInt ("COMPLETE_CARRER") == 0)
			{
				COKMPLETE = true;
				PlayerPrefs.SetInt ("COMPLETE_CARRER", 1);
				PlayerPrefs.Save();
			}

		}

	}

}
