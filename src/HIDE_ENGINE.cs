/*
 * Hides UI_ENGINE whenever this object is enabled.
 */
using UnityEngine;

public class HIDE_ENGINE : MonoBehaviour {

    public GameObject UI_ENGINE;

    void OnEnable()
    {
        UI_ENGINE.SetActive(false);
    }
}
