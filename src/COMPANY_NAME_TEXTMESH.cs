using UnityEngine;
using TMPro;

public class COMPANY_NAME_TEXTMESH : MonoBehaviour {

    public bool NAME;       // нужна проверка вывески я найменировал или нет
    public bool ENG;        // нужно поставит галку если вывеска инглишь


    /// <summary>
    /// Runs once, because the component destroys itself; a later rename is not shown by this sign.
    /// </summary>
    void OnEnable()
    {
        GAME.MY_COMPANY_NAME = PlayerPrefs.GetString("MY_COMPANY_NAME");

        // ENG and NAME are independent. With ENG set and NAME false, the saved company name
        // overwrites the English title.
        if (ENG == true)
        {
            // если вывеска английская то названию присваивается тайтл "Transport Company"
            gameObject.GetComponent<TextMeshPro>().text = "Transport Company";
        }

        // если вывеску мы не переименовали в настройках то
        if (NAME == false)
        {
            // то игрок видит на ней название своей компании
            gameObject.GetComponent<TextMeshPro>().text = "" + GAME.MY_COMPANY_NAME;
        }

        // отключаем скрипт
        Destroy(this);
    }
}
