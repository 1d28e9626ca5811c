/*
 * Shows the current game hour followed by a space and 00 on a TextMeshPro label, set when the
 * object is enabled and refreshed every 250th frame.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class MOBILE_UI : MonoBehaviour
{
    public GameObject TIME;
    void OnEnable()
    {
       TIME.GetComponent<TextMeshPro>().text = TOD_Time.GAME_HOUR + " 00";
    }

    void Update()
    {
        if(Time.frameCount % 250 == 0)
	    {
            TIME.GetComponent<TextMeshPro>().text = TOD_Time.GAME_HOUR + " 00";
        }
    }
}
