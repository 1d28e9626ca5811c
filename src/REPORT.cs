/*
 * Builds the company's daily report each time the panel is enabled. It counts hired drivers from
 * saved flags and sums their experience, then rolls a random cargo count and income and splits
 * that income 40/60 between the player and the drivers. It shows the figures in the chosen
 * language. It also credits the player's share, minus the 500 rent, to GAME.PLAYER_MONEY, adds
 * each hired driver's wage to that driver's saved balance, and adds the day to the company totals.
 * All of this runs in OnEnable, so every activation pays out and saves again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using PixelCrushers.DialogueSystem;
using PixelCrushers.DialogueSystem.SequencerCommands;
public class REPORT : MonoBehaviour
{

	public Text HEADER;
	public Text PERSONAL;
	public Text GRUZZ;
	public Text ALL_ITOG;
	public Text DRIVER_ITOG;
	public Text YOU_ITOG;
	
	public Text ARENDA;
	private int ALL_MONEY;

	private int driver_int;
	private int driver_1;
	private int driver_2;
	private int driver_3;
	private int driver_4;
	private int driver_5;

	private int gruzz_all;
	private int money_all;
	private int driver_itog_;
	private int you_itog_;
	
	private int ARENDA_;
	
	private int gruz_all_company;
	private int money_all_company;
	
	private int XP_;


	private void OnEnable()
	{
		ARENDA_ = 500; //АРЕНДА
	
		if(GAME.LANGUAGE == "RUSSIAN")
		{
			HEADER.text  = "ТК \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\"";
		}
		
		else
		{
			HEADER.text  = "TC \"" + PlayerPrefs.GetString("MY_COMPANY_NAME") + "\"";
		}
		
		driver_int = 0;
		XP_ = 0;
		
		driver_1 = PlayerPrefs.GetInt("DRIVER_1");
		driver_2 = PlayerPrefs.GetInt("DRIVER_2");
		driver_3 = PlayerPrefs.GetInt("DRIVER_3");
		driver_4= PlayerPrefs.GetInt("DRIVER_4");
		driver_5 = PlayerPrefs.GetInt("DRIVER_5");
		
		// Sums the five saved flags; with flags of 0 or 1 this is the number of hired drivers,
		// shown as "n / 5", while only a flag of exactly 1 adds that driver's XP below.
		driver_int = driver_1 + driver_2 + driver_3 + driver_4 + driver_5;
		
		if(driver_1  == 1)
		{
			XP_ += PlayerPrefs.GetInt("DRIVER_1_XP");
		}
		
		if(driver_2  == 1)
		{
			XP_ += PlayerPrefs.GetInt("DRIVER_2_XP");
		}
		
		if(driver_3  == 1)
		{
			XP_ += PlayerPrefs.GetInt("DRIVER_3_XP");
		}
		
		if(driver_4  == 1)
		{
			XP_ += PlayerPrefs.GetInt("DRIVER_4_XP");
		}
		
		if(driver_5  == 1)
		{
			XP_ += PlayerPrefs.GetInt("DRIVER_5_XP");
		}
		
		// Integer division halves the driver count, rounding down, and the integer Random.Range
		// gives 1 to 3. Example: 3 drivers with XP 10 gives (3/2)=1, times 2 is 2, plus 10/2 is 7
		// cargos.
		gruzz_all = (driver_int/2) *  UnityEngine.Random.Range(1, 4);
		gruzz_all += XP_/2;
		
		// With a single driver and no XP the count would be 0, so it is raised to 1 and the income
		// below is never zero.
		if(gruzz_all == 0)
		{
		 gruzz_all = 1;
		}
	
		// Each cargo pays a random 2000 to 3999, plus 30 per XP point. Example: 7 cargos at 3000
		// gives 21000, plus 300 for XP 10, so 21300.
		money_all = UnityEngine.Random.Range(2000, 4000) * gruzz_all;
		money_all += XP_ * 30;

		// The player keeps 40 percent, rounded down, and the drivers get the remainder, so the two
		// always add up to money_all. Example: 21300 splits into 8520 and 12780.
		you_itog_ = (money_all * 40)/100;
		driver_itog_ = money_all - you_itog_;
	
		if(GAME.LANGUAGE == "RUSSIAN")
		{
		ALL_ITOG.text = money_all + " Руб";
		PERSONAL.text = driver_int + " / 5";
		GRUZZ.text = gruzz_all + " грузов";
		DRIVER_ITOG.text = driver_itog_ + " Руб";
		YOU_ITOG.text = you_itog_ + " Руб";
		ARENDA.text = ARENDA_ + " Руб";
		}
		
		else
		{
		ALL_ITOG.text = money_all + " Rub";
		PERSONAL.text = driver_int + " / 5";
		GRUZZ.text = gruzz_all + " cargos";
		DRIVER_ITOG.text = driver_itog_ + " Rub";
		YOU_ITOG.text = you_itog_ + " Rub";
		ARENDA.text = ARENDA_ + " Rub";
		}
		
		
		
		// Rent of 500 comes out of the player's share; a share below 500 lowers the balance.
		ALL_MONEY = you_itog_ - 500;
	
		GAME.PLAYER_MONEY += ALL_MONEY; 
	
		// ЗАРПЛАТА НАЙМ
	
		if(driver_1  == 1)
		{
			// Each hired driver gets an equal part of driver_itog_ plus a random offset of -1000
			// to 999. A flag of 1 means driver_int is at least 1 here. Example: 12780 over 3
			// drivers is 4260 before the offset.
			PlayerPrefs.SetInt("DRIVER_1_MONEY", PlayerPrefs.GetInt("DRIVER_1_MONEY") + (driver_itog_/driver_int + UnityEngine.Random.Range(-1000, 1000)));
		}
		
		if(driver_2  == 1)
		{
			PlayerPrefs.SetInt("DRIVER_2_MONEY", PlayerPrefs.GetInt("DRIVER_2_MONEY")+ (driver_itog_/driver_int + UnityEngine.Random.Range(-1000, 1000)));
		}
		
		if(driver_3  == 1)
		{
			PlayerPrefs.SetInt("DRIVER_3_MONEY", PlayerPrefs.GetInt("DRIVER_3_MONEY")+ (driver_itog_/driver_int + UnityEngine.Random.Range(-1000, 1000)));
		}
		
		if(driver_4  == 1)
		{
			PlayerPrefs.SetInt("DRIVER_4_MONEY", PlayerPrefs.GetInt("DRIVER_4_MONEY")+ (driver_itog_/driver_int  + UnityEngine.Random.Range(-1000, 1000)));
		}
		
		if(driver_5  == 1)
		{
			PlayerPrefs.SetInt("DRIVER_5_MONEY", PlayerPrefs.GetInt("DRIVER_5_MONEY")+ (driver_itog_/driver_int + UnityEngine.Random.Range(-1000, 1000)));
		}
	

		// Overwrites the saved value with this day's gross income, while the two company totals
		// below accumulate.
		PlayerPrefs.SetInt("COMPANY_MONEY24", money_all);
	
		gruz_all_company = PlayerPrefs.GetInt("COMPANY_GRUZ_ALL");
		gruz_all_company = gruz_all_company + gruzz_all;
		PlayerPrefs.SetInt("COMPANY_GRUZ_ALL", gruz_all_company);
	
		money_all_company = PlayerPrefs.GetInt("COMPANY_MONEY_ALL");
		money_all_company = money_all_company + money_all;
		PlayerPrefs.SetInt("COMPANY_MONEY_ALL", money_all_company);
	}
	
	private void Update()
	{
		// Ends the report as CLOSE does, hiding it and requesting a save, as soon as the blur flag
		// is on.
		if(GAME.BLUR_UI == true)
		{
			this.gameObject.SetActive(false);
			GAME.SAVE_GAME = true;
		}
	}
	
	public void CLOSE()
	{
		this.gameObject.SetActive(false);
		GAME.SAVE_GAME = true;
	}
}
