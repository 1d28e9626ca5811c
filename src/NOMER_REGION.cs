/*
 * Shows the strings saved under the PlayerPrefs keys NOMER and REGION in two TextMeshPro objects
 * when this component is enabled.
 */
using UnityEngine;

public class NOMER_REGION : MonoBehaviour {
public GameObject NOMER;
public GameObject REGION;
    void OnEnable () 
    {
    NOMER.gameObject.GetComponent<TMPro.TextMeshPro>().text = PlayerPrefs.GetString("NOMER");
    REGION.gameObject.GetComponent<TMPro.TextMeshPro>().text = PlayerPrefs.GetString("REGION");
    }

    /// <summary>
    /// Call after changing either key to refresh the shown text while enabled.
    /// </summary>
    public void CHANGE_REALTIME () 
    {
    NOMER.gameObject.GetComponent<TMPro.TextMeshPro>().text = PlayerPrefs.GetString("NOMER");
    REGION.gameObject.GetComponent<TMPro.TextMeshPro>().text = PlayerPrefs.GetString("REGION");
    }
}
