/*
 * Shows the stored rent for house ID_ on a TextMeshPro label, in rubles, with a Russian or Latin
 * suffix. The keys are built as "HOUSE_" + ID_ and "HOUSE_ARENDA" + ID_ with no underscore, so ID_
 * 3 reads HOUSE_3 and HOUSE_ARENDA3.
 */
using UnityEngine;
using TMPro;
public class HOUSE_ARENDA_TEXT : MonoBehaviour {
    public int ID_;

    void OnEnable()
    {


        // A missing key reads as 0, so the label hides until the house is recorded.
        if (PlayerPrefs.GetInt("HOUSE_" + ID_) == 0)
        {
            this.gameObject.SetActive(false);
        }


        // The method keeps running after deactivation, so the text is still written.
        if (GAME.LANGUAGE == "RUSSIAN")
        {

            GetComponent<TextMeshPro>().text =  PlayerPrefs.GetInt("HOUSE_ARENDA" + ID_, 0) + " Руб";

        }

        if (GAME.LANGUAGE != "RUSSIAN")
        {
            GetComponent<TextMeshPro>().text =  PlayerPrefs.GetInt("HOUSE_ARENDA" + ID_ , 0) + " Rub";

        }




    }

    
   
}
