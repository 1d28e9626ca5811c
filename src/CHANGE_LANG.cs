using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// SWITCH false means Russian and true means English. On enable, the saved LANGUAGE string decides
/// the state.
/// </summary>
public class CHANGE_LANG : MonoBehaviour 
{
	bool SWITCH = false;

	public Image IMG;
	public Text TEXT;
	public Text TEXT2;
	public Text TEXT3;
	public Sprite RUS;
	public Sprite ENG;

	public GameObject welcome_rus;
	public GameObject welcome_eng;

	public void CHANGE()
	{
		// Flips first, then applies the new state. Neither branch changes SWITCH, so exactly one
		// branch runs per call.
		SWITCH = !SWITCH;
		if (SWITCH == false) 
		{
			// сразу же меняем пикчу у кнопки
			IMG.GetComponent<Image>().sprite = RUS;
			// устанавливаем язык игры русский
			PlayerPrefs.SetString ("LANGUAGE", "RUSSIAN");
			// считываем из игровых данных этот язык
			GAME.LANGUAGE = PlayerPrefs.GetString ("LANGUAGE");
			// переводим текст на кнопках
			welcome_rus.SetActive (true);
			welcome_eng.SetActive (false);

			TEXT.text = "Русский";
			TEXT2.text = "Хорошо";
			TEXT3.text = "Добро Пожаловать!";
		}
		if (SWITCH == true) 
		{
			// сразу же меняем пикчу у кнопки
			IMG.GetComponent<Image>().sprite = ENG;
			// устанавливаем язык игры английский
			PlayerPrefs.SetString ("LANGUAGE", "ENGLISH");
			// считываем из игровых данных этот язык
			GAME.LANGUAGE = PlayerPrefs.GetString ("LANGUAGE");
			// переводим текст на кнопках
			welcome_rus.SetActive (false);
			welcome_eng.SetActive (true);

			TEXT.text = "English";
			TEXT2.text = "Okay";
			TEXT3.text = "Welcome!";
		}
	}
	void OnEnable()
	{
		// при включении загружаем состояние кнопки сохраненное в игровых данных
		GAME.LANGUAGE = PlayerPrefs.GetString ("LANGUAGE");
		// Any other saved value, a missing key included, falls to English and is written back as
		// "ENGLISH".
		if (GAME.LANGUAGE == "RUSSIAN") 
		{
			// меняем состояние свича
			SWITCH = false;

			// меняем сразу же картинку на кнопке
			IMG.GetComponent<Image>().sprite = RUS;
			// устанавливаем язык игры русский
			PlayerPrefs.SetString ("LANGUAGE", "RUSSIAN");
			// считываем из игровых данных этот язык
			GAME.LANGUAGE = PlayerPrefs.GetString ("LANGUAGE");
			// переводим текст на кнопках
			welcome_rus.SetActive (true);
			welcome_eng.SetActive (false);
			
			TEXT2.text = "Хорошо";
			TEXT3.text = "Добро Пожаловать!";
		} else 
		{
			// меняем состояние свича
			SWITCH = true;
			
			// меняем сразу же картинку на кнопке
			IMG.GetComponent<Image>().sprite = ENG;
			// устанавливаем язык игры английский
			PlayerPrefs.SetString ("LANGUAGE", "ENGLISH");
			// считываем из игровых данных этот язык
			GAME.LANGUAGE = PlayerPrefs.GetString ("LANGUAGE");
			// переводим текст на кнопках
			welcome_rus.SetActive (false);
			welcome_eng.SetActive (true);
			
			TEXT2.text = "Okay";
			TEXT3.text = "Welcome!";
		}
	}
}
