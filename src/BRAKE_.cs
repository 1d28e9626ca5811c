/*
 * Shows handbrake wear as the image fill, read from PlayerPrefs in normal mode. Arcade mode shows
 * the image full and turns the script off.
 */
using UnityEngine;
using UnityEngine.UI;

public class BRAKE_ : MonoBehaviour
{
    public static float DAMAGED;
    public GameObject BRAKE;

void Awake()
{
        if (GAME.ARCADE_MODE == 0)
        {
            DAMAGED = PlayerPrefs.GetFloat("HAND_BRAKE_");
            gameObject.GetComponent<Image>().fillAmount = DAMAGED;
        }
        else
        {
            gameObject.GetComponent<Image>().fillAmount = 1f;
            enabled = false;
        }
}
void Update()
{
        // Checked every 100th frame. Below 0.01 the value snaps to 0 and the BRAKE button becomes
        // non-interactable; otherwise the fill follows DAMAGED.
        if (Time.frameCount % 100 == 0)
        {
            if (DAMAGED < 0.01f)
            {
                DAMAGED = 0;
                BRAKE.GetComponent<Button>().interactable = false;
                gameObject.GetComponent<Image>().fillAmount = 0f;
            }
            else
            {
                gameObject.GetComponent<Image>().fillAmount = DAMAGED;
            }
        }
    }
}
