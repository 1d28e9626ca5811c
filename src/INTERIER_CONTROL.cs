/*
 * Drives one clickable cabin object, which is either a fan or an anti-radar as set by IS_FAN and
 * IS_ANTIRADAR. A mouse release whose ray from the main camera hits the matching object flips
 * switch_. Every LateUpdate then pushes switch_ onto the visuals. An anti-radar instance hides
 * itself when GAME.ANTIRADAR_ is 0.
 */
using UnityEngine;

public class INTERIER_CONTROL : MonoBehaviour
{

    public GameObject motor;
    public GameObject motor2;
    public GameObject button;
    /// <summary>
    /// Starts false, so a fan begins stopped with its button out and an anti-radar begins with
    /// antiradar_on shown.
    /// </summary>
    private bool switch_;

    public GameObject antiradar, antiradar_off, antiradar_on;

    public bool IS_FAN, IS_ANTIRADAR;

    RaycastHit hit;

    private void OnEnable()
    {

        if(GAME.ANTIRADAR_ == 0)
        {
            if(IS_ANTIRADAR == true)
            {
                gameObject.SetActive(false);
            }
        }

        if (GAME.ANTIRADAR_ == 1)
        {
            if (IS_ANTIRADAR == true)
            {
                gameObject.SetActive(true);
            }
        }
    }

    void Start()
    {
        switch_ = false;
    }

    void LateUpdate()
    {
        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            {
                if (Physics.Raycast(ray, out hit))
                {
                    // An anti-radar toggles on a hit to the separate antiradar object, while a fan
                    // toggles on a hit to its own object.
                    if (IS_ANTIRADAR && hit.collider.gameObject == antiradar)
                    {
                        switch_ = !switch_;
                    }
                    if (IS_FAN && hit.collider.gameObject == this.gameObject)
                    {
                        switch_ = !switch_;
                    }
                }
            }
        }

        if (IS_FAN == true)
        {
            if (switch_)
            {
                motor.GetComponent<rotate>().enabled = true;
                motor2.GetComponent<Animator>().enabled = true;
                // The 0.01 step in local z between on and off makes the button look pressed.
                button.transform.localPosition = new Vector3(0, -0.08f, 0.04f);
            }
            else
            {
                motor.GetComponent<rotate>().enabled = false;
                motor2.GetComponent<Animator>().enabled = false;
                button.transform.localPosition = new Vector3(0, -0.08f, 0.05f);
            }
        }

        if (IS_ANTIRADAR == true)
        {
            // When switch_ is true antiradar_off is the visible one, and when it is false
            // antiradar_on is shown.
            if (switch_)
            {
                antiradar_off.SetActive(true);
                antiradar_on.SetActive(false);
            }
            else
            {
                antiradar_on.SetActive(true);
                antiradar_off.SetActive(false);
            }
        }
    }
}
