using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Three-stage new-career wizard. Enabling it resets the save. A balance button then leads to stage
/// 2, a mode button to stage 3, and the create button unlocks once both plate fields are submitted.
/// </summary>
public class CARRER_PROFILE : MonoBehaviour 
{

	public GameObject STADIA1_;
	public GameObject STADIA2_;
	public GameObject STADIA3_;
	public Button CREATE_BUTTON;
	public InputField FILED1;
	public InputField FILED2;
	public AudioClip CLICK;
	public AudioClip CREATE_CLIP;

	/// <summary>
	/// Set once a field is submitted with text and cleared only when the wizard opens again, so
	/// emptying the field later does not lock the create button again.
	/// </summary>
	bool NOMER;
	bool NOMER2;

	/// <summary>
	/// An empty field is ignored: the plate written by OnEnable stays saved and NOMER stays false.
	/// </summary>
	public void END_NOMER() 
	{
		// применяем клик звук
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		
		// если поле ввода имя не пустое то продолжаем
		if (FILED1.GetComponent<InputField>().text.Length > 0) 
		{
			// ставим разрешение на ввод имени в 1
			NOMER = true;

			// записываем в строку введенный текст
			PlayerPrefs.SetString("NOMER", FILED1.GetComponent<InputField>().text);
			PlayerPrefs.Save();
		}
	}

	public void END_NOMER2() 
	{
		// применяем клик звук
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

		// если поле ввода имя не пустое то продолжаем
		if (FILED2.GetComponent<InputField>().text.Length > 0) 
		{
			// ставим разрешение на ввод имени в 1
			NOMER2 = true;
			
			// записываем в строку введенный текст
			PlayerPrefs.SetString("REGION", FILED2.GetComponent<InputField>().text);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Runs every frame. The button is only ever switched on here, and off by OnEnable, so it stays
	/// usable once both fields are done.
	/// </summary>
	void Update () 
	{
		// если разрешение на ввод имени равно 1 тогда..
		if (NOMER2 == true & NOMER == true) 
		{
			// разрешаем нажатие кнопки ввода имени
			CREATE_BUTTON.interactable = true;
		}
	}

	/// <summary>
	/// Runs on every enable, so reopening the wizard wipes the save again. Keys are overwritten
	/// with start values rather than deleted, so later reads get these values, not their own
	/// defaults.
	/// </summary>
	void OnEnable()
	{
			//начинаем записывать данные карьервы
			PlayerPrefs.SetInt ("CARRER", 1);
			PlayerPrefs.SetInt("CURRENT_TIME", 8);
			// очищаем все игровые данные
			for (var i = 0; i < 17; i++) 
			{
					// Each loop covers its own index range: BOOK_0–16, UPG_ITEM1–11, ZADANIE_0–29,
					// HOUSE_1–9, HOUSE_ARENDA1–9, SKIN0–29, ITEM_0–22. A key outside its range
					// keeps its old value.
					PlayerPrefs.SetInt("BOOK_" + i, 0);
			}        
			for (var i = 1; i < 12; i++) 
			{
					PlayerPrefs.SetInt("UPG_ITEM" + i, 0);
			}
		PlayerPrefs.SetInt("COMPLETE_STORY", 0); 
		PlayerPrefs.SetFloat("ENGINE_LEVEL_", 0.7f);
		PlayerPrefs.SetFloat("GEAR_LEVEL_", 0.6f);
		PlayerPrefs.SetFloat("BRAKE_LEVEL_", 0.5f);
		PlayerPrefs.SetFloat("LIGHTS_LEVEL_", 0.8f);
		PlayerPrefs.SetFloat("DVORN_LEVEL_", 0.4f);
		PlayerPrefs.SetFloat("RUL_LEVEL_", 0.8f);
		PlayerPrefs.SetFloat("KUZOV_LEVEL_", 0.5f);
		PlayerPrefs.SetFloat("HAND_BRAKE_", 1f);
			PlayerPrefs.SetInt("RUST_TYPE", 1);
			PlayerPrefs.SetInt("ENGINE_LEVEL", 0);
			PlayerPrefs.SetInt("BRAKE_LEVEL", 0);
			PlayerPrefs.SetInt("CONTROL_LEVEL", 0);
			PlayerPrefs.SetInt("GEAR_LEVEL", 0);
			PlayerPrefs.SetInt("AERO_LEVEL", 0);
			PlayerPrefs.SetInt("WHEELS_TYPE", 0);
			PlayerPrefs.SetInt("FIRST_GRUZ", 0);
			PlayerPrefs.SetInt("COMPANY", 0);
			PlayerPrefs.SetInt("COMPANY_MONEY24", 0);
			PlayerPrefs.SetInt("COMPANY_MONEY_ALL", 0);
			PlayerPrefs.SetInt("COMPANY_GRUZ_ALL", 0);
			PlayerPrefs.SetString("MY_COMPANY_NAME", string.Empty);
			PlayerPrefs.SetInt("CARGO_ALL", 0);
		PlayerPrefs.SetInt("DRIVER_1", 0);
		PlayerPrefs.SetInt("ORDERS", 0);
			PlayerPrefs.SetInt("DRIVER_2", 0);
			PlayerPrefs.SetInt("DRIVER_3", 0);
			PlayerPrefs.SetInt("DRIVER_4", 0);
			PlayerPrefs.SetInt("DRIVER_5", 0);
			PlayerPrefs.SetInt("ALL_BOOK", 0);
			PlayerPrefs.SetInt("MAXIMUM_UPGRADE", 0);
			PlayerPrefs.SetInt("COMPLETE_CARRER", 0);
			PlayerPrefs.SetString("DRIVER_1_NAME", string.Empty);
			PlayerPrefs.SetString("DRIVER_2_NAME", string.Empty);
			PlayerPrefs.SetString("DRIVER_3_NAME", string.Empty);
			PlayerPrefs.SetString("DRIVER_4_NAME", string.Empty);
			PlayerPrefs.SetString("DRIVER_5_NAME", string.Empty);
			PlayerPrefs.SetInt("DRIVER_1_XP", 0);
			PlayerPrefs.SetInt("DRIVER_2_XP", 0);
			PlayerPrefs.SetInt("DRIVER_3_XP", 0);
			PlayerPrefs.SetInt("DRIVER_4_XP", 0);
			PlayerPrefs.SetInt("DRIVER_5_XP", 0);
			PlayerPrefs.SetInt("DRIVER_1_MONEY", 0);
			PlayerPrefs.SetInt("DRIVER_2_MONEY", 0);
			PlayerPrefs.SetInt("DRIVER_3_MONEY", 0);
			PlayerPrefs.SetInt("DRIVER_4_MONEY", 0);
			PlayerPrefs.SetInt("DRIVER_5_MONEY", 0);
			PlayerPrefs.SetInt("CURRENT_SKIN", -1);
			
			for (var i = 0; i < 30; i++) 
			{ 
				PlayerPrefs.SetInt("ZADANIE_" + i, 0); 
			}       
			for (var i = 1; i < 10; i++)
			{ 
				PlayerPrefs.SetInt("HOUSE_" + i, 0); 
			}       
			for (var i = 1; i < 10; i++)
			{ 
				PlayerPrefs.SetInt("HOUSE_ARENDA" + i, 0); 
			}             
			for (var i = 0; i < 30; i++) 
			{ 
				PlayerPrefs.SetInt("SKIN" + i, 0); 
			}       
			for (var i = 0; i < 23; i++) 
			{ 
				PlayerPrefs.SetInt("ITEM_" + i, 0); 
			}

			PlayerPrefs.SetInt("GARAGE_DESIGN", 0); 
			PlayerPrefs.SetInt("RACIA_INCOMING", 1);
			PlayerPrefs.SetFloat("PLAYER_RUST", 1f);
			PlayerPrefs.SetFloat("POLIROVKA", 0f);
			PlayerPrefs.SetInt("POLIROVKA_TYPE", 0);
			PlayerPrefs.SetFloat("ANTIDIRT", 0f);
			PlayerPrefs.SetFloat("ZIL_MAIN_DIRT", 1f);
			PlayerPrefs.SetFloat("ZIL_WHEEL_DIRT", 1f);
			PlayerPrefs.SetFloat("ZIL_KUZOV_DIRT", 0f);
			// Default plate, kept unless the player submits non-empty text in END_NOMER or
			// END_NOMER2.
			PlayerPrefs.SetString("NOMER", "SELNETO89");
			PlayerPrefs.SetString("REGION", "18");
			// The plate is back to its default, so both fields must be submitted again.
			NOMER = false;
			NOMER2 = false;
			CREATE_BUTTON.interactable = false;
			PlayerPrefs.SetFloat("R_COLOR", 0f);
			PlayerPrefs.SetFloat("G_COLOR", 0.68f);
			PlayerPrefs.SetFloat("B_COLOR", 1f);
			PlayerPrefs.SetFloat("A_COLOR", 1f);
			PlayerPrefs.SetInt("PLAYER_XP_ECO", 0);
			PlayerPrefs.SetInt("PLAYER_XP_STAMINA", 0);
			PlayerPrefs.SetInt("PLAYER_XP_ELOQ", 0);
			PlayerPrefs.SetInt("PLAYER_XP_LIDER", 0);
			PlayerPrefs.SetInt("PLAYER_XP_ANTIC", 0);
		
			PlayerPrefs.SetFloat("PLAYER_SLEEP", 1f);
			PlayerPrefs.SetInt("PLAYER_LEVEL", 0);
			// Overwritten by whichever balance button is pressed. GAME.PLAYER_MONEY is not
			// refreshed here, only by those buttons.
			PlayerPrefs.SetInt("PLAYER_MONEY", 2500); 
			PlayerPrefs.SetFloat("PLAYER_XP", 0f);
			PlayerPrefs.SetInt("LICENSE", 0);
			PlayerPrefs.SetInt("PLAYER_DRIVER_STATUS", 0);
			PlayerPrefs.SetInt("PLAYER_POINTS", 0);
			PlayerPrefs.SetInt("BENZIN_ALL", 175);
			PlayerPrefs.SetInt("BENZIN_CURRENT", 175);
			PlayerPrefs.SetInt("BENZIN_DOUBLEBAK", 0);
			PlayerPrefs.SetInt("PLAYER_KILOMETER_ALL", 0);
			PlayerPrefs.SetInt("DTP_ALL", 0);
			PlayerPrefs.SetInt("RESPECT", 5);
			// One flush after all writes, so the reset is stored as a whole.
			PlayerPrefs.Save ();

			// и выключаем 2 и 3 стадию меню карьеры
			STADIA1_.SetActive (true);
			// Always restarts at stage 1, whatever stage was showing when the wizard was closed.
			STADIA2_.SetActive (false);
			STADIA3_.SetActive (false);
	}

// функция низкого уровня сложности
	public void LOW_BALANS()
	{
		// применяем клик сфук
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
	
		// выключаем первую стадию
		STADIA1_.SetActive (false);

		// включаем вторую
		STADIA2_.SetActive (true);

		// выключаем третью
		STADIA3_.SetActive (false);
		
		// записываем в игровые данные стартовый баланс
		PlayerPrefs.SetInt ("PLAYER_MONEY", 10000);
		// Saved first and then read back, so GAME.PLAYER_MONEY matches the stored balance.
		PlayerPrefs.Save ();
		// пихаем записанные данные в баланс игрока
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
	}
// функция среднего уровня 
	public void MED_BALANS()
	{
		// применяем клик сфук
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		
		// выключаем первую стадию
		STADIA1_.SetActive (false);
		
		// включаем вторую
		STADIA2_.SetActive (true);
		
		// выключаем третью
		STADIA3_.SetActive (false);
		
		// записываем в игровые данные стартовый баланс
		PlayerPrefs.SetInt ("PLAYER_MONEY", 5000);
		PlayerPrefs.Save ();
		// пихаем записанные данные в баланс игрока
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
	}
	
	// функция высокого уровня сложности
	public void HIGH_BALANS()
	{
		// применяем клик сфук
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		
		// выключаем первую стадию
		STADIA1_.SetActive (false);
		
		// включаем вторую
		STADIA2_.SetActive (true);
		
		// выключаем третью
		STADIA3_.SetActive (false);
		
		// записываем в игровые данные стартовый баланс
		PlayerPrefs.SetInt ("PLAYER_MONEY", -10000);
		// The hardest start begins in debt, with the balance set to -10000.
		PlayerPrefs.Save ();
		// пихаем записанные данные в баланс игрока
		GAME.PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
	}
	
	// функция выбора аркадного режима
	public void ARCADE()
	{
		// применяем звук клика
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
		
		// выключаем 1 и 2
		STADIA1_.SetActive (false);
		STADIA2_.SetActive (false);
	
		// включаем 3
		STADIA3_.SetActive (true);

		// CARRER_MODE is 1 for arcade and 0 for simulator, as written in SIMULATOR.
		PlayerPrefs.SetInt ("CARRER_MODE", 1); 
		//стандартный <<<<< аркадый=1
		PlayerPrefs.Save ();
	}
	
	// функция выбора симуляторного режима
	public void SIMULATOR()
	{
		// применяем звук клика
		AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);

		// выключаем 1 и 2
		STADIA1_.SetActive (false);
		STADIA2_.SetActive (false);
		
		// включаем 3
		STADIA3_.SetActive (true);

		PlayerPrefs.SetInt ("CARRER_MODE", 0);
		PlayerPrefs.Save ();
	}
	
	// функция создания профайла
	public void CREATE_PROFILE()
	{
		// применяем пугающий звук создания 

		AudioSource.PlayClipAtPoint(CREATE_CLIP, Camera.main.transform.position);
		
		// выключаем все стадии создания профайла 
		STADIA1_.SetActive (false);
		STADIA2_.SetActive (false);
		STADIA3_.SetActive (false);

		// OnEnable also sets CARRER to 1. It is written and saved again here when the profile is
		// created.
		PlayerPrefs.SetInt ("CARRER", 1);
		PlayerPrefs.Save ();

	
	}
}
