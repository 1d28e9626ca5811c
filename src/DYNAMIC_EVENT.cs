/*
 * Rolls a random event when an object tagged Player2 enters this trigger outside a mission. A
 * normal event shows OBJ, while a TREE event gives the object a Rigidbody of mass 500. Either way
 * DYNAMIC_EVENT_ is set and the component disables itself.
 */
using UnityEngine;

public class DYNAMIC_EVENT : MonoBehaviour
{
    public bool TREE;
    public static bool DYNAMIC_EVENT_;
    public GameObject OBJ;
    int RND;
    void Awake()
    {
        if (TREE)
        {
            // Enlarges the tree's trigger so the roll happens anywhere inside an 80 × 100 × 80
            // box.
            gameObject.GetComponent<BoxCollider>().size = new Vector3(80, 100, 80);
        }
    }
    void OnTriggerEnter(Collider car2)
    {
        // A fired event is disabled, and rolls no more.
        if (car2.gameObject.tag == "Player2" & enabled)
        {
            if (TREE)
            {
                // Only a roll of 1 fires. For GAME.EVENTS 0, 1 and 2, trees fire 1 time in 35, 25
                // or 15, and other objects 1 time in 8, 5 or 3.
                if (GAME.EVENTS == 0)
                {
                    RND = Random.Range(0, 35);
                }
                if (GAME.EVENTS == 1)
                {
                    RND = Random.Range(0, 25);
                }
                if (GAME.EVENTS == 2)
                {
                    RND = Random.Range(0, 15);
                }
            }
            else
            {
                if (GAME.EVENTS == 0)
                {
                    RND = Random.Range(0, 8);
                }
                if (GAME.EVENTS == 1)
                {
                    RND = Random.Range(0, 5);
                }
                if (GAME.EVENTS == 2)
                {
                    RND = Random.Range(0, 3);
                }
            }
            if (RND == 1 & !MISSION_MANAGER.IN_MISSION)
            {
                DYNAMIC_EVENT_ = true;
                if (!TREE)
                { OBJ.SetActive(true); }
                if (TREE)
                {
                    gameObject.AddComponent<Rigidbody>();
                    gameObject.GetComponent<Rigidbody>().mass = 500f;
                    gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
                    // Unity still sends trigger messages to a disabled script, which is why the
                    // enabled test above is needed.
                    this.enabled = false;
                }
                this.enabled = false;
            }
        }
    }
}
