/*
 * Drives the career menu screen. On enable it loads the saved money from PlayerPrefs and picks
 * between a fresh-start button layout and the full continue/design/garage/targets layout. It also
 * resets the RUST_KUZOV, DIRT_MAT_* and ZIL_SKIN materials to transparent black. Update keeps the
 * money label current every frame. The OPEN_ and CLOSE_ methods swap one panel with CARRER_UI and
 * turn both blur effects on while a panel covers it. The garage pair also swaps cameras and
 * backgrounds and restores the default paint on exit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class CARRER_MANAGER : MonoBehaviour
{
    public AudioClip CLICK;

    public ColorPicker CP;
    public Texture STANDART_TEXTURE;
    public Texture GLOSS;
    public Texture METTALIC;
    public Texture CHROME;

    public Text PLAYER_MONEY;

    private float R;
    private float G;
    private float B;
    private float A;

    public GameObject CAM1;
    public GameObject CAM2;

    public GameObject MAIN_BACKGROUND;
    public GameObject GARAGE_BACKGROUND;
    
    public GameObject GARAGE_UI;
    public GameObject CARRER_UI;
    public GameObject DESIGN_UI;
    public GameObject TARGETS_UI;
    public GameObject COMPLETE_UI;

    public GameObject INFO_BOX;
    public GameObject CONTINUE_BUTTON;
    public GameObject DESIGN_BUTTON;
    public GameObject TARGETS_BUTTON;
    public GameObject GARAGE_BUTTON;
    public GameObject CONTINUE_BUTTON1;
    public GameObject CONTINUE_BUTTON2;
    public GameObject NEW_GAME_BUTTON;

    public Material RUST_KUZOV;
    public Material DIRT_MAT_WHEEL;
    public Material DIRT_MAT_ZIL;
    public Material ZIL_COLOR;
    public Material ZIL_SKIN;

    public BlurOptimized BLUR;
    public BlurOptimized BLUR2;

    /// <summary>
    /// Reruns OnEnable's logic to refresh the money and button layout after the save keys change,
    /// without reactivating the object.
    /// </summary>
    public void CHECK_CONTINUE()
    {
        OnEnable();
    }

    /// <summary>
    /// The continue buttons: loads the career scene, which reads the saved profile.
    /// </summary>
    public void CONTINUE()
    {
        Application.LoadLevel("CARRER");
    }

    void OnEnable()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a profile with no save starts at 0
        // money.
        GAME.PLAYER_MONEY = PlayerPrefs.GetInt("PLAYER_MONEY");

        if (GAME.LANGUAGE == "RUSSIAN")
            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Руб";
        else
            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Rub";

        // If either key is 0 or missing, only CONTINUE_BUTTON2 and a shifted NEW_GAME_BUTTON are
        // shown. Otherwise the full career layout is shown and the new-game button moves to make
        // room.
        if(PlayerPrefs.GetInt("CARRER") == 0 || PlayerPrefs.GetInt("FIRST_LAUNCH") == 0)
        {
            CONTINUE_BUTTON2.SetActive(true);
            NEW_GAME_BUTTON.transform.localPosition = new Vector2(-777.32f, -545.3f);
            INFO_BOX.SetActive(false);
            CONTINUE_BUTTON1.SetActive(false);
            CONTINUE_BUTTON.SetActive(false);
            DESIGN_BUTTON.SetActive(false);
            GARAGE_BUTTON.SetActive(false);
            TARGETS_BUTTON.SetActive(false);
        }
        else
        {
            NEW_GAME_BUTTON.transform.localPosition = new Vector2(-419.9f,- 545.3f);
            DESIGN_BUTTON.SetActive(true);
            GARAGE_BUTTON.SetActive(true);
            TARGETS_BUTTON.SetActive(true);
            CONTINUE_BUTTON2.SetActive(false);
            INFO_BOX.SetActive(true);
            CONTINUE_BUTTON1.SetActive(true);
            CONTINUE_BUTTON.SetActive(true);
        }

        // Zero alpha makes these layers invisible; CLOSE_GARAGE repeats the same reset.
        RUST_KUZOV.color = new Color(0,0,0,0);
        DIRT_MAT_WHEEL.color = new Color(0, 0, 0, 0);
        DIRT_MAT_ZIL.color = new Color(0, 0, 0, 0);
        ZIL_SKIN.mainTexture = null;
        ZIL_SKIN.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Rewrites the label every frame, so money changed elsewhere appears at once. A negative
    /// balance is drawn in red.
    /// </summary>
    private void Update()
    {
        if (GAME.LANGUAGE == "RUSSIAN")
            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Руб";
        else
            PLAYER_MONEY.text = GAME.PLAYER_MONEY + " Rub";

        if (GAME.PLAYER_MONEY < 0)
            PLAYER_MONEY.color = new Color(1, 0, 0,1f);
        else
            PLAYER_MONEY.color = new Color(1,1,1,1);
    }

    public void CLOSE_COMPLETE()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        COMPLETE_UI.SetActive(false);
        CARRER_UI.SetActive(true);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }
    public void OPEN_TARGETS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TARGETS_UI.SetActive(true);
        CARRER_UI.SetActive(false);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }
    public void CLOSE_TARGETS()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        TARGETS_UI.SetActive(false);
        CARRER_UI.SetActive(true);
        BLUR.enabled = false;
        BLUR2.enabled = false;
        // Once TARGETS_.COKMPLETE is set, closing the targets panel opens COMPLETE_UI instead of
        // returning to CARRER_UI, and it re-enables the blur.
        if (TARGETS_.COKMPLETE) // завершение кампании
        {
            COMPLETE_UI.SetActive(true);
            CARRER_UI.SetActive(false);
            BLUR.enabled = true;
            BLUR2.enabled = true;
        }
    }

    public void OPEN_DESIGN()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        DESIGN_UI.SetActive(true);
        CARRER_UI.SetActive(false);
        BLUR.enabled = true;
        BLUR2.enabled = true;
    }

    public void CLOSE_DESIGN()
    {
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
        DESIGN_UI.SetActive(false);
        CARRER_UI.SetActive(true);
        BLUR.enabled = false;
        BLUR2.enabled = false;
    }

    public void CLOSE_GARAGE()
    {
        RUST_KUZOV.color = new Color(0, 0, 0, 0);
        DIRT_MAT_WHEEL.color = new Color(0, 0, 0, 0);
        DIRT_MAT_ZIL.color = new Color(0, 0, 0, 0);

        // Restores the default paint: colour (0, 0.68, 1) for both the main and "_ReflectColor"
        // colours, with GLOSS as the "_Cube" texture.
        ZIL_COLOR.SetColor("_ReflectColor", new Color(0f, 0.68f, 1f, 1));
        ZIL_COLOR.color = new Color(0f, 0.68f, 1f, 1);
        ZIL_COLOR.SetTexture("_Cube", GLOSS);

        ZIL_SKIN.mainTexture = null;
        ZIL_SKIN.color = new Color(0f, 0f, 0f, 0f);

        CAM1.SetActive(true);
        CAM2.SetActive(true);

        MAIN_BACKGROUND.SetActive(true);
        GARAGE_BACKGROUND.SetActive(false);
        GARAGE_UI.SetActive(false);
        CARRER_UI.SetActive(true);

        // Setting enabled to true and then false runs the picker's enable callback if it was
        // disabled, then its disable callback, and leaves it disabled.
        CP.enabled = true;
        CP.enabled = false;
        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
    }

    public void OPEN_GARAGE()
    {
        CAM1.SetActive(false);
        CAM2.SetActive(false);

        MAIN_BACKGROUND.SetActive(false);
        GARAGE_BACKGROUND.SetActive(true);
        GARAGE_UI.SetActive(true);
        CARRER_UI.SetActive(false);

        // The reverse order runs OnDisable then OnEnable even when the picker was already enabled,
        // so it reinitialises each time the garage opens.
        CP.enabled = false;
        CP.enabled = true;

        AudioSource.PlayClipAtPoint(CLICK, Camera.main.transform.position);
    }
}
