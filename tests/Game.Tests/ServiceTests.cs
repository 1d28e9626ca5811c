/*
 * Drives each roadside service of the career scene through its UI and checks the money, stock,
 * saved prefs and screens that result. Every test starts a Play on the career scene, seeded with
 * tab-separated "type, key, value" pref rows, and steers it with text commands ("drive", "frames",
 * "stay", "tap", "show"). Text is read back by parsing the quoted part of a "show" result. Many
 * tests also read or set static fields on GAME and other classes directly, so that state carries
 * across scene steps within a test. Random outcomes are reached by bounded retry loops.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ServiceTests
	{
		/// <summary>
		/// Builds a Play on the "CARRER" scene; each pref string is a tab-separated type, key and
		/// value row, as in "int\tPLAYER_MONEY\t10000".
		/// </summary>
		static Play Career(params string[] prefs) => new Play("CARRER", prefs);

		/// <summary>Stops in the zone and taps its prompt.</summary>
		static void Stop(Play play, string zone, string service)
		{
			// The speed is set to zero and one frame runs before the zone stay, so the truck is
			// standing still when the zone is entered; the test then expects the stop-engine
			// prompt to be showing.
			play.Run("drive 0", "frames 1", "stay Colliders " + zone);
			Assert.True(play.Active("UI_STOP_ENGINE"));
			play.Run("tap " + service + ".STOP_ENGINE");
		}

		[Fact]
		public void FuelFillsLitreByLitreUntilFullAndNotPastTheMoney()
		{
			var play = Career("int\tBENZIN_CURRENT\t170", "int\tPLAYER_MONEY\t10000");
			Stop(play, "BENZIN", "BENZIN_SERVICE");
			while (play.Active("ZAPRAVKA_REMONT_UI")) play.Run("tap BENZIN_SERVICE.OTMENA", "frames 3200", "tap BENZIN_SERVICE.STOP_ENGINE");
			Assert.True(play.Active("ZAPRKAVKA_UI"));
			Assert.False(play.Find("ZIL130_MAIN").GetComponent<RCC_CarControllerV3>().engineRunning);
			// Takes the text between the first pair of quotes and keeps its first space-separated
			// token, so a shown "\"25 Rub\"" gives 25.
			int price = int.Parse(play.Run("show LITR_COST").Split('"')[1].Split(' ')[0]);
			play.Run("tap BENZIN_SERVICE.ZAPRAVKA", "frames 100");
			// Starting from 170, the fill stops at 175, which is 5 litres, so the money check
			// below expects exactly 5 times the litre price to be taken.
			Assert.Equal(175, GAME.BENZIN_CURRENT);
			Assert.Equal(10000 - 5 * price, GAME.PLAYER_MONEY);
			Assert.Contains("175 / 175 L", play.Run("show BENZ_CUR_ALL"));
			Assert.Contains("fill=1", play.Run("show BENZ_POLOSA"));
			Assert.Contains("Complete", play.Run("show OTMENA_TEXT"));
			// A second fill on a full tank must change nothing.
			play.Run("tap BENZIN_SERVICE.ZAPRAVKA", "frames 20");
			Assert.Equal(175, GAME.BENZIN_CURRENT);
			GAME.BENZIN_CURRENT = 100;
			GAME.PLAYER_MONEY = price * 2;
			// With 100 in the tank and money for exactly 2 litres, the fill stops at 102 and
			// leaves 0 money, so the money, not the tank size, ends the fill.
			play.Run("tap BENZIN_SERVICE.ZAPRAVKA", "frames 100");
			Assert.Equal(102, GAME.BENZIN_CURRENT);
			Assert.Equal(0, GAME.PLAYER_MONEY);
			play.Run("tap BENZIN_SERVICE.OTMENA");
			Assert.True(play.Active("ENGINE_RUN"));
			Assert.False(play.Active("ZAPRKAVKA_UI"));
			// Leaving the service sets the save flag.
			Assert.True(GAME.SAVE_GAME);
		}

		[Fact]
		public void FuelStationIsSometimesClosedForRepair()
		{
			var play = Career("int\tPLAYER_MONEY\t10000");
			Stop(play, "BENZIN", "BENZIN_SERVICE");
			// Retries at most 300 times to hit the random closed state. No frames pass between
			// tries, unlike the loop in the fuel fill test.
			for (int i = 0; i < 300 && !play.Active("ZAPRAVKA_REMONT_UI"); i++) play.Run("tap BENZIN_SERVICE.OTMENA", "tap BENZIN_SERVICE.STOP_ENGINE");
			Assert.True(play.Active("ZAPRAVKA_REMONT_UI"));
			Assert.False(play.Active("ZAPRKAVKA_UI"));
			// A cancel and a new stop right away must still find the station closed.
			play.Run("tap BENZIN_SERVICE.OTMENA", "tap BENZIN_SERVICE.STOP_ENGINE");
			Assert.True(play.Active("ZAPRAVKA_REMONT_UI"));
		}

		[Fact]
		public void FastTruckBlowsTheGasStationClosesTheStationsAndIsFined()
		{
			var play = Career("int\tPLAYER_MONEY\t10000");
			// These statics are set before driving because they decide whether a fine is recorded
			// and shown. IN_VIEW_ZONE is reset at the end because static state outlives this test.
			DPS_PATRUL.IN_VIEW_ZONE = true;
			DPS_PATRUL.SHOW_SHTRAF_UI = false;
			SHTRAF.OBJ_STRAF_ = 0;
			// At speed 30 the hit does nothing; at 60, ten frames after the hit, BLOW_ is near 10
			// and the station object is gone.
			play.Run("drive 30", "frames 1", "enter Colliders GAS_STATION");
			Assert.Equal(0f, BENZIN_SERVICE.BLOW_);
			play.Run("drive 60", "frames 1", "enter Colliders GAS_STATION", "frames 10");
			Assert.Equal(10f, BENZIN_SERVICE.BLOW_, 1);
			Assert.Null(play.Find("GAS_STATION"));
			// The fine is random but is expected to fall between 2500 and 3499.
			Assert.InRange(SHTRAF.OBJ_STRAF_, 2500, 3499);
			var man = play.Find("GAS_STATION_MAN").GetComponent<Animation>();
			Assert.True(man.isPlaying);
			Assert.Equal("death", man.clip.name);
			// Once the station is gone, stopping in its zone no longer brings up the stop prompt.
			play.Run("drive 0", "frames 1", "stay Colliders BENZIN");
			Assert.False(play.Active("UI_STOP_ENGINE"));
			DPS_PATRUL.IN_VIEW_ZONE = false;
		}

		[Fact]
		public void WashOffersItsOptionsTakesTheMoneyAndCleansTheTruck()
		{
			var play = Career("float\tPLAYER_RUST\t0.5", "int\tPLAYER_MONEY\t5000", "float\tZIL_MAIN_DIRT\t1", "float\tZIL_WHEEL_DIRT\t1", "float\tZIL_KUZOV_DIRT\t0.5");
			Stop(play, "WASH", "WASH_SERVICE");
			Assert.True(play.Active("WASH_PANEL"));
			play.Run("toggle CORROSION", "toggle ANTI_DIRT", "frames 2");
			// The two toggled extras raise the total to 3300, so starting the wash leaves 5000 −
			// 3300 = 1700.
			Assert.Contains("\"3300 Rub\"", play.Run("show ITOGO"));
			Assert.Contains("interactable=True", play.Run("show START"));
			play.Run("tap WASH_SERVICE_.CHANGE_VIEW", "frames 1");
			Assert.Equal(1818f, play.Find("MainCamera").transform.position.x, 1);
			play.Run("tap WASH_SERVICE_.Start_WASH");
			Assert.Equal(1700, GAME.PLAYER_MONEY);
			// Saving writes the dirt values to prefs. After 100 frames each has dropped by about
			// 0.11 (1 to 0.89, 0.5 to 0.39).
			play.Run("frames 100", "tap GAME.SAVE_GAME_");
			Assert.Equal(0.89f, PlayerPrefs.GetFloat("ZIL_MAIN_DIRT"), 2);
			Assert.Equal(0.89f, PlayerPrefs.GetFloat("ZIL_WHEEL_DIRT"), 2);
			Assert.Equal(0.39f, PlayerPrefs.GetFloat("ZIL_KUZOV_DIRT"), 2);
			// After 1600 more frames the wash has finished: rust is 0, anti-dirt is bought, and
			// the option toggles and start button are locked.
			play.Run("frames 1600");
			Assert.Equal(0f, GAME.RUST_LEVEL);
			Assert.Equal(1f, GAME.ANTI_DIRT);
			Assert.True(play.Active("WASH_OPTIONS"));
			play.Run("frames 2");
			Assert.Contains("interactable=False", play.Run("show CORROSION"));
			Assert.Contains("interactable=False on=True", play.Run("show ANTI_DIRT"));
			Assert.Contains("interactable=False", play.Run("show START"));
			play.Run("tap WASH_SERVICE.QUIT_");
			Assert.False(play.Active("WASH_PANEL"));
			Assert.True(play.Active("ENGINE_RUN"));
		}

		[Fact]
		public void WashStartStaysOffWithTooLittleMoney()
		{
			var play = Career("int\tPLAYER_MONEY\t300");
			Stop(play, "WASH", "WASH_SERVICE");
			play.Run("frames 2");
			// With only 300 money against a 400 total, start and the corrosion option stay
			// disabled.
			Assert.Contains("\"400 Rub\"", play.Run("show ITOGO"));
			Assert.Contains("interactable=False", play.Run("show START"));
			Assert.Contains("interactable=False", play.Run("show CORROSION"));
		}

		[Fact]
		public void RepairShopTakesTheTruckInAndShowsItsState()
		{
			var play = Career("int\tPLAYER_KILOMETER_ALL\t321", "int\tBENZIN_CURRENT\t80", "int\tDTP_ALL\t2", "int\tPLAYER_MONEY\t5000", "float\tENGINE_LEVEL_\t1", "float\tGEAR_LEVEL_\t1",
				"float\tBRAKE_LEVEL_\t1", "float\tLIGHTS_LEVEL_\t1", "float\tDVORN_LEVEL_\t1", "float\tRUL_LEVEL_\t1", "float\tKUZOV_LEVEL_\t0.3");
			Stop(play, "CTO", "CTO_SERVICE");
			// Stopping at the shop moves the truck into it, at x ≈ 2123.
			Assert.Equal(2123f, play.Find("ZIL130_MAIN").transform.position.x, 1);
			Assert.True(play.Active("CTO_UI"));
			play.Run("stay Colliders CTO");
			Assert.Contains("\"321 km\"", play.Run("show Current_KM_text"));
			Assert.Contains("\"80 L\"", play.Run("show Current_benzin_text"));
			// The expected 90 % equals the mean of the seven seeded part levels, (6 × 1 + 0.3) / 7
			// = 0.9.
			Assert.Contains("\"90 %\"", play.Run("show car_status_text"));
			play.Run("tap CTO_SERVICE.REPAIR_PAGE");
			Assert.True(play.Active("CTO_REPAIR_UI"));
			play.Run("tap CTO_SERVICE.BACK_MAIN", "tap CTO_SERVICE.COLORS_PAGE", "frames 1");
			Assert.Contains("\"6000 Rub\"", play.Run("show CTO_SKIN_TILE_PRICE"));
			play.Run("tap CTO_SERVICE.BACK_MAIN", "tap CTO_SERVICE.ACCSES_PAGE", "frames 1");
			Assert.True(play.Active("CTO_ACCSES_UI"));
			Assert.Contains("\"2000 Rub\"", play.Run("show CTO_ITEM_TILE_PRICE"));
			play.Run("tap CTO_SERVICE.BACK_MAIN", "tap CTO_SERVICE.QUIT_");
			Assert.False(play.Active("CTO_UI"));
			Assert.True(play.Active("ENGINE_RUN"));
		}

		[Fact]
		public void MotelRestsForMoneyUntilFullAndTheClockMovesOn()
		{
			var play = Career("float\tPLAYER_SLEEP\t0.9", "int\tPLAYER_MONEY\t1000", "int\tCURRENT_TIME\t10");
			Stop(play, "MOTEL", "SLEEP_SERVICE");
			Assert.Contains("Energy: 90 %", play.Run("show PERCENT_ENERGY"));
			int price = int.Parse(play.Run("show SLEEP_COST").Split('"')[1].Split(' ')[0]);
			play.Run("tap SLEEP_SERVICE.ZAPRAVKA", "frames 300");
			Assert.Equal(1f, GAME.SLEEP);
			// The energy goes from 90 % to 100 %. The money spent, divided by a fifth of the shown
			// price, must come to 10 or 11.
			Assert.InRange((1000 - GAME.PLAYER_MONEY) / (price / 5), 10, 11);
			Assert.True(TOD_Time.GAME_HOUR > 10);
			int money = GAME.PLAYER_MONEY;
			// Once energy is full, another tap must charge nothing.
			play.Run("tap SLEEP_SERVICE.ZAPRAVKA", "frames 50");
			Assert.Equal(money, GAME.PLAYER_MONEY);
			play.Run("tap SLEEP_SERVICE.OTMENA");
			Assert.True(play.Active("ENGINE_RUN"));
		}

		[Fact]
		public void HouseIsBoughtWhenAffordableAndItsRentCollected()
		{
			var play = Career("int\tPLAYER_MONEY\t20000", "int\tHOUSE_ARENDA1\t800");
			Assert.False(play.Active("HOUSE_SIGN"));
			Stop(play, "HOUSE", "HOUSE_SERVICE");
			Assert.True(play.Active("BUY_UI"));
			// 20000 is not enough, so neither the house flag nor the money changes.
			play.Run("tap HOUSE_SERVICE.BUY_");
			Assert.Equal(0, PlayerPrefs.GetInt("HOUSE_1"));
			Assert.Equal(20000, GAME.PLAYER_MONEY);
			GAME.PLAYER_MONEY = 60000;
			play.Run("tap HOUSE_SERVICE.BUY_");
			Assert.Equal(1, PlayerPrefs.GetInt("HOUSE_1"));
			// At 60000 the purchase takes 50000, leaving 10000.
			Assert.Equal(10000, GAME.PLAYER_MONEY);
			Assert.True(play.Active("HOUSE_UI"));
			play.Run("tap HOUSE_SERVICE.GET_MONEY");
			// Collecting adds the seeded 800 rent (10000 + 800) and resets the stored rent to 0.
			Assert.Equal(10800, GAME.PLAYER_MONEY);
			Assert.Equal(0, PlayerPrefs.GetInt("HOUSE_ARENDA1"));
			PlayerPrefs.SetInt("HOUSE_ARENDA1", 300);
			// Restart reloads the scene with the current prefs, so the sign shows the rent set
			// just above.
			play.Restart("CARRER");
			Assert.Contains("\"300 Rub\"", play.Run("show HOUSE_SIGN"));
		}

		[Fact]
		public void OfficeFindsADriverAndHiresHimIntoTheCompany()
		{
			var play = Career("int\tPLAYER_MONEY\t50000", "int\tCOMPANY\t1", "int\tLICENSE\t1");
			Stop(play, "OFFICE", "OFFICE_SERVICE");
			// The search needs 150 frames before a name and a cost, between 1000 and 12000, are
			// shown.
			play.Run("tap OFFICE_SERVICE.SEARCH_", "frames 150");
			string name = play.Run("show DRIVER_NAME").Split('"')[1];
			int cost = int.Parse(play.Run("show RECRUIT").Split('"')[1].Split(' ')[0]);
			Assert.NotEqual("", name);
			Assert.InRange(cost, 1000, 12000);
			Assert.Contains("interactable=True", play.Run("show RECRUIT_BUTTON"));
			play.Run("tap OFFICE_SERVICE.DRIVER_RECTRUIT");
			Assert.Equal(1, PlayerPrefs.GetInt("DRIVER_1"));
			Assert.Equal(name, PlayerPrefs.GetString("DRIVER_1_NAME"));
			Assert.Equal(50000 - cost, GAME.PLAYER_MONEY);
			Assert.Contains("Driver hired!", play.Run("show STATUS_BIG"));
			play.Run("tap OFFICE_SERVICE.SEARCH_", "frames 150");
			// After one hire, a new search leaves the recruit button disabled.
			Assert.Contains("interactable=False", play.Run("show RECRUIT_BUTTON"));
			play.Run("tap OFFICE_SERVICE.QUIT_");
			Assert.True(play.Active("ENGINE_RUN"));
		}

		[Fact]
		public void CompanyIsBoughtNamedShownAndItsDriversFired()
		{
			var play = Career("int\tPLAYER_MONEY\t80000", "int\tPLAYER_LEVEL\t3", "int\tDRIVER_1\t1", "string\tDRIVER_1_NAME\tIvan", "int\tDRIVER_1_XP\t7", "int\tDRIVER_1_MONEY\t3000");
			// The zone and the service object share the same name here.
			Stop(play, "COMPANY_SERVICE", "COMPANY_SERVICE");
			Assert.True(play.Active("MYCOMP_BUY_UI"));
			Assert.Contains("interactable=True", play.Run("show COMPANY_BUY_BUTTON"));
			play.Run("tap COMPANY_SERVICE.BUY_COMPANY");
			// Buying takes 70000 of the 80000. At level 3 the button is enabled, while the next
			// test expects it disabled at level 2.
			Assert.Equal(10000, GAME.PLAYER_MONEY);
			Assert.True(play.Active("SET_NAME_UI"));
			play.Run("type COMPANY_NAME_FIELD Volga", "tap COMPANY_SERVICE.CHANGE_NAME", "tap COMPANY_SERVICE.END_NAME");
			Assert.Equal("Volga", PlayerPrefs.GetString("MY_COMPANY_NAME"));
			Assert.Equal(1, GAME.MY_COMPANY);
			Assert.Equal(1, PlayerPrefs.GetInt("COMPANY"));
			Assert.Contains(" Rub\"", play.Run("show Money_24"));
			play.Run("tap COMPANY_SERVICE.DRIVERS_OPEN");
			Assert.True(play.Active("DRIVERS_UI"));
			Assert.Contains("\"Ivan\"", play.Run("show DRIVER_NAME1"));
			Assert.Contains("\"7 Years\"", play.Run("show DRIVER_XP1"));
			Assert.Contains("\"3000 Rub\"", play.Run("show DRIVER_MONEY1"));
			play.Run("tap COMPANY_SERVICE.DRIVER1_DELETE");
			Assert.Equal(0, PlayerPrefs.GetInt("DRIVER_1"));
			Assert.False(play.Active("DRIVER_NAME1"));
			// After a restart the company name is still shown on the sign.
			play.Restart("CARRER");
			Assert.True(play.Active("COMPANY_SIGN_NAME"));
			Assert.Contains("\"Volga\"", play.Run("show COMPANY_NAME_TEXT"));
		}

		[Fact]
		public void CompanyCannotBeBoughtBelowLevelThree()
		{
			var play = Career("int\tPLAYER_MONEY\t80000", "int\tPLAYER_LEVEL\t2");
			Stop(play, "COMPANY_SERVICE", "COMPANY_SERVICE");
			Assert.Contains("interactable=False", play.Run("show COMPANY_BUY_BUTTON"));
		}

		[Fact]
		public void RoadEventsSpawnFireAndClear()
		{
			var play = Career("int\tEVENTS\t2", "int\tPLAYER_XP_ANTIC\t3");
			// Event spawning is random, so zone entries are retried up to 100 times until the
			// event object shows.
			for (int i = 0; i < 100 && !play.Active("ROAD_EVENT_OBJ"); i++) play.Run("enter COLLIDER_PLAYER2 ROAD_EVENT");
			Assert.True(play.Active("ROAD_EVENT_OBJ"));
			Assert.True(DYNAMIC_EVENT.DYNAMIC_EVENT_);
			play.Run("frames 1");
			Assert.True(play.Find("GAME").GetComponent<GAME>().FX_.enabled);
			play.Run("frames 100");
			Assert.False(play.Find("GAME").GetComponent<GAME>().FX_.enabled);
			// Fifty more entries are expected to clear the dynamic event flag.
			for (int i = 0; i < 50; i++) play.Run("enter COLLIDER_PLAYER2 ROAD_EVENT");
			Assert.False(DYNAMIC_EVENT.DYNAMIC_EVENT_);
			// Retries until the tree event's component disables itself, after which the tree's
			// body mass is 500.
			for (int i = 0; i < 100 && play.Find("TREE_EVENT").GetComponent<DYNAMIC_EVENT>().enabled; i++) play.Run("enter COLLIDER_PLAYER2 TREE_EVENT");
			Assert.Equal(500f, play.Find("TREE_EVENT").GetComponent<Rigidbody>().mass);
			// Each try is an enter and exit pair, repeated until a generated clone exists.
			for (int i = 0; i < 100 && play.Find("GENERATED_EVENT(Clone)") == null; i++) play.Run("enter COLLIDER_PLAYER2 EVENT_GENERATOR", "exit COLLIDER_PLAYER2 EVENT_GENERATOR");
			Assert.NotNull(play.Find("GENERATED_EVENT(Clone)"));
			for (int i = 0; i < 200 && play.Find("EVENT_RANDOM").transform.childCount == 0; i++) play.Run("enter COLLIDER_PLAYER2 EVENT_RANDOM");
			Assert.StartsWith("RANDOM_EVENT", play.Find("EVENT_RANDOM").transform.GetChild(0).name);
			Assert.True(RACIA_.EVENT_INZONE);
			// Moving the truck to the origin and running 300 frames is expected to remove the
			// generated event.
			play.Run("move ZIL130_MAIN 0 0 0", "frames 300");
			Assert.Null(play.Find("GENERATED_EVENT(Clone)"));
			// Each try reloads the scene before entering the zone, so every attempt starts from a
			// fresh state.
			for (int i = 0; i < 100 && play.Find("EXPLOSION(Clone)") == null; i++)
				play.Run("load CARRER", "enter Colliders EXPLODE_EVENT", "frames 140");
			Assert.NotNull(play.Find("EXPLOSION(Clone)"));
		}
	}
}
