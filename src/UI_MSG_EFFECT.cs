/*
 * Plays a squash-in each time the object is enabled: it starts at zero scale, jumps to double
 * height on the next LateUpdate, then shrinks y at 2 per second until it settles at 1, in about
 * half a second.
 */
using UnityEngine;

public class UI_MSG_EFFECT : MonoBehaviour
{
    private float scale_y;
    private int start;

    private void OnEnable()
    {
        start = 1;
        scale_y = 2f;
        gameObject.transform.localScale = new Vector3(0, 0, 1);
    }

    private void LateUpdate()
    {
        if (start == 1)
        {
            gameObject.transform.localScale = new Vector3(1, scale_y, 1);
            if (scale_y > 1)
            {
                scale_y -= Time.deltaTime * 2;
                // Any step landing under 1.01, even below 1, is clamped to exactly 1 and the
                // animation stops.
                if (scale_y < 1.01f)
                {
                    scale_y = 1f;
                    start = 0;
                    gameObject.transform.localScale = new Vector3(1, 1, 1);
                }
            }
        }
    }
}
