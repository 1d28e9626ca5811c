/*
 * Applies cargo damage. When the static DAMAGED flag is set in cargo mode, Update spawns the
 * TANKER or TRAL particles and takes a random amount off CARGO_MODE.CARGO_PERCENT, then clears the
 * flag. Dry cargo also shows its remaining share as the object's height. Start applies the
 * UPG_ITEM3 upgrade and clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class CARGO_CONTROL : MonoBehaviour
{
    public bool IS_DRY;
    public static bool DAMAGED;
    public bool TANKER;
    public bool TRAL;
    int pnevmo;
    public GameObject PARTICLE_;
    public GameObject PARTICLE_ST;
    public GameObject PARTICLE_TRAL;
void Start()
{
        pnevmo = PlayerPrefs.GetInt("UPG_ITEM3");
        if (pnevmo == 1)
        {
            // Halves the shared CARGO_MODE.XRUPKOST in place, which halves the largest possible
            // loss per damage step.
            CARGO_MODE.XRUPKOST = CARGO_MODE.XRUPKOST / 2;
        }
    DAMAGED = false;
    if (IS_DRY == true)
    {
        // Height follows the cargo: 100% gives 0.75, and 25% or less gives 0.
        gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, Mathf.Max(0f, ((float)CARGO_MODE.CARGO_PERCENT) / 100 - 0.25f), gameObject.transform.localScale.z);
    }
}
void Update()
{
        // A TURNTRUCK value of 2 empties the cargo on every frame it holds.
        if (DAMAGE_SYSTEM.TURNTRUCK == 2)
        {
            CARGO_MODE.CARGO_PERCENT = 0;
        }
    // One set of DAMAGED produces one loss step, because the flag is cleared at the end of every
    // Update.
    if(DAMAGED == true & GAME.CARGO_MODE == 1)
        {
            if (TANKER == true)
            {
                Instantiate(PARTICLE_, PARTICLE_ST.transform.position, transform.rotation);
            }
            if (TRAL == true)
            {
                Instantiate(PARTICLE_TRAL, PARTICLE_ST.transform.position, transform.rotation);
            }
            // TRAL cargo spawns its particles but loses nothing. Other cargo loses a random amount
            // up to XRUPKOST, or up to half that when RAMA_ is not 0, clamped at 0. For example,
            // 30% minus a roll of 40 ends at 0.
            if (CARGO_MODE.CARGO_PERCENT > 0 & TRAL == false)
        {
            if(GAME.RAMA_ == 0)
            {
                CARGO_MODE.CARGO_PERCENT -= UnityEngine.Random.Range(0, CARGO_MODE.XRUPKOST);
            }
            else
            {
                CARGO_MODE.CARGO_PERCENT -= UnityEngine.Random.Range(0, CARGO_MODE.XRUPKOST/2);
            }
            if (CARGO_MODE.CARGO_PERCENT < 0)
            {
                CARGO_MODE.CARGO_PERCENT = 0;
            }
        }
        if (IS_DRY == true)
        {
            gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x, Mathf.Max(0f, ((float)CARGO_MODE.CARGO_PERCENT) / 100 - 0.25f), gameObject.transform.localScale.z);
        }
    }
    DAMAGED = false;
}
}
