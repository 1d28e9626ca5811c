/*
 * Lets the player browse seven garage designs (0 to 6), preview each on a shared material and
 * sprite, and buy one for a fixed price. NEXT and PREV step the previewed index with wrap-around
 * and call CHECK_DESING, which sets the preview, the price, the price label and the buy button.
 * OnEnable resets the preview to design 0 each time the panel opens. BUY saves the previewed index
 * to the PlayerPrefs key GARAGE_DESIGN and subtracts the price from GAME.PLAYER_MONEY. CLOSE puts
 * the material back to the saved design, so a preview that was not bought does not stay on the
 * garage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GARAGE_THEME : MonoBehaviour

{

    public AudioClip BUY__;
    public AudioClip PAINT;

    public AudioClip CLICK;


    /// <summary>
    /// Indexed by design number 0 to 6, so this array and SPR_GARAGE each need at least seven
    /// entries.
    /// </summary>
    public Texture[] GARAGE_TEXTURE;
    public Material GARAGE_MATERIAL;


    /// <summary>
    /// Active only while the previewed design is the one already saved.
    /// </summary>
    public GameObject CURRENT;

    public Image IMG_GARAGE;
    public Sprite[] SPR_GARAGE;


    public Text PLAYER_MONEY;

    public Text COST;

    /// <summary>
    /// Price of the previewed design, taken from the table in CHECK_DESING.
    /// </summary>
    int COST_;

    /// <summary>
    /// Design being previewed, kept in 0..6 by NEXT and PREV.
    /// </summary>
    int CURRENT_DESINGN;

    /// <summary>
    /// Saved design, re-read from GARAGE_DESIGN before each comparison with the preview.
    /// </summary>
    int DESIGN;

    public Button BUY_;





    /// <summary>
    /// Charges the current COST_, stores the new balance, then refreshes the balance label and the
    /// buy button. It does not change CURRENT_DESINGN, so the preview stays on the design just
    /// bought.
    /// </summary>
    public void BUY()
    {
        AudioSource.PlayClipAtPoint(BUY__, Camera.main.transform.position); //SOUND
        AudioSource.PlayClipAtPoint(PAINT, Camera.main.transform.position); //SOUND
        PlayerPrefs.SetInt("GARAGE_DESIGN", CURRENT_DESINGN); //THEME_NEW
        GAME.PLAYER_MONEY -= COST_;
        PlayerPrefs.SetInt("PLAYER_MONEY", GAME.PLAYER_MONEY);
        PlayerPrefs.Save();
        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");

        // The balance label turns red below zero and white at zero or above.
        if (GAME.PLAYER_MONEY < 0)
        {
            PLAYER_MONEY.color = new Color(1f, 0f, 0f, 1f);
        }

        if (GAME.PLAYER_MONEY >= 0)
        {
            PLAYER_MONEY.color = new Color(1f, 1f, 1f, 1f);
        }

        if (GAME.LANGUAGE == "RUSSIAN")
        {

            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Руб";


        }

        if (GAME.LANGUAGE != "RUSSIAN")
        {


            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Rub";



        }


        // The key now holds CURRENT_DESINGN, so the equal branch runs: the button is disabled and
        // CURRENT is shown.
        DESIGN = PlayerPrefs.GetInt("GARAGE_DESIGN");

        if (DESIGN == CURRENT_DESINGN)
        {
            BUY_.interactable = false;
            CURRENT.SetActive (true);
        }


        if (DESIGN != CURRENT_DESINGN)
        {
            BUY_.interactable = true;
            CURRENT.SetActive (false);
        }


   

    }

    public void CLOSE()
    {
        DESIGN = PlayerPrefs.GetInt("GARAGE_DESIGN");
        // Example: previewing 4 while 2 is saved puts texture 2 back.
        GARAGE_MATERIAL.mainTexture = GARAGE_TEXTURE[DESIGN];

     



    }


    public void NEXT()
    {


        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position); //SOUND


        CURRENT_DESINGN += 1;

        // Wraps 6 + 1 back to 0.
        if (CURRENT_DESINGN > 6)
        {
            CURRENT_DESINGN = 0;
        }


        CHECK_DESING();
    }


    public void PREV()
    {


        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position); //SOUND


        CURRENT_DESINGN -= 1;

        // Wraps 0 - 1 back to 6.
        if (CURRENT_DESINGN < 0)
        {
            CURRENT_DESINGN = 6;
        }


        CHECK_DESING();
    }


    /// <summary>
    /// Applies the preview and sets the price: 0→3000, 1→4000, 2→5000, 3→7000, 4→9000, 5→10000,
    /// 6→12000.
    /// </summary>
    void CHECK_DESING()
    {

        GARAGE_MATERIAL.mainTexture = GARAGE_TEXTURE[CURRENT_DESINGN];
        IMG_GARAGE.sprite = SPR_GARAGE[CURRENT_DESINGN];

        if (CURRENT_DESINGN == 0)
        {
            COST_ = 3000;
        }


        if (CURRENT_DESINGN == 1)
        {
            COST_ = 4000;
        }

        if (CURRENT_DESINGN == 2)
        {
            COST_ = 5000;
        }


        if (CURRENT_DESINGN == 3)
        {
            COST_ = 7000;
        }

        if (CURRENT_DESINGN == 4)
        {
            COST_ = 9000;
        }

        if (CURRENT_DESINGN == 5)
        {
            COST_ = 10000;
        }

        if (CURRENT_DESINGN == 6)
        {
            COST_ = 12000;
        }


        if (GAME.LANGUAGE == "RUSSIAN")
        {

            COST.text = COST_ + " Руб";

        }

        if (GAME.LANGUAGE != "RUSSIAN")
        {
            COST.text = COST_ + " Rub";

        }





        if (DESIGN == CURRENT_DESINGN)
        {
            BUY_.interactable = false;
            CURRENT.SetActive(true);
        }


        if (DESIGN != CURRENT_DESINGN)
        {
            BUY_.interactable = true;
            CURRENT.SetActive(false);
        }


        // The funds check runs after the ownership check and can override it. With 4500 in hand,
        // design 2 (5000) gets a disabled red button. With 6000 in hand, the button turns grey and
        // is enabled only if design 2 is not already saved.
        if (GAME.PLAYER_MONEY < COST_)
        {

            BUY_.interactable = false;
            BUY_.GetComponent<Image>().color = new Color(1f, 0f, 0f, 0.7f);




        }

        if (GAME.PLAYER_MONEY >= COST_)
        {
            if (DESIGN != CURRENT_DESINGN)
            {
                BUY_.interactable = true;
            }


            BUY_.GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f, 0.9f);


        }




     
    }







    /// <summary>
    /// Starts every opening of the panel on design 0 at 3000, whatever design is saved.
    /// </summary>
    void OnEnable()
    {
        DESIGN = PlayerPrefs.GetInt("GARAGE_DESIGN");

     

        COST_ = 3000;


        CURRENT_DESINGN = 0;

        GARAGE_MATERIAL.mainTexture = GARAGE_TEXTURE[CURRENT_DESINGN];
        IMG_GARAGE.sprite = SPR_GARAGE[CURRENT_DESINGN];

        if (DESIGN == CURRENT_DESINGN)
        {
            BUY_.interactable = false;
            CURRENT.SetActive(true);
        }


        if (DESIGN != CURRENT_DESINGN)
        {
            BUY_.interactable = true;
            CURRENT.SetActive(false);
        }



        if (GAME.PLAYER_MONEY < COST_)
        {

            BUY_.interactable = false;
            BUY_.GetComponent<Image>().color = new Color(1f, 0f, 0f, 0.7f);




        }

        if (GAME.PLAYER_MONEY >= COST_)
        {
            if (DESIGN != CURRENT_DESINGN)
            {
                BUY_.interactable = true;
            }


            BUY_.GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f, 0.9f);


        }



        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");

        if (GAME.PLAYER_MONEY < 0)
        {
            PLAYER_MONEY.color = new Color(1f, 0f, 0f, 1f);
        }

        if (GAME.PLAYER_MONEY >= 0)
        {
            PLAYER_MONEY.color = new Color(1f, 1f, 1f, 1f);


        }


        if (GAME.LANGUAGE == "RUSSIAN")
        {

            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Руб";

            COST.text = COST_ + " Руб";

        }





        if (GAME.LANGUAGE != "RUSSIAN")
        {


            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Rub";

            COST.text = COST_ + " Rub";

        }



      


    }

   






}
