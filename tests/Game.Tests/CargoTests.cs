/*
 * Covers the cargo, mafia, passenger and trailer jobs in the career scene through the Play
 * harness. TakeCargo and Deliver script the two halves of a job, the pickup at the base and the
 * stop in the delivery marker, and most tests call them in that order. Between the two calls,
 * tests set CARGO_MODE fields such as TIME or CARGO_PERCENT to steer the payout, which the asserts
 * then recompute from the same fields. The prefs that mark the first missions done let the base
 * offer cargo at all.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CargoTests
	{
		static Play Career(params string[] prefs) => new Play("CARRER", prefs);

		/// <summary>Takes an offer of the category at the base, as the player does.</summary>
		static void TakeCargo(Play play, int category)
		{
			// The first-cargo panel appears only when FIRST_GRUZ is not saved yet. It is accepted
			// if shown, so the helper works either way.
			play.Run("frames 1", "stay Colliders BASE", "tap BASE_SERVICE.STOP_ENGINE");
			if (play.Active("FIRTS_GRUZ_UI")) play.Run("tap BASE_SERVICE.ACCEPT");
			// The part before the colon names the object to tap, so category 2 selects the first
			// offer, OFFER_2_0.
			play.Run("frames 1", "tap OFFER_" + category + "_0:CARGO_MANAGER.SELECT", "tap BASE_SERVICE.PICKUP_GRUZ", "frames 2");
		}

		/// <summary>Drives to the delivery marker and stops in it.</summary>
		static void Deliver(Play play)
		{
			var marker = play.Find("BASE_POS").transform.position;
			// The truck is placed on the marker and brought to speed 0 before staying in the
			// marker's trigger.
			play.Run($"move ZIL130_MAIN {marker.x} {marker.y} {marker.z}", "drive 0", "frames 1", "stay Colliders BASE_POS", "frames 1");
		}

		[Fact]
		public void BaseOffersCargosAndPickupStartsTheJob()
		{
			var play = Career("int\tZADANIE_0\t1", "int\tZADANIE_1\t1", "int\tORDERS\t4");
			play.Run("frames 1", "stay Colliders BASE", "tap BASE_SERVICE.STOP_ENGINE");
			Assert.True(play.Active("FIRTS_GRUZ_UI"));
			play.Run("tap BASE_SERVICE.ACCEPT", "frames 1");
			Assert.Equal(1, PlayerPrefs.GetInt("FIRST_GRUZ"));
			// Accepting the first cargo is expected to lay out 30 offers, which the pickup then
			// clears.
			Assert.Equal(30, GameObject.FindGameObjectsWithTag("ITEM").Length);
			play.Run("tap OFFER_4_2:CARGO_MANAGER.SELECT");
			Assert.Equal(4, CARGO_MODE.CARGO_CATERGORY);
			Assert.Contains(CARGO_MODE.GRUZ_NAME, new[] { "CARGO4_0", "CARGO4_1", "CARGO4_2", "CARGO4_3", "CARGO4_4", "CARGO4_5", "CARGO4_6", "CARGO4_7" });
			Assert.True(CARGO_MODE.MONEY > 0);
			Assert.Equal(CARGO_MODE.CARGO_ID == 3 || CARGO_MODE.CARGO_ID == 5 || CARGO_MODE.CARGO_ID == 6 || CARGO_MODE.CARGO_ID == 7 ? 3 : 1, CARGO_MODE.KUZOV);
			play.Run("tap BASE_SERVICE.PICKUP_GRUZ", "frames 2");
			Assert.Equal(1, GAME.CARGO_MODE);
			Assert.Equal(5, PlayerPrefs.GetInt("ORDERS"));
			Assert.Equal(new Vector3(1428, 29, 648), play.Find("ZIL130_MAIN").transform.position);
			Assert.Empty(GameObject.FindGameObjectsWithTag("ITEM"));
			Assert.NotNull(play.Find("BASE_POS"));
			Assert.Equal(CARGO_MODE.KUZOV == 3 ? 0 : 1, GameObject.FindGameObjectsWithTag("GRUZ").Length);
			int time = CARGO_MODE.TIME;
			play.Run("frames 5000");
			// 5000 frames are expected to take exactly one unit off the delivery time.
			Assert.Equal(time - 1, CARGO_MODE.TIME);
			Assert.True(play.Active("ENGINE_RUN"));
			play.Run("stay Colliders BASE");
			Assert.False(play.Active("FIRTS_GRUZ_UI"));
		}

		[Fact]
		public void DeliveryPaysTheCargoAndExitCountsIt()
		{
			var play = Career("int\tZADANIE_0\t1", "int\tZADANIE_1\t1", "int\tFIRST_GRUZ\t1", "int\tPLAYER_MONEY\t0", "int\tCARGO_ALL\t2");
			TakeCargo(play, 1);
			int money = CARGO_MODE.MONEY;
			Deliver(play);
			Assert.True(play.Active("CARGO_FINISH_UI"));
			Assert.Equal(0, GAME.CARGO_MODE);
			Assert.Empty(GameObject.FindGameObjectsWithTag("FINISH_CARGO"));
			Assert.True(GAME.PLAYER_MONEY >= money);
			Assert.True(GAME.PLAYER_XP > 0);
			Assert.True(play.Active("STAR4"));
			Assert.Contains("successfully delivered", play.Run("show INFO_REYS"));
			play.Run("tap BASE_SERVICE.EXIT_FINISH_CARGO", "frames 1");
			Assert.Equal(3, PlayerPrefs.GetInt("CARGO_ALL"));
			Assert.False(play.Active("CARGO_FINISH_UI"));
			Assert.True(GAME.SAVE_GAME);
			play.Run("stay Colliders BASE", "tap BASE_SERVICE.STOP_ENGINE", "frames 1");
			Assert.Equal(30, GameObject.FindGameObjectsWithTag("ITEM").Length);
		}

		[Fact]
		public void LateOrDamagedCargoPaysLess()
		{
			var play = Career("int\tZADANIE_0\t1", "int\tZADANIE_1\t1", "int\tFIRST_GRUZ\t1", "int\tPLAYER_MONEY\t0");
			TakeCargo(play, 2);
			CARGO_MODE.TIME = -3;
			Deliver(play);
			Assert.True(play.Active("SHTRAF_TIME_OBJ"));
			// For example, MONEY 1000 with TIME -3 and no speed bonus expects 1000 + (-3 × 100) =
			// 700. With the speed bonus each late unit costs 500.
			Assert.Equal(CARGO_MODE.MONEY + CARGO_MODE.TIME * (CARGO_MODE.CARGO_BONUS_SPEED == 1 ? 500 : 100), GAME.PLAYER_MONEY);
			play.Run("tap BASE_SERVICE.EXIT_FINISH_CARGO");
			GAME.PLAYER_MONEY = 0;
			TakeCargo(play, 3);
			CARGO_MODE.CARGO_PERCENT = 50;
			CARGO_MODE.TIME = 0;
			Deliver(play);
			// Integer division comes before the 50 percent, so for MONEY 1234 the test expects
			// 1234 / 100 × 50 = 600. Only the first star is expected.
			Assert.Equal(CARGO_MODE.MONEY / 100 * 50, GAME.PLAYER_MONEY);
			Assert.True(play.Active("STAR1"));
			Assert.False(play.Active("STAR2"));
		}

		[Fact]
		public void LostCargoIsChargedAndClosesBackToDriving()
		{
			var play = Career("int\tZADANIE_0\t1", "int\tZADANIE_1\t1", "int\tFIRST_GRUZ\t1", "int\tPLAYER_MONEY\t10000");
			TakeCargo(play, 5);
			// The truck is held on its roof for 200 frames, which is expected to lose the cargo
			// and charge half its price.
			play.Run("turn ZIL130_MAIN 0 0 180", "frames 200", "turn ZIL130_MAIN 0 0 0");
			Assert.True(play.Active("CARGO_FALIED_UI"));
			Assert.Equal(10000 - CARGO_MODE.MONEY / 2, GAME.PLAYER_MONEY);
			Assert.Equal(0, GAME.CARGO_MODE);
			Assert.Empty(GameObject.FindGameObjectsWithTag("GRUZ"));
			Assert.Null(play.Find("BASE_POS"));
			play.Run("tap CARGO_MODE.CLOSE_FALIED_UI");
			Assert.Equal(1.1f, Time.timeScale);
			Assert.True(play.Active("ENGINE_RUN"));
		}

		[Fact]
		public void MafiaCargoIsTakenDeliveredAndPaidWithRespect()
		{
			var play = Career("int\tZADANIE_0\t1", "int\tPLAYER_MONEY\t0", "int\tRESPECT\t3");
			play.Run("frames 1", "stay Colliders MAFIA");
			Assert.True(play.Active("ENGINE_STOP_MAFIA"));
			play.Run("tap MAFIA_SERVICE_.STOP_ENGINE");
			Assert.True(play.Active("MAFIA_SERVICE"));
			play.Run("tap MAFIA_SERVICE_.OTMENA");
			Assert.False(play.Active("MAFIA_SERVICE"));
			Assert.True(play.Active("ENGINE_RUN"));
			// The mafia cargo is taken with the plain SELECT tap, with no offer object named.
			// After 150 frames it is expected to be category 11 with the engine running again.
			play.Run("tap MAFIA_SERVICE_.STOP_ENGINE", "tap CARGO_MANAGER.SELECT", "tap BASE_SERVICE.PICKUP_GRUZ_MAFIA_", "frames 150");
			Assert.True(CARGO_MODE.MAFIA_CARGO_);
			Assert.Equal(11, CARGO_MODE.CARGO_CATERGORY);
			Assert.True(play.Find("ZIL130_MAIN").GetComponent<RCC_CarControllerV3>().engineRunning);
			Assert.NotNull(play.Find("CAR_MAFIA"));
			int money = CARGO_MODE.MONEY;
			Deliver(play);
			Assert.True(play.Active("CARGO_FINISH_UI_MAFIA"));
			// Without the speed bonus, the remaining TIME is expected to add 70 per unit. With it,
			// the payout is the price alone. Closing the panel is expected to raise RESPECT from 3
			// to 5.
			Assert.Equal(money + (CARGO_MODE.CARGO_BONUS_SPEED == 0 ? CARGO_MODE.TIME * 70 : 0), GAME.PLAYER_MONEY);
			play.Run("tap BASE_SERVICE.EXIT_FINISH_CARGO");
			Assert.Equal(5, GAME.RESPECT);
			Assert.False(CARGO_MODE.MAFIA_CARGO_);
		}

		[Fact]
		public void LostMafiaCargoShowsTheMafiasWords()
		{
			var play = Career("int\tZADANIE_0\t1", "int\tPLAYER_MONEY\t0");
			play.Run("frames 1", "stay Colliders MAFIA", "tap MAFIA_SERVICE_.STOP_ENGINE", "tap CARGO_MANAGER.SELECT", "tap BASE_SERVICE.PICKUP_GRUZ_MAFIA_", "frames 2");
			// CARGO_PERCENT is set to 0 to make the cargo count as lost, and the mafia's own
			// failure text is then expected.
			CARGO_MODE.CARGO_PERCENT = 0;
			play.Run("frames 200");
			Assert.True(play.Active("CARGO_FALIED_UI_MAFIA"));
			Assert.Contains("Ты потерял", play.Run("show MAFIA_FALIED_INFO"));
		}

		[Fact]
		public void PassengerRidesToTheDropOffAndPays()
		{
			var play = Career("int\tZADANIE_0\t1", "int\tPLAYER_MONEY\t0", "int\tCURRENT_TIME\t12");
			play.Run("frames 1", "stay Colliders PASSENGER_STOP");
			Assert.True(play.Active("ENGINE_STOP_PASSENGER"));
			play.Run("tap PASSENGER_SERVICE.STOP_ENGINE");
			Assert.Equal(1, PASSENGER_SERVICE.V_PASSENGER);
			play.Run("tap PASSENGER_SERVICE.PICKUP", "frames 1", "tap GAME.ENGINE_START");
			Assert.True(PASSENGER_SERVICE.PASSENGER_PICKUP);
			Assert.Null(play.Find("PASSENGER_MAN"));
			// The route trigger is entered again until the drop-off marker has been cloned, at
			// most 200 times.
			for (int i = 0; i < 200 && play.Find("PASSENGER_DROP(Clone)") == null; i++) play.Run("enter COLLIDER_PLAYER2 PASSENGER_ROUTE");
			Assert.NotNull(play.Find("PASSENGER_DROP(Clone)"));
			// Entering a red light at speed 40 is expected to leave the passenger's status between
			// 0.9 and 0.95. It feeds the comfort shown on completion.
			play.Run("drive 40", "frames 1", "enter COLLIDER_PLAYER2 RED_LIGHT");
			Assert.InRange(PASSENGER_SERVICE.PASSENGER_STATUS, 0.9f, 0.95f);
			play.Run("move ZIL130_MAIN 1500 0 1100", "drive 0", "frames 1", "stay Colliders PASSENGER_DROP_ZONE", "frames 2");
			Assert.True(play.Active("PASSENGER_COMPLETE"));
			Assert.Equal(PASSENGER_COMPLETE.MONEY, GAME.PLAYER_MONEY);
			Assert.True(GAME.PLAYER_MONEY > 100);
			Assert.Contains("9", play.Run("show COMFORT_"));
			Assert.Null(play.Find("PASSENGER_DROP(Clone)"));
			play.Run("tap PASSENGER_SERVICE.CLOSE_COMPLETE");
			Assert.True(play.Active("ENGINE_RUN"));
		}

		[Fact]
		public void RefusedPassengerLeaves()
		{
			var play = Career("int\tZADANIE_0\t1");
			play.Run("frames 1", "stay Colliders PASSENGER_STOP", "tap PASSENGER_SERVICE.STOP_ENGINE", "tap PASSENGER_SERVICE.OTMENA", "frames 1");
			Assert.Null(play.Find("PASSENGER_MAN"));
			Assert.False(PASSENGER_SERVICE.PASSENGER_PICKUP);
			Assert.True(play.Active("ENGINE_RUN"));
		}

		[Fact]
		public void TrailerHitchZoneAndItsBlockedSpot()
		{
			var play = Career();
			play.Run("frames 1", "stay PRICEP_TRIGGER PRICEP_ZONE");
			Assert.True(PRICEP_AI.PRICEP_INTRIGGER);
			Assert.True(PRICEP_AI.PRICEP_TANKER_);
			// Leaving the hitch zone, standing in the blocked spot and then touching the zone
			// again is expected to set DESABLE_ and keep the truck counted as out of the zone.
			play.Run("exit PRICEP_TRIGGER PRICEP_ZONE", "stay Colliders PRICEP_BLOCK", "stay PRICEP_TRIGGER PRICEP_ZONE");
			Assert.True(PRICEP_AI.DESABLE_);
			Assert.False(PRICEP_AI.PRICEP_INTRIGGER);
			play.Run("exit Colliders PRICEP_BLOCK");
			Assert.False(PRICEP_AI.DESABLE_);
		}
	}
}
