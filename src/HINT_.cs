using UnityEngine;

public class HINT_ : MonoBehaviour
{

    public static int HINT_TYPE;
    public static bool HINT;

    public string HINT_TYPE_;


    int RND;

    /// <summary>
    /// On a 1 in 4 chance, a Player2 entering sets the hint type for this trigger when no hint,
    /// chase or mission is active.
    /// </summary>
    void OnTriggerEnter (Collider car2)
    {
        if (car2.gameObject.tag == "Player2" && HINT == false && DPS_PATRUL.CHASE == false && MISSION_MANAGER.IN_MISSION == false && GAME.HITS_ == 1)
        {
            // The integer Range gives 0 to 3, and only 0 shows a hint.
            RND = Random.Range(0,4);

            if (RND == 0)
            {


            if (HINT_TYPE_ == "WASH")
            {
                HINT_TYPE = 1; //штр для мойки  
            }


            if (HINT_TYPE_ == "BASE")
            {
                HINT_TYPE = 2; //штр для ремонта
            }

            if (HINT_TYPE_ == "CTO")
            {
                HINT_TYPE = 3; // штр для посещения цто
            }

            if (HINT_TYPE_ == "BENZIN")
            {
                HINT_TYPE = 4; // штр для посещения объекта автозаправки
            }


            if (HINT_TYPE_ == "OFFICE")
            {
                HINT_TYPE = 5; // штр для посещения офиса
            }

            if (HINT_TYPE_ == "COMPANY")
            {
                HINT_TYPE = 6; // штр для посещения 
            }


            if (HINT_TYPE_ == "HOUSE")
            {
                HINT_TYPE = 7; // штр для посещения
            }


            if (HINT_TYPE_ == "SLEEP")
            {
                HINT_TYPE = 8; // штр для посещения
            }

            if (HINT_TYPE_ == "BANDIT")
            {
                HINT_TYPE = 9; // штр для посещения
            }


            if (HINT_TYPE_ == "PASSENGER")
            {
                HINT_TYPE = 10; // штр для посещения
            }

            // Set even when HINT_TYPE_ matches no name, leaving the earlier HINT_TYPE in place.
            HINT = true;

            }


        }


    }
}
