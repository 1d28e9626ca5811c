/*
 * Fills the end-of-ride panel each time it is enabled. It turns PASSENGER_SERVICE.PASSENGER_STATUS
 * into a whole comfort percentage and shows the fare MONEY and that percentage. It then adds MONEY
 * to GAME.PLAYER_MONEY, zeroes the status and picks a remark by comfort band in Russian or
 * English, following GAME.LANGUAGE. Zeroing the status is what makes PASSENGER_FINISH.Update
 * destroy its BASE.
 */
using UnityEngine;
using UnityEngine.UI;

public class PASSENGER_COMPLETE : MonoBehaviour
{
    /// <summary>
    /// MONEY is static, so it is set elsewhere before the panel is enabled. It is read here but not
    /// cleared.
    /// </summary>
    public static int MONEY;
    public Text TEXT_ITOG;
    public Text MONEY_;
    public Text COMFORT_;

    private int comfort;
    
    void OnEnable()
    {
        // The status is scaled to hundredths of a percent, rounded, then cut by integer division.
        // For example, 0.8765 gives 8765, and 8765 / 100 = 87. A value of 100 needs a status of at
        // least 0.99995.
        comfort = (int)Mathf.Round(PASSENGER_SERVICE.PASSENGER_STATUS * 10000)/100;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MONEY_.text = MONEY  + " Руб";
        }
        else
        {
            MONEY_.text = MONEY + " Rub";
        }

        // This is recomputed from the status rather than taken from comfort, so it must run before
        // the status is zeroed below.
        COMFORT_.text = (int)Mathf.Round(PASSENGER_SERVICE.PASSENGER_STATUS * 10000) / 100 + " %";

        // The fare is added on every enable of this panel.
        GAME.PLAYER_MONEY = GAME.PLAYER_MONEY + MONEY;

        PASSENGER_SERVICE.PASSENGER_STATUS = 0;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            // Bands are tested from the top: exactly 100, then above 89, 79 and so on down to 9.
            // For example, 87 falls in the above-79 band. Anything under 10, negatives included,
            // gets the last remark, and a value over 100 gets the above-89 one.
            if (comfort == 100)
            {
                TEXT_ITOG.text = "Это было великолепно! Вы лучший водитель, что мне повстречался! Удачи! ";
            }
            else if (comfort > 89)
            {
                TEXT_ITOG.text = "Спасибо! Вы прекрасный водитель, мне очень понравилась поездка! Удачи!";
            }
            else if (comfort > 79)
            {
                TEXT_ITOG.text = "Хорошо, было комфортно, вот ваши  деньги как и обещал!";
            }
            else if (comfort > 69)
            {
                TEXT_ITOG.text = "Спасибо, что помогли добраться, было весело! Удачи вам! ";
            }
            else if (comfort > 59)
            {
                TEXT_ITOG.text = "Круто, почти без проблем доехали! Спасибо!";
            }
            else if (comfort > 49)
            {
                TEXT_ITOG.text = "Хорошо, были неприятные моменты, но в целом хорошее вождение!";
            }
            else if (comfort > 39)
            {
                TEXT_ITOG.text = "Неплохо, но я надеялся будет более спокойная дорога! Пока!";
            }
            else if (comfort > 29)
            {
                TEXT_ITOG.text = "Ужасное вождение, но договор есть договор! Вот ваши деньги!";
            }
            else if (comfort > 19)
            {
                TEXT_ITOG.text = "Вы первый раз за рулем? В следующий раз пойду пешком! ";
            }
            else if (comfort > 9)
            {
                TEXT_ITOG.text = "Ужасно! Моя голова просто раскалывается.... ";
            }
            else if (comfort < 10)
            {
                TEXT_ITOG.text = "У меня просто нет слов, бросайте водить, это не ваше!";
            }
        }
        else
        {
            if (comfort == 100)
            {
                TEXT_ITOG.text = "That was awesome! You are the best driver that I met! Good luck!";
            }
            else if (comfort > 89)
            {
                TEXT_ITOG.text = "Thank you! You are a wonderful driver, I really liked the trip! Good luck!";
            }
            else if (comfort > 79)
            {
                TEXT_ITOG.text = "Well, it was comfortable, that's how you promised your money!";
            }
            else if (comfort > 69)
            {
                TEXT_ITOG.text = "Thank you for helping us, it was fun! Good luck to you! ";
            }
            else if (comfort > 59)
            {
                TEXT_ITOG.text = "Cool, almost no problem arrived! Thank you!";
            }
            else if (comfort > 49)
            {
                TEXT_ITOG.text = "Well, there were unpleasant moments, but overall good driving!";
            }
            else if (comfort > 39)
            {
                TEXT_ITOG.text = "Not bad, but I was hoping there would be a quieter road! Till!";
            }
            else if (comfort > 29)
            {
                TEXT_ITOG.text = "Terrible driving, but a contract is an agreement! Here's your money!";
            }
            else if (comfort > 19)
            {
                TEXT_ITOG.text = "Is this your first time driving? Next time I'll walk!";
            }
            else if (comfort > 9)
            {
                TEXT_ITOG.text = "It's terrible! My head just splits ....";
            }
            else if (comfort < 10)
            {
                TEXT_ITOG.text = "I just do not have words, give up driving, it's not yours!";
            }
        }
    }
  
}
