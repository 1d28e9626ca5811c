using UnityEngine;

public class COMPANY_ACTIVE : MonoBehaviour {

    public GameObject NAME1;
    // Use this for initialization
    void Start()
    {
        if (GAME.MY_COMPANY == 1)
        {
            // включаем вывеску с названием компании и выключаем этот скрипт
            NAME1.SetActive(true);
            enabled = false;
        }
    }
    void Update()
    {
        // Checks only every 5000th frame, so a newly founded company's sign can appear with a
        // noticeable delay.
        if (Time.frameCount % 5000 == 0)
        {
            if (GAME.MY_COMPANY == 1)
            {
                // включаем вывеску с названием компании и выключаем этот скрипт
                NAME1.SetActive(true);
                enabled = false;
            }
        }
    }
    
}
