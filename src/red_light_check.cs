/*
 * Penalizes a Player2-tagged car that enters this trigger above speed 10. A carried passenger
 * loses 0.05 to 0.1 status, and between game hours 0 and 6 a fine of 200 to 499 may apply.
 */
using UnityEngine;

public class red_light_check : MonoBehaviour {

	void OnTriggerEnter(Collider car2){
		bool show_ui_sht=true;
		if (car2.gameObject.tag=="Player2"&&RCC_CarControllerV3.CAR_SPEED>10) {
				if (PASSENGER_SERVICE.PASSENGER_PICKUP) {
					PASSENGER_SERVICE.PASSENGER_STATUS-=Random.Range(0.05f,0.1f);
					PASSENGER_SERVICE.PASSENGER_DAMAGED=true;
				}
			if (TOD_Time.GAME_HOUR>=0&TOD_Time.GAME_HOUR<6) {
					if (DPS_PATRUL.IN_VIEW_ZONE==show_ui_sht&!DPS_PATRUL.SHOW_SHTRAF_UI) {
					SHTRAF.RED_LIGHT_+=Random.Range(200,500);
					DPS_PATRUL.SHOW_SHTRAF_UI=true;
					}

					if (DPS_PATRUL.CHASE) {
						DPS_FALIED.RED_LIGHT_+=Random.Range(200,500);
					}
			}
		}
	}
}
