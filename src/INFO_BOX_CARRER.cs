/*
 * Fills a career summary panel from saved progress whenever the panel becomes active, writing each
 * value into a UI Text label in Russian or English depending on the saved language. Totals such as
 * drivers and books are summed from separate per-item keys, while reputation and driver status
 * turn a stored integer into a fixed label. Along the way it copies the saved language, respect
 * and driver status into the shared GAME statics, so code that reads them afterwards sees the
 * saved values. Two reputation values also report achievements through Unity's Social API when the
 * local user is signed in.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Career summary panel. Every value is read from PlayerPrefs each time the panel is enabled, so it
/// shows saved progress. For example, it reads "PLAYER_MONEY" rather than GAME.PLAYER_MONEY.
/// </summary>
public class INFO_BOX_CARRER : MonoBehaviour
{

    /// <summary>
    /// All of these labels are written on every enable except MODE, REPUTATION and STAJ, which
    /// change only for values the checks below recognise.
    /// </summary>
    public Text MODE, MONEY, LEVEL, REPUTATION, STAJ, ALL_KM, ORDERS, DTP, LICENSE, DRIVERS, BOOKS;
    /// <summary>
    /// These hold the raw saved values of DRIVER_1 to DRIVER_5 and their sum. They are recomputed
    /// on each enable, so nothing carries over between openings.
    /// </summary>
    int driver_int, driver_1, driver_2, driver_3, driver_4, driver_5;

    float RESPECT, RESPECT2;

    /// <summary>
    /// Running count of books marked as owned. It is reset to 0 before the loop so that reopening
    /// the panel does not add to the previous total.
    /// </summary>
    int book;

    /// <summary>
    /// OnEnable runs every time the panel object is activated, so each opening refreshes the panel
    /// from storage. A value changed in memory but not yet written to PlayerPrefs will not show
    /// here.
    /// </summary>
    private void OnEnable()
    {
        // The language is reloaded here because every label below branches on it.
        GAME.LANGUAGE = PlayerPrefs.GetString("LANGUAGE");

        // Mode 1 shows arcade and mode 0 shows simulator. Any other value leaves MODE.text as it
        // was.
        if (PlayerPrefs.GetInt("CARRER_MODE") == 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                MODE.text = "АРКАДА";
            }
            else
            {
                MODE.text = "ARCADE";
            }
        }
        // The mode checks are two separate ifs rather than if-else, but only one of them can match
        // a given stored value.
        if (PlayerPrefs.GetInt("CARRER_MODE") == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                MODE.text = "СИМУЛЯТОР";
            }
            else
            {
                MODE.text = "SIMULATOR";
            }
        }

        // A missing key reads as 0 with PlayerPrefs.GetInt, so a fresh save shows "0 Rub" or "0
        // Руб".
        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MONEY.text = PlayerPrefs.GetInt("PLAYER_MONEY") + " Руб";
        }
        else
        {
            MONEY.text = PlayerPrefs.GetInt("PLAYER_MONEY") + " Rub";
        }


        if (GAME.LANGUAGE == "RUSSIAN")
        {
            LEVEL.text = PlayerPrefs.GetInt("PLAYER_LEVEL") + " ур.";
        }
        else
        {
            LEVEL.text = PlayerPrefs.GetInt("PLAYER_LEVEL") + " Lv";
        }

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            ALL_KM.text = PlayerPrefs.GetInt("PLAYER_KILOMETER_ALL") + " Км";
        }
        else
        {
            ALL_KM.text = PlayerPrefs.GetInt("PLAYER_KILOMETER_ALL") + " Km";
        }

        // Appending an empty string turns the int into text. For example, DTP_ALL 3 shows "3".
        DTP.text = PlayerPrefs.GetInt("DTP_ALL") + "";
        ORDERS.text = PlayerPrefs.GetInt("ORDERS") + "";
        // The stored licence count is shown unchanged against a fixed 5, with no clamping.
        LICENSE.text = PlayerPrefs.GetInt("LICENSE") + " / 5";

        driver_int = 0;
        driver_1 = PlayerPrefs.GetInt("DRIVER_1");
        driver_2 = PlayerPrefs.GetInt("DRIVER_2");
        driver_3 = PlayerPrefs.GetInt("DRIVER_3");
        driver_4 = PlayerPrefs.GetInt("DRIVER_4");
        driver_5 = PlayerPrefs.GetInt("DRIVER_5");

        // Each driver key is expected to be 0 or 1. For example, 1+0+1+1+0 displays "3 / 5".
        driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;

        DRIVERS.text = driver_int + " / 5";

        book = 0;
        // Book keys run from BOOK_0 to BOOK_16. Only a stored value of exactly 1 counts, and a
        // missing key defaults to 0.
        for (int i = 0; i < 17; i++)
        {
            int BOOK = PlayerPrefs.GetInt("BOOK_" + i, 0);
            if (BOOK == 1)
            {
                book = book + 1;
            }
        }

        // For example, if only BOOK_0, BOOK_3 and BOOK_16 equal 1, the label reads "3 / 17".
        BOOKS.text = book + " / 17";

        // This overwrites the shared GAME.RESPECT with the saved value, so an in-memory respect
        // that was never saved is replaced from this point on.
        GAME.RESPECT = PlayerPrefs.GetInt("RESPECT");

        // This only writes the loaded respect to the Unity console and does not change the panel.
        Debug.Log(GAME.RESPECT);

        // The achievement is reported only while signed in. It is reported again every time the
        // panel opens, and the callback ignores the result.
        if (GAME.RESPECT == 0)
        {
            if (Social.localUser.authenticated)
            {
                // A progress value of 100 reports the achievement as fully complete.
                Social.ReportProgress(GPGSIds.achievement_zakonoposlushnii, 100, (bool success) => {
                });
            }
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ЗАКОНОПОСЛУШНЫЙ";
            }
            else
            {
                REPUTATION.text = "LEGISLATIVE";
            }
        }

        // The thresholds rise, so the last matching test sets the label. For example, RESPECT 7
        // passes the tests from 1 to 7 and ends as SUSPECT.
        if (GAME.RESPECT >= 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                // RESPECT 1 ends here as RELIABLE, because every later test needs 2 or more. For
                // RESPECT 0, none of the >= tests pass, so LEGISLATIVE stays.
                REPUTATION.text = "НАДЕЖНЫЙ";
            }
            else
            {
                REPUTATION.text = "RELIABLE";
            }
        }

        if (GAME.RESPECT >= 2)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ДРУЖЕЛЮБНЫЙ";
            }
            else
            {
                REPUTATION.text = "FRIENDLY";
            }
        }

        if (GAME.RESPECT >= 3)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ПОЛОЖИТЕЛЬНЫЙ";
            }
            else
            {
                REPUTATION.text = "POSITIVE";
            }
        }

        if (GAME.RESPECT >= 4)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "МИРНЫЙ";
            }
            else
            {
                REPUTATION.text = "PEACEFUL";
            }
        }

        if (GAME.RESPECT >= 5)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "НЕЙТРАЛЬНЫЙ";
            }
            else
            {
                REPUTATION.text = "NEUTRAL";
            }
        }

        if (GAME.RESPECT >= 6)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ПОДОЗРИТЕЛЬНЫЙ";
            }
            else
            {
                REPUTATION.text = "SUSPICIOUS";
            }
        }

        if (GAME.RESPECT >= 7)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ПОДОЗРЕВАЕМЫЙ";
            }
            else
            {
                REPUTATION.text = "SUSPECT";
            }
        }

        // For example, RESPECT 8 passes the tests from 1 to 8 and ends as DANGEROUS.
        if (GAME.RESPECT >= 8)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "ОПАСНЫЙ";
            }
            else
            {
                REPUTATION.text = "DANGEROUS";
            }
        }

        if (GAME.RESPECT >= 9)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "РИСКОВАННЫЙ";
            }
            else
            {
                REPUTATION.text = "RISKY";
            }
        }

        // Only exactly 10 replaces RISKY with BANDIT and reports the achievement. Values above 10
        // stay RISKY. Negative values leave REPUTATION.text unchanged.
        if (GAME.RESPECT == 10)
        {
            // By this point, RESPECT 10 has already passed every >= test, so this block overwrites
            // RISKY before the frame is drawn.
            if (Social.localUser.authenticated)
            {
                Social.ReportProgress(GPGSIds.achievement_bandit, 100, (bool success) => {
                });
            }

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                REPUTATION.text = "БАНДИТ";
            }
            else
            {
                REPUTATION.text = "BANDIT";
            }
        }

        // Status runs from 0 to 11. Any value outside that range leaves STAJ.text as it was.
        GAME.PLAYER_DRIVER_STATUS = PlayerPrefs.GetInt("PLAYER_DRIVER_STATUS");

        // Unlike reputation, status uses equality tests, so at most one label applies. For
        // example, status 4 gives "Skilled".
        if (GAME.PLAYER_DRIVER_STATUS == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Чайник";
            }
            else
            {
                STAJ.text = "Rookie";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 1)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Новичок";
            }
            else
            {
                STAJ.text = "Newbie";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 2)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Энтузиаст";
            }
            else
            {
                STAJ.text = "Enthusiast";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 3)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Бывалый";
            }
            else
            {
                STAJ.text = "Experienced";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 4)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Опытный";
            }
            else
            {
                STAJ.text = "Skilled";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 5)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Инструктор";
            }
            else
            {
                STAJ.text = "Instructor";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 6)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Мастер";
            }
            else
            {
                STAJ.text = "Master";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 7)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Дальнобойщик";
            }
            else
            {
                STAJ.text = "Trucker";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 8)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Проффесионал";
            }
            else
            {
                STAJ.text = "Professional";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 9)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Элита";
            }
            else
            {
                STAJ.text = "Elite";
            }
        }

        if (GAME.PLAYER_DRIVER_STATUS == 10)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Король дорог";
            }
            else
            {
                STAJ.text = "King of the roads";
            }
        }

        // 11 is the highest status with a label, "Legend".
        if (GAME.PLAYER_DRIVER_STATUS == 11)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
            {
                STAJ.text = "Легенда";
            }
            else
            {
                // Nothing in OnEnable writes PlayerPrefs. Its only side effects beyond the labels
                // are the GAME statics it reloads, the log line and the achievement reports.
                STAJ.text = "Legend";
            }
        }

    }

}
