/*
 * Turns the two headlight objects off when PARING_MANAGER.SKY_TIME is strictly between 5 and 19
 * and on otherwise, checking at Start and on every 300th frame. For example, 6 and 18 turn them
 * off, while 5 and 19 turn them on.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class NIGHTMODE_AIZIL : MonoBehaviour
{
    public GameObject FARA2;
    public GameObject FARA;

    void Start()
    {
        if(PARING_MANAGER.SKY_TIME > 5 & PARING_MANAGER.SKY_TIME < 19)
        {
           FARA.SetActive(false); 
           FARA2.SetActive(false); 
        }
        else
        {
           FARA.SetActive(true);
           FARA2.SetActive(true);
        }
    }

    void Update()
    {
        if(Time.frameCount % 300 == 0)
        {
            if(PARING_MANAGER.SKY_TIME > 5 & PARING_MANAGER.SKY_TIME < 19)
        {
           FARA.SetActive(false); 
           FARA2.SetActive(false); 
        }
        else
        {
           FARA.SetActive(true);
           FARA2.SetActive(true);
        }
        }

    }
}
