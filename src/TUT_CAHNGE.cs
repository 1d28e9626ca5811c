/*
 * On enable, shows RUS when GAME.LANGUAGE is "RUSSIAN", otherwise ENG; nothing here hides either.
 */
using UnityEngine;

public class TUT_CAHNGE : MonoBehaviour
{
    public GameObject RUS;
    public GameObject ENG;

    private void OnEnable()
    {
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            RUS.SetActive(true);
        }
        else
        {
            ENG.SetActive(true);
        }
    }
}
