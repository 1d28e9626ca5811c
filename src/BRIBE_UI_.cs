/*
 * Bribe panel. LEFT_ and RIGHT_ move the offer in steps of 500 and recompute a chance from 0 to
 * 100 against the cargo value. BRIBE_ACCEPT rolls against that chance and GAME.RESPECT, and takes
 * the money and raises the save flag only on success. OnEnable resets the offer, the chance and
 * Success each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class BRIBE_UI_ : MonoBehaviour
{
    public static bool Success;
    int money;
    public Text MONEY_;
    public Text CNANCE_;
    public Image PERCENT_;
    float chance;
    int rnd;

public void BRIBE_ACCEPT()
{
        // The roll is drawn from the chance up to 99, so a higher chance raises the lowest
        // possible roll. Success needs rnd above 49 + RESPECT × 50. With RESPECT at 0, a 50%
        // chance always succeeds and a 0% chance succeeds half the time.
        rnd = UnityEngine.Random.Range((int)chance, 100);
        if (rnd > (50 + GAME.RESPECT * 50) - 1)
        {
            GAME.PLAYER_MONEY -= money;
            GAME.SAVE_GAME = true;
            Success = true;
        }
        else
        {
            Success = false;
        }
}
void OnEnable()
{
        Success = false;
        money = 0;
        chance = 0;
        CNANCE_.GetComponent<Text>().text = "" + chance + " %";
        PERCENT_.GetComponent<Image>().fillAmount = 0;
        if (GAME.LANGUAGE == "RUSSIAN") { MONEY_.GetComponent<Text>().text = "" + money + " руб"; } else { MONEY_.GetComponent<Text>().text = "" + money + " Rub"; }
}
public void LEFT_()
{
        money = money - 500;
        if (money < 0)
        {
            money = 0;
        }
        // With cargo worth 9000, an offer of 1000 gives 1000 × 450 / 9000 = 50%. The result is
        // clamped to 0–100 below.
        chance = (money * 450 / CARGO_MODE.MONEY);
        if (chance > 100)
        {
            chance = 100;
        }
        if (chance < 0)
        {
            chance = 0;
        }
        if (GAME.LANGUAGE == "RUSSIAN") { MONEY_.GetComponent<Text>().text = "" + money + " руб"; } else { MONEY_.GetComponent<Text>().text = "" + money + " Rub"; }
        CNANCE_.GetComponent<Text>().text = "" + chance + " %";
        PERCENT_.GetComponent<Image>().fillAmount = chance / 100;
}
public void RIGHT_()
{
        money = money + 500;
        // The offer is capped at the player's current money.
        if (money > GAME.PLAYER_MONEY)
        {
            money = GAME.PLAYER_MONEY;
        }
        chance = (money * 450 / CARGO_MODE.MONEY);
        if (chance > 100)
        {
            chance = 100;
        }
        if (chance < 0)
        {
            chance = 0;
        }
        if (GAME.LANGUAGE == "RUSSIAN") { MONEY_.GetComponent<Text>().text = "" + money + " руб"; } else { MONEY_.GetComponent<Text>().text = "" + money + " Rub"; }
        CNANCE_.GetComponent<Text>().text = "" + chance + " %";
        PERCENT_.GetComponent<Image>().fillAmount = chance / 100;
}
}
