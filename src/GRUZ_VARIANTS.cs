/*
 * On Awake, picks one of VAR1, VAR2 or VAR3 at random, activates it, and disables this component.
 */
using UnityEngine;
using UnityEngine.UI;

public class GRUZ_VARIANTS : MonoBehaviour {



    public GameObject VAR1;

    public GameObject VAR2;

    public GameObject VAR3;

  

    int rnd;

    void Awake()
    {
        

        // Random.Range with integer arguments excludes the upper bound, so this gives 0, 1 or 2.
        rnd = Random.Range(0, 3);

        if (rnd == 0)
        {
            VAR1.SetActive(true);
            this.enabled = false;
        }

        if (rnd == 1)
        {
            VAR2.SetActive(true);
            this.enabled = false;
        }

        if (rnd == 2)
        {
            VAR3.SetActive(true);
            this.enabled = false;
        }
       
    }
}
