using UnityEngine;
using UnityEngine.UI;

public class CHECK_BUYUI : MonoBehaviour 
{
	public Button BUY;
	public bool IS_ITEMS;

	/// <summary>
	/// Rechecked every frame, so the button follows money changes. A price equal to the money stays
	/// buyable. IS_ITEMS picks the skin price, otherwise the paint price.
	/// </summary>
	void Update()
	{
		// проверяем можно ли приобрести окрас..
		if (IS_ITEMS == true) 
		{
			// если стоимость покупки скина больше денег то кнопка выключается
			if (SKIN_.COST > GAME.PLAYER_MONEY)
			{
				BUY.interactable = false;
			} // если стоимость покупки скина меньше денег чем есть у игрока то кнопка включается
			else 
			{
				BUY.interactable = true;
			}
		} // а если это покраска авто то проверяем не превысила ли стоимость цену игрока
		else
		{
			// если стоимость покупки скина больше денег то кнопка выключается
			if (CTO_COLORS.COST_ > GAME.PLAYER_MONEY)
			{
				BUY.interactable = false;
			} // если стоимость покупки скина меньше денег чем есть у игрока то кнопка включается
			else 
			{
				BUY.interactable = true;
			}
		}
	}
}
