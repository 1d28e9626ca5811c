using UnityEngine;

public class UI_MSG_EFFECT : MonoBehaviour
{
    private float x;
    private int start;

    private void OnEnable()
    {
        start = 1;
        x = 2f;
        // Zero scale hides the panel until the first LateUpdate starts the stretch.
        gameObject.transform.localScale = new Vector3(0, 0, 1);
    }

    private void LateUpdate()
    {
        if (start == 1)
        {
            // Height falls from 2 to 1 at 2 per second, so the pop-in takes about half a second.
            gameObject.transform.localScale = new Vector3(1, x, 1);
            if (x > 1)
            {
                x -= Time.deltaTime * 2;
                if (x < 1.01f)
                {
                    x = 1f;
                    start = 0;
                    gameObject.transform.localScale = new Vector3(1, 1, 1);
                }
            }
        }
    }
}
