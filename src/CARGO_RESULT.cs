/*
 * Builds the end-of-delivery report each time this panel is enabled. OnEnable reads the finished
 * run from the static CARGO_MODE and computes a base payment, a late penalty and up to five
 * bonuses, each in money and xp. It writes every figure to its Text label in Russian or English,
 * then adds the totals to GAME.PLAYER_MONEY and GAME.PLAYER_XP. SET_RATING is called first and
 * turns CARGO_MODE.CARGO_PERCENT into a grade text and a row of visible RATING objects. A perfect
 * delivery can also grant a license. Each private int field holds the amount its paired label
 * shows until the final sums.
 */
using UnityEngine;
using UnityEngine.UI;

public class CARGO_RESULT : MonoBehaviour
{
    public AudioClip RATE_SND;
    
    public Text INFO_REYS;
    public Text RATING_TEXT;
    /// <summary>
    /// SET_RATING addresses indices 1 to 4 directly, so this array needs at least five entries.
    /// Entry 0 is the one left visible for the lowest non-zero grade.
    /// </summary>
    public GameObject[] RATING;

    public Text PROBEG;
    public Text TIME_ON_ROAD;
    public Text FUEL_ON_ROAD;
    public Text CARGO_PERCENT;

    public Text MAIN_PART_MONEY;
    /// <summary>
    /// Each Text label has a private int holding the amount it displays. All the money ints and all
    /// the xp ints are summed at the end of OnEnable.
    /// </summary>
    private int MAIN_PART_MONEY_;
    public Text MAIN_PART_XP;
    private int MAIN_PART_XP_;

    public Text BONUS_SPEED;
    private int BONUS_SPEED_;
    public Text BONUS_SPEED_XP;
    private int BONUS_SPEED_XP_;

    public Text BONUS_SPEED_RUSH;
    private int BONUS_SPEED_RUSH_;
    public Text BONUS_SPEED_RUSH_XP;
    private int BONUS_SPEED_RUSH_XP_;

    public Text BONUS_KM;
    private int BONUS_KM_;
    public Text BONUS_KM_XP;
    private int BONUS_KM_XP_;

   public Text BONUS_DANGER;
    private int BONUS_DANGER_;
    public Text BONUS_DANGER_XP;
    private int BONUS_DANGER_XP_;

    public Text BONUS_XRUPK;
    private int BONUS_XRUPK_;
    public Text BONUS_XRUPK_XP;
    private int BONUS_XRUPK_XP_;

    public Text ALL_MONEY;
    private int ALL_MONEY_;
    public Text ALL_XP;
    private int ALL_XP_;

    public GameObject SHTRAF_TIME_OBJ;
    public Text SHTRAF_TIME;
    /// <summary>
    /// Zero when on time and negative when late, so adding it to ALL_MONEY_ lowers the total.
    /// </summary>
    private int SHTRAF_TIME_;

    /// <summary>
    /// Runs on every activation and credits the player at its end, so enabling the panel twice for
    /// one delivery pays twice.
    /// </summary>
    void OnEnable()
    {
        /// Переменные на начало:
        BONUS_DANGER_ = 0;
        // Every amount starts at zero because the mafia branch below skips the distance, rush,
        // danger and fragility bonuses. Without this reset, their values from the previous showing
        // would be summed again.
        BONUS_DANGER_XP_ = 0;

        BONUS_SPEED_RUSH_ = 0;
        BONUS_SPEED_RUSH_XP_ = 0;

        BONUS_XRUPK_ = 0;
        BONUS_XRUPK_XP_ = 0;

        SHTRAF_TIME_ = 0;
        ALL_MONEY_ = 0;
        ALL_XP_ = 0;

        BONUS_KM_ = 0;
        BONUS_KM_XP_ = 0;

        BONUS_SPEED_ = 0;
        BONUS_SPEED_XP_ = 0;

        MAIN_PART_MONEY_ = 0;
        MAIN_PART_XP_ = 0;
        /// конец
        GAME.BLUR_UI = true;

        SHTRAF_TIME_ = 0;

        // The rating runs before the payment maths. It depends only on CARGO_MODE.CARGO_PERCENT
        // and the license conditions, not on any amount computed here.
        SET_RATING();

        AudioSource.PlayClipAtPoint(RATE_SND, Camera.main.transform.position);

        if (GAME.LANGUAGE == "RUSSIAN")
            INFO_REYS.text = "Груз \"" + CARGO_MODE.GRUZ_NAME + "\" успешно доставлен из " + CARGO_MODE.GRUZ_OTKUDA + " в " + CARGO_MODE.GRUZ_KUDA;
        else
            INFO_REYS.text = "Cargo \"" + CARGO_MODE.GRUZ_NAME + "\" successfully delivered from " + CARGO_MODE.GRUZ_OTKUDA + " in " + CARGO_MODE.GRUZ_KUDA;

        if (GAME.LANGUAGE == "RUSSIAN")
            PROBEG.text = CARGO_MODE.PROBEG + " км";
        else
            PROBEG.text = CARGO_MODE.PROBEG + " km";

        // TIME_ROAD is shown as a whole value followed by ":00", e.g. 7 becomes "7:00".
        TIME_ON_ROAD.text = CARGO_MODE.TIME_ROAD + ":00";

        // Fuel is shown only when ARCADE_MODE is 0; any other mode shows "---".
        if(GAME.ARCADE_MODE == 0)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
                FUEL_ON_ROAD.text = CARGO_MODE.ROAD_FUEL + " л";
            else
                FUEL_ON_ROAD.text = CARGO_MODE.ROAD_FUEL + " L";
        }
        else
        {
            FUEL_ON_ROAD.text = "---";
        }

        CARGO_PERCENT.text = CARGO_MODE.CARGO_PERCENT + " %";
        // This is integer arithmetic that divides before multiplying. MONEY 12345 at 80 % gives
        // 12345/100 = 123, then 123*80 = 9840, and any MONEY below 100 pays 0.
        MAIN_PART_MONEY_ = CARGO_MODE.MONEY / 100 * CARGO_MODE.CARGO_PERCENT;

        // Xp does not depend on the cargo percentage. Mafia cargo gives MONEY/100; other cargo
        // gives MONEY/40 + level + 20, e.g. MONEY 4000 at level 3 gives 100+3+20 = 123.
        if (CARGO_MODE.MAFIA_CARGO_)
            MAIN_PART_XP_ = CARGO_MODE.MONEY / 100;
        else
            MAIN_PART_XP_ = CARGO_MODE.MONEY / 40 + GAME.PLAYER_LEVEL + 20;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            MAIN_PART_MONEY.text = "+ " + MAIN_PART_MONEY_ + " руб";
            MAIN_PART_XP.text = "+ " + MAIN_PART_XP_ + " xp";
        }
        else
        {
            MAIN_PART_MONEY.text = "+ " + MAIN_PART_MONEY_ + " Rub";
            MAIN_PART_XP.text = "+ " + MAIN_PART_XP_ + " xp";
        }

        /// Штраф за время

        if (CARGO_MODE.TIME < 0)
        {
            // A negative CARGO_MODE.TIME counts as lateness. The penalty is TIME×500 for cargo
            // with CARGO_BONUS_SPEED 1 and TIME×100 otherwise, so it stays negative: TIME −3 gives
            // −1500 or −300.
            SHTRAF_TIME_OBJ.SetActive(true);
            if (CARGO_MODE.CARGO_BONUS_SPEED == 1)
                SHTRAF_TIME_ = CARGO_MODE.TIME * 500;
            else
                SHTRAF_TIME_ = CARGO_MODE.TIME * 100;

            if (GAME.LANGUAGE == "RUSSIAN")
                SHTRAF_TIME.text = SHTRAF_TIME_ + " руб";
            else
                SHTRAF_TIME.text = SHTRAF_TIME_ + " Rub";
        }
        else
        {
            // When on time the penalty row is hidden and contributes 0.
            SHTRAF_TIME_ = 0;
            if (GAME.LANGUAGE == "RUSSIAN")
                SHTRAF_TIME.text = SHTRAF_TIME_ + " руб";
            else
                SHTRAF_TIME.text = SHTRAF_TIME_ + " Rub";
            SHTRAF_TIME_OBJ.SetActive(false);
        }

        /// Бонус за скорость расчет 2 часть 

        if (CARGO_MODE.TIME >= CARGO_MODE.MAX_TIME/2 & CARGO_MODE.CARGO_BONUS_SPEED == 0) // если осталось не меньше половины времени
        {
            // Reached only when at least MAX_TIME/2 (integer-halved) remains and CARGO_BONUS_SPEED
            // is 0; the single & evaluates both sides. Division binds first, so this is TIME −
            // (TIME_ROAD / MONEY), and that integer quotient is 0 whenever TIME_ROAD < MONEY.
            // Example: TIME 10, TIME_ROAD 5, MONEY 20000 gives 10×70 = 700 Rub and 700/20 = 35 xp.
            BONUS_SPEED_ = CARGO_MODE.TIME - CARGO_MODE.TIME_ROAD / CARGO_MODE.MONEY;
            BONUS_SPEED_ = BONUS_SPEED_ * 70;
            BONUS_SPEED_XP_ = BONUS_SPEED_ / 20;

            if (GAME.LANGUAGE == "RUSSIAN")
            {
                BONUS_SPEED.text = "+ " + BONUS_SPEED_ + " руб";
                BONUS_SPEED_XP.text = "+ " + BONUS_SPEED_XP_ + " xp";
            }
            else
            {
                BONUS_SPEED.text = "+ " + BONUS_SPEED_ + " Rub";
                BONUS_SPEED_XP.text = "+ " + BONUS_SPEED_XP_ + " xp";
            }
        }
        else
        {
            BONUS_SPEED_ = 0;
            BONUS_SPEED_XP_ = 0;

            BONUS_SPEED.text = "-";
            BONUS_SPEED_XP.text = "-";
        }

        // Mafia cargo skips all four bonuses below, so their amounts keep the zero set at the
        // start.
        if(!CARGO_MODE.MAFIA_CARGO_)
        {
            /// Бонус за расстояние:
            if (CARGO_MODE.CARGO_BONUS_HEIGHT == 1)
            {
                // The distance bonus is 100 per unit of PROBEG, with xp a thirtieth of that:
                // PROBEG 120 gives 12000 Rub and 400 xp.
                BONUS_KM_ = CARGO_MODE.PROBEG * 100;
                BONUS_KM_XP_ = BONUS_KM_ / 30;
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    BONUS_KM.text = "+ " + BONUS_KM_ + " руб";
                    BONUS_KM_XP.text = "+ " + BONUS_KM_XP_ + " xp";
                }
                else
                {
                    BONUS_KM.text = "+ " + BONUS_KM_ + " Rub";
                    BONUS_KM_XP.text = "+ " + BONUS_KM_XP_ + " xp";
                }
            }
            else
            {
                BONUS_KM_ = 0;
                BONUS_KM_XP_ = 0;

                BONUS_KM.text = "-";
                BONUS_KM_XP.text = "-";
            }

            /// Бонус за скорость и время доставки
            if (CARGO_MODE.CARGO_BONUS_SPEED == 1)
            {
                // This rush bonus needs CARGO_BONUS_SPEED 1, while the speed bonus above needs 0,
                // so at most one of them is non-zero. It also requires TIME_ROAD < TIME×2. Like
                // the speed bonus it uses TIME − TIME_ROAD/MONEY, but ×100 and /40: TIME 10 with a
                // zero quotient gives 1000 Rub and 25 xp.
                if (CARGO_MODE.TIME_ROAD < CARGO_MODE.TIME*2)
                {
                    BONUS_SPEED_RUSH_ = CARGO_MODE.TIME - CARGO_MODE.TIME_ROAD / CARGO_MODE.MONEY;
                    BONUS_SPEED_RUSH_ = BONUS_SPEED_RUSH_ * 100;
                    BONUS_SPEED_RUSH_XP_ = BONUS_SPEED_RUSH_ / 40;
                    if (GAME.LANGUAGE == "RUSSIAN")
                    {
                        BONUS_SPEED_RUSH.text = "+ " + BONUS_SPEED_RUSH_ + " руб";
                        BONUS_SPEED_RUSH_XP.text = "+ " + BONUS_SPEED_RUSH_XP_ + " xp";
                    }
                    else
                    {
                        BONUS_SPEED_RUSH.text = "+ " + BONUS_SPEED_RUSH_ + " Rub";
                        BONUS_SPEED_RUSH_XP.text = "+ " + BONUS_SPEED_RUSH_XP_ + " xp";
                    }
                }
                else
                {
                    BONUS_SPEED_RUSH_ = 0;
                    BONUS_SPEED_RUSH_XP_ = 0;

                    BONUS_SPEED_RUSH.text = "-";
                    BONUS_SPEED_RUSH_XP.text = "-";
                }
            }
            else
            {
                BONUS_SPEED_RUSH_ = 0;
                BONUS_SPEED_RUSH_XP_ = 0;

                BONUS_SPEED_RUSH.text = "-";
                BONUS_SPEED_RUSH_XP.text = "-";
            }

            /// Бонус за опасность
            if (CARGO_MODE.CARGO_BONUS_DANGER == 1)
            {
                // The danger bonus pays 250 per unit of PROBEG, with xp /30: PROBEG 120 gives
                // 30000 Rub and 1000 xp.
                BONUS_DANGER_ = CARGO_MODE.PROBEG * 250;
                BONUS_DANGER_XP_ = BONUS_DANGER_ / 30;
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    BONUS_DANGER.text = "+ " + BONUS_DANGER_ + " руб";
                    BONUS_DANGER_XP.text = "+ " + BONUS_DANGER_XP_ + " xp";
                }
                else
                {
                    BONUS_DANGER.text = "+ " + BONUS_DANGER_ + " Rub";
                    BONUS_DANGER_XP.text = "+ " + BONUS_DANGER_XP_ + " xp";
                }
            }
            else
            {
                BONUS_DANGER_ = 0;
                BONUS_DANGER_XP_ = 0;

                BONUS_DANGER.text = "-";
                BONUS_DANGER_XP.text = "-";
            }

            /// Бонус за Хрупкость
            if (CARGO_MODE.CARGO_BONUS_XRUPK == 1)
            {
                // The fragility bonus pays 150 per unit of PROBEG, with xp /30: PROBEG 120 gives
                // 18000 Rub and 600 xp.
                BONUS_XRUPK_ = CARGO_MODE.PROBEG * 150;
                BONUS_XRUPK_XP_ = BONUS_XRUPK_ / 30;
                if (GAME.LANGUAGE == "RUSSIAN")
                {
                    BONUS_XRUPK.text = "+ " + BONUS_XRUPK_ + " руб";
                    BONUS_XRUPK_XP.text = "+ " + BONUS_XRUPK_XP_ + " xp";
                }
                else
                {
                    BONUS_XRUPK.text = "+ " + BONUS_XRUPK_ + " Rub";
                    BONUS_XRUPK_XP.text = "+ " + BONUS_XRUPK_XP_ + " xp";
                }
            }
            else
            {
                BONUS_XRUPK_ = 0;
                BONUS_XRUPK_XP_ = 0;

                BONUS_XRUPK.text = "-";
                BONUS_XRUPK_XP.text = "-";
            }
        }

        // Skipped bonuses add 0 here. SHTRAF_TIME_ is negative when late, so a large penalty can
        // push ALL_MONEY_ below zero.
        ALL_MONEY_ = ALL_MONEY_ + MAIN_PART_MONEY_;
        ALL_MONEY_ = ALL_MONEY_ + BONUS_SPEED_RUSH_;
        ALL_MONEY_ = ALL_MONEY_ + BONUS_SPEED_;
        ALL_MONEY_ = ALL_MONEY_ + BONUS_KM_;
        ALL_MONEY_ = ALL_MONEY_ + BONUS_DANGER_;
        ALL_MONEY_ = ALL_MONEY_ + BONUS_XRUPK_;
        ALL_MONEY_ = ALL_MONEY_ + SHTRAF_TIME_;

        ALL_XP_ = ALL_XP_ + MAIN_PART_XP_;
        ALL_XP_ = ALL_XP_ + BONUS_SPEED_RUSH_XP_;
        ALL_XP_ = ALL_XP_ + BONUS_SPEED_XP_;
        ALL_XP_ = ALL_XP_ + BONUS_KM_XP_;
        ALL_XP_ = ALL_XP_ + BONUS_DANGER_XP_;
        ALL_XP_ = ALL_XP_ + BONUS_XRUPK_XP_;

        if (GAME.LANGUAGE == "RUSSIAN")
        {
            ALL_MONEY.text = ALL_MONEY_ + " руб";
            ALL_XP.text = ALL_XP_ + " xp";
        }
        else
        {
            ALL_MONEY.text = ALL_MONEY_ + " Rub";
            ALL_XP.text = ALL_XP_ + " xp";
        }

        GAME.PLAYER_MONEY = GAME.PLAYER_MONEY + ALL_MONEY_;

        // Xp is credited in thousandths as a float: 1235 xp adds 1.235.
        GAME.PLAYER_XP = GAME.PLAYER_XP + ALL_XP_/1000f;

        BONUS_XRUPK_XP_ = 0;
        BONUS_DANGER_XP_ = 0;
        BONUS_KM_XP_ = 0;
        BONUS_SPEED_RUSH_XP_ = 0;

    }

    /// <summary>
    /// First shows every RATING entry, then hides entries from the top according to CARGO_PERCENT.
    /// With five entries: below 20 none stay shown, below 40 one, below 60 two, below 80 three,
    /// below 100 four, and exactly 100 all five. Bands are tested from the lowest and each returns
    /// early. Above 100 no band matches, so every entry stays shown and RATING_TEXT is not changed.
    /// </summary>
    public void SET_RATING()
    {
        for(int i=0;i<RATING.Length;i++)
        {
            RATING[i].SetActive(true);
        }

        if(CARGO_MODE.CARGO_PERCENT < 20)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
                RATING_TEXT.text = "УЖАСНО";
            else
                RATING_TEXT.text = "HORRIBLE";

            for (int i = 0; i < RATING.Length; i++)
            {
                RATING[i].SetActive(false);
            }
            return;
        }
        if(CARGO_MODE.CARGO_PERCENT < 40)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
                RATING_TEXT.text = "ПЛОХО";
            else
                RATING_TEXT.text = "BADLY";

            RATING[4].SetActive(false);
            RATING[3].SetActive(false);
            RATING[2].SetActive(false);
            RATING[1].SetActive(false);
            return;
        }
        if(CARGO_MODE.CARGO_PERCENT < 60)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
                RATING_TEXT.text = "УДОВЛЕТВОРИТЕЛЬНО";
            else
                RATING_TEXT.text = "SATISFACTORILY";

            RATING[4].SetActive(false);
            RATING[3].SetActive(false);
            RATING[2].SetActive(false);
            return;
        }
        if(CARGO_MODE.CARGO_PERCENT < 80)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
                RATING_TEXT.text = "НОРМАЛЬНО";
            else
                RATING_TEXT.text = "NORMAL";

            RATING[4].SetActive(false);
            RATING[3].SetActive(false);
            return;
        }
        if(CARGO_MODE.CARGO_PERCENT < 100)
        {
            if (GAME.LANGUAGE == "RUSSIAN")
                RATING_TEXT.text = "ОТЛИЧНО";
            else
                RATING_TEXT.text = "NICE";

            RATING[4].SetActive(false);
            return;
        }
        // Only a perfect delivery can set BASE_SERVICE.NEW_LICENSE. That also requires
        // PLAYER_LICENSE below 5 and MY_COMPANY equal to 1; nothing in this class clears the flag.
        if(CARGO_MODE.CARGO_PERCENT == 100)
        {
            ///-------------- лицензия за упешную разгрузку ---------------
            if(GAME.PLAYER_LICENSE<5)
            {
                if (GAME.MY_COMPANY == 1)
                {
                    int rnd;

                    // Random.Range with ints excludes the upper bound, so rnd is 0 or 1, a 50 %
                    // chance.
                    rnd = Random.Range(0, 2);

                    if (rnd == 1)
                        BASE_SERVICE.NEW_LICENSE = true;
                }
            }
            ///-------------- лицензия за упешную разгрузку ---------------

            for (int i = 0; i < RATING.Length; i++)
            {
                RATING[i].SetActive(true);
            }

            if (GAME.LANGUAGE == "RUSSIAN")
                RATING_TEXT.text = "ПРЕВОСХОДНО";
            else
                RATING_TEXT.text = "EXCELLENT";

            return;
        }
    }
}
