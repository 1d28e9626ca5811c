/*
 * Shows a fine panel in one of two modes, chosen by is_dps_shtraf. In radar mode each enable shows
 * the car speed against GAME.RADAR_SPEED and takes a flat 600. In patrol mode it reads the four
 * public static amounts, shows the reason with its cost and deducts it. CLOSE zeroes the static
 * amounts and hides the panel. When GAME.BLUR_UI is on, Update zeroes them too, hides the panel
 * and requests a save.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class SHTRAF : MonoBehaviour
{
	public Text YOU_SPEED;
	public Text DANGER_SPEED;
	public Text SHTRAF_NAME;
	public Text SHTRAF_TEXT;
	public Text SHTRAF_COST;
	public Text SHTRAF_COST2;

	/// <summary>
	/// Amounts of the pending fines; 0 means no fine of that kind, and only positive values are
	/// charged.
	/// </summary>
	public static int ANIMAL_;
	public static int OBJ_STRAF_;
	public static int RED_LIGHT_;
	public static int DTP_;

	public  bool is_dps_shtraf;

	private void OnEnable()
	{
		
		if(is_dps_shtraf == false)
		{
		
			if(GAME.LANGUAGE == "RUSSIAN")
			{
			YOU_SPEED.text = RCC_CarControllerV3.CAR_SPEED + " Км/ч";
			DANGER_SPEED.text = GAME.RADAR_SPEED + " Км/ч";
			}
			
			else
			{
			YOU_SPEED.text = RCC_CarControllerV3.CAR_SPEED + " Km/h";
			DANGER_SPEED.text = GAME.RADAR_SPEED + " Km/h";
			}
			
			GAME.PLAYER_MONEY -= 600;
		}
		
		
		if(is_dps_shtraf == true)
		{
		
		
			if(GAME.LANGUAGE == "RUSSIAN")
			{
				// Each positive amount is deducted, so several set at once are all charged, while
				// the labels keep only the last one checked: property, animal, red light, then
				// crash. Example: property 1000 and crash 3000 deduct 4000, and the labels show
				// the crash at 3000.
				if(OBJ_STRAF_ > 0)
				{
				SHTRAF_NAME.text = "Ущерб имущества";
				SHTRAF_TEXT.text = SHTRAF_NAME.text;
				SHTRAF_COST2.text = "- " + OBJ_STRAF_ + " Руб";
				SHTRAF_COST.text = OBJ_STRAF_ + " Руб";
				GAME.PLAYER_MONEY -= OBJ_STRAF_;
				}
				
				if(ANIMAL_ > 0)
				{
				SHTRAF_NAME.text = "Impact on the animal";
				SHTRAF_TEXT.text = SHTRAF_NAME.text;
				SHTRAF_COST2.text = "- " + ANIMAL_ + " Руб";
				SHTRAF_COST.text = ANIMAL_ + " Руб";
				GAME.PLAYER_MONEY -= ANIMAL_;
				}
				
				if(RED_LIGHT_ > 0)
				{
				SHTRAF_NAME.text = "Проезд на красный";
				SHTRAF_TEXT.text = SHTRAF_NAME.text;
				SHTRAF_COST2.text = "- " + RED_LIGHT_ + " Руб";
				SHTRAF_COST.text = RED_LIGHT_ + " Руб";
				GAME.PLAYER_MONEY -= RED_LIGHT_;
				}
				
				if(DTP_ > 0)
				{
				SHTRAF_NAME.text = "ДТП";
				SHTRAF_TEXT.text = SHTRAF_NAME.text;
				SHTRAF_COST2.text = "- " + DTP_ + " Руб";
				SHTRAF_COST.text = DTP_ + " Руб";
				GAME.PLAYER_MONEY -= DTP_;
				}
			}
			
			else
			{
				// The non-Russian branch charges the same way, with English labels.
				if(OBJ_STRAF_ > 0)
				{
				SHTRAF_NAME.text = "Damage of property";
				SHTRAF_TEXT.text = SHTRAF_NAME.text;
				SHTRAF_COST2.text = "- " + OBJ_STRAF_ + " Rub";
				SHTRAF_COST.text = OBJ_STRAF_ + " Rub";
				GAME.PLAYER_MONEY -= OBJ_STRAF_;
				}
				
				if(ANIMAL_ > 0)
				{
				SHTRAF_NAME.text = "Animal hit";
				SHTRAF_TEXT.text = SHTRAF_NAME.text;
				SHTRAF_COST2.text = "- " + ANIMAL_ + " Rub";
				SHTRAF_COST.text = ANIMAL_ + " Rub";
				GAME.PLAYER_MONEY -= ANIMAL_;
				}
				
				if(RED_LIGHT_ > 0)
				{
				SHTRAF_NAME.text = "Drive by red";
				SHTRAF_TEXT.text = SHTRAF_NAME.text;
				SHTRAF_COST2.text = "- " + RED_LIGHT_+ " Rub";
				SHTRAF_COST.text = RED_LIGHT_ + " Rub";
				GAME.PLAYER_MONEY -= RED_LIGHT_;
				}
				
				if(DTP_ > 0)
				{
				SHTRAF_NAME.text = "Car crash";
				SHTRAF_TEXT.text = SHTRAF_NAME.text;
				SHTRAF_COST2.text = "- " + DTP_ + " Rub";
				SHTRAF_COST.text = DTP_ + " Rub";
				GAME.PLAYER_MONEY -= DTP_;
				}
			}
			
		}
	}
	
	private void Update()
	{
		// Unlike CLOSE, this path zeroes RADAR_SPEED in both modes and also sets SAVE_GAME.
		if(GAME.BLUR_UI == true)
		{
			ANIMAL_ = 0;
			OBJ_STRAF_ = 0;
			RED_LIGHT_ = 0;
			DTP_ = 0;
			GAME.RADAR_SPEED = 0;
			
			this.gameObject.SetActive(false);
			GAME.SAVE_GAME = true;
		}
	}
	
	public void CLOSE()
	{
		// RADAR_SPEED is zeroed only in radar mode; the four static amounts are zeroed in both
		// modes.
		if(is_dps_shtraf == false)
		{
			GAME.RADAR_SPEED = 0;
		}
		
			ANIMAL_ = 0;
			OBJ_STRAF_ = 0;
			RED_LIGHT_ = 0;
			DTP_ = 0;
		
		this.gameObject.SetActive(false);
	}
	
}
