/*
 * On each enable, reports an achievement and shows the cargo value, the current money and the
 * penalty. It then takes 50% of the cargo value, or 25% when PLAYER_XP_ELOQ is 3 or more. Finally
 * it clears KUZOV_SELECT and sets CARGO_MANAGER.GENERATE to 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class CARGO_FALIED : MonoBehaviour
{
    public Text GRUZ_COST;
    public Text MY_MONEY;
    public Text ITOG;
    public Text info;
void OnEnable()
{
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CARGO_LOST", 100, (bool success) =>
            {
            });
        }
        GRUZ_COST.text = CARGO_MODE.MONEY + " Руб";
        // Money is shown as it was before the penalty below is taken.
        MY_MONEY.text = GAME.PLAYER_MONEY + " Руб";
        ITOG.text = "-" + CARGO_MODE.MONEY / 2 + " Руб";
        // For cargo worth 10000 the penalty is 5000, or 2500 when PLAYER_XP_ELOQ is 3 or more.
        // MAFIA_CARGO_ changes only the message text, not the amount.
        if (GAME.PLAYER_XP_ELOQ < 3)
        {
            if (CARGO_MODE.MAFIA_CARGO_ == false)
            {
                info.text = "В связи с этим событием, вам необходимо выплатить неустойку в размере 50% от стоимости груза";
            }
            else
            {
                info.text = "Ты потерял очень важный и дорогой нам груз, мы доставим его сами, но 50% от стоимости груза с тебя!";
            }
            GAME.PLAYER_MONEY -= CARGO_MODE.MONEY / 2;
        }
        else
        {
            GAME.PLAYER_MONEY -= CARGO_MODE.MONEY / 4;
            ITOG.text = "-" + CARGO_MODE.MONEY / 4 + " Руб";
            if (CARGO_MODE.MAFIA_CARGO_ == false)
            {
                info.text = "В связи с этим событием, вам необходимо выплатить неустойку в размере 25% от стоимости груза";
            }
            else
            {
                info.text = "Ты потерял очень важный и дорогой нам груз, мы доставим его сами, но 25% от стоимости груза с тебя!";
            }
        }
        
        GAME.KUZOV_SELECT = 0;
        CARGO_MANAGER.GENERATE = 1;
    }
}
