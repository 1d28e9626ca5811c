/*
 * Exercises the traffic police in the career scene. Post makes a checkpoint post appear by
 * crossing its spawner trigger again and again, and Stopped builds on it: the truck is placed on
 * the approach, driven slowly until the post whistles, then held at its stop point so the
 * engine-stop prompt shows. From there tests take the check, refuse, bribe, drive off, get caught
 * in the chase or escape into the search, reading flags and fines on DPS_PATRUL, DPS_SERVICE_ and
 * DPS_FALIED. Fine amounts are checked against ranges with InRange.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
	public class PoliceTests
	{
		/// <summary>Drives through the spawner until it puts up a post.</summary>
		static GameObject Post(Play play)
		{
			// Up to 300 enter and exit pairs; the post may appear on any pass, and null comes back
			// if it never does.
			for (int i = 0; i < 300 && play.Find("DPS_POST(Clone)") == null; i++) play.Run("enter COLLIDER_PLAYER2 DPS_SPAWN", "exit COLLIDER_PLAYER2 DPS_SPAWN");
			return play.Find("DPS_POST(Clone)");
		}

		/// <summary>A post that stops the truck (respect 9), passed slowly until the whistle, then a stop at its point.</summary>
		static Play Stopped(params string[] prefs)
		{
			var play = new Play("CARRER", prefs);
			Post(play);
			// At z 470 and speed 10 for 50 frames the post whistles; the truck is then moved to
			// 490, stopped and held in POINT.
			play.Run("move ZIL130_MAIN 600 0 470", "drive 10", "frames 50", "move ZIL130_MAIN 600 0 490", "drive 0", "frames 1", "stay Colliders POINT");
			Assert.True(play.Active("ENGINE_STOP_DPS"));
			play.Run("tap DPS_SERVICE_.STOP_ENGINE");
			return play;
		}

		[Fact]
		public void SpawnerPutsUpAPostThatWhistlesOrLetsThePassingTruckGo()
		{
			var play = new Play("CARRER", "int\tZADANIE_0\t1", "int\tRESPECT\t9");
			Assert.NotNull(Post(play));
			Assert.False(DPS_PATRUL.CHASE);
			play.Run("move ZIL130_MAIN 600 0 470", "drive 10", "frames 51");
			// On this approach the check zone and its POINT show.
			Assert.True(DPS_PATRUL.SHOW_CHECK_ZONE);
			Assert.True(play.Active("POINT"));
			play.Restart("CARRER");
			Post(play);
			// Started at x 660 and only later moved onto the approach, the truck is let go: no
			// check zone, no POINT.
			play.Run("move ZIL130_MAIN 660 0 500", "drive 10", "frames 50", "move ZIL130_MAIN 600 0 470", "frames 50");
			Assert.False(DPS_PATRUL.SHOW_CHECK_ZONE);
			Assert.False(play.Active("POINT"));
			// Spawner passes go on until two PASSENGER-tagged cars exist; the second must be a
			// passenger car.
			for (int i = 0; i < 300 && GameObject.FindGameObjectsWithTag("PASSENGER").Length < 2; i++) play.Run("enter COLLIDER_PLAYER2 CAR_SPAWN", "exit COLLIDER_PLAYER2 CAR_SPAWN");
			Assert.StartsWith("PASSENGER_CAR", GameObject.FindGameObjectsWithTag("PASSENGER")[1].name);
		}

		[Fact]
		public void CheckLetsTheDriverGoAndRefusalStartsAChase()
		{
			var play = Stopped("int\tZADANIE_0\t1", "int\tRESPECT\t9");
			Assert.True(play.Active("DPS_SERVICE"));
			Assert.Equal(1, DPS_SERVICE_.V_DPS);
			Assert.False(play.Find("ZIL130_MAIN").GetComponent<RCC_CarControllerV3>().engineRunning);
			// The check runs within these 460 frames; afterwards OTMENA2 closes the service,
			// removes the post and starts no chase.
			play.Run("tap DPS_SERVICE_.CHECK_", "frames 460");
			Assert.True(DPS_PATRUL.AFTER_CHECK);
			Assert.True(play.Active("QUIT_BUTTON"));
			play.Run("tap DPS_SERVICE_.OTMENA2", "frames 1");
			Assert.False(play.Active("DPS_SERVICE"));
			Assert.Null(play.Find("DPS_POST(Clone)"));
			Assert.False(DPS_PATRUL.CHASE);
			play = Stopped("int\tZADANIE_0\t1", "int\tRESPECT\t9");
			// Refusing with OTMENA instead starts the chase and the engine.
			play.Run("tap DPS_SERVICE_.OTMENA");
			Assert.True(DPS_PATRUL.CHASE);
			Assert.True(play.Find("ZIL130_MAIN").GetComponent<RCC_CarControllerV3>().engineRunning);
		}

		[Fact]
		public void BribeEndsTheStopOrFailsIntoAChase()
		{
			var play = Stopped("int\tZADANIE_0\t1", "int\tRESPECT\t9", "int\tPLAYER_XP_ELOQ\t1");
			play.Run("tap DPS_SERVICE_.OTMENA2");
			// Mafia cargo worth 10000 makes the bribe button appear on the next stop.
			GAME.CARGO_MODE = 1;
			CARGO_MODE.MAFIA_CARGO_ = true;
			CARGO_MODE.MONEY = 10000;
			GAME.PLAYER_MONEY = 5000;
			GAME.RESPECT = 0;
			play.Run("tap DPS_SERVICE_.STOP_ENGINE");
			Assert.True(play.Active("BRIBE_BUTTON"));
			// Four RIGHT taps set the offer; at RESPECT 0 it is taken, 2000 comes off 5000 and the
			// stop ends with no chase.
			play.Run("tap DPS_SERVICE_.BRIBE_UI_SHOW", "tap BRIBE_UI_.RIGHT_", "tap BRIBE_UI_.RIGHT_", "tap BRIBE_UI_.RIGHT_", "tap BRIBE_UI_.RIGHT_", "tap BRIBE_UI_.BRIBE_ACCEPT", "tap DPS_SERVICE_.CHECK_BRIBE");
			Assert.Equal(3000, GAME.PLAYER_MONEY);
			Assert.False(DPS_PATRUL.CHASE);
			Assert.False(play.Active("DPS_SERVICE"));
			GAME.RESPECT = 1;
			play.Run("tap DPS_SERVICE_.STOP_ENGINE", "tap DPS_SERVICE_.BRIBE_UI_SHOW");
			// At RESPECT 1 the chance reads 0 %: money stays 3000, a chase starts and a cargo fine
			// of 5000 to 7999 is set.
			Assert.Equal("0 %", play.Find("BRIBE_UI").GetComponent<BRIBE_UI_>().CNANCE_.text);
			play.Run("tap BRIBE_UI_.RIGHT_", "tap BRIBE_UI_.BRIBE_ACCEPT", "tap DPS_SERVICE_.CHECK_BRIBE");
			Assert.Equal(3000, GAME.PLAYER_MONEY);
			Assert.True(DPS_PATRUL.CHASE);
			Assert.InRange(DPS_FALIED.CARGO_, 5000, 7999);
		}

		[Fact]
		public void DrivingOffFromTheStopStartsAChase()
		{
			var play = new Play("CARRER", "int\tZADANIE_0\t1", "int\tRESPECT\t9");
			Post(play);
			// Stopped at z 488 and then moved to 530, the truck is chased with a fine of 1000 to
			// 1999.
			play.Run("move ZIL130_MAIN 600 0 470", "drive 10", "frames 50", "move ZIL130_MAIN 600 0 488", "frames 60", "move ZIL130_MAIN 600 0 530", "frames 60");
			Assert.True(DPS_PATRUL.CHASE);
			Assert.InRange(DPS_FALIED.DPS_CHASE_, 1000, 1999);
		}

		[Fact]
		public void CaughtInTheChaseTheFinesAreTaken()
		{
			var play = Stopped("int\tZADANIE_0\t1", "int\tRESPECT\t9", "int\tPLAYER_MONEY\t10000", "int\tCURRENT_TIME\t2");
			play.Run("tap DPS_SERVICE_.OTMENA", "move ZIL130_MAIN 600 0 515", "frames 2");
			Assert.True(play.Find("POLICE_CAR").GetComponent<RCC_AICarController>().enabled);
			// A red light and a barrier crash add offences before the truck is put back near the
			// police car.
			play.Run("drive 20", "frames 1", "move ZIL130_MAIN 1500 0 795", "enter COLLIDER_PLAYER2 RED_LIGHT", "drive 50", "frames 1", "collide enter ZIL130_MAIN BARRIER", "drive 0", "move ZIL130_MAIN 600 0 515");
			// The catch shows as timeScale 0.2; up to 600 frames are waited for it.
			for (int i = 0; i < 600 && Time.timeScale != 0.2f; i++) play.Run("frames 1");
			// Caught with the bar full: driving off now no longer stops the catch.
			play.Run("move ZIL130_MAIN 600 0 560", "frames 300");
			Assert.True(play.Active("DPS_FALIED"));
			Assert.InRange(DPS_FALIED.DTP_, 2500, 3499);
			Assert.Equal(DPS_FALIED.DTP_ + " Rub", play.Find("DTP").GetComponent<Text>().text);
			Assert.Equal("-" + (10000 - GAME.PLAYER_MONEY) + " Rub", play.Find("ITOG").GetComponent<Text>().text);
			// The bounds allow 200 to 499 on top of the crash fine of 2500 to 3499, leaving 6002
			// to 7300 of 10000.
			Assert.InRange(GAME.PLAYER_MONEY, 10000 - 499 - 3499, 10000 - 200 - 2500);
			Assert.Null(play.Find("DPS_POST(Clone)"));
			play.Run("tap DPS_FALIED.CLOSE_");
			// Closing sets timeScale to 1.1, shows the running engine and clears the chase fine.
			Assert.Equal(1.1f, Time.timeScale);
			Assert.True(play.Active("ENGINE_RUN"));
			Assert.Equal(0, DPS_FALIED.DPS_CHASE_);
		}

		[Fact]
		public void EscapeRaisesRespectStartsTheSearchAndRoadblocks()
		{
			Play play = null;
			GameObject block = null;
			// Each sector change puts up roadblocks on a 1 in 2 roll, and a sector counts twice before it is left: a run may need another try.
			for (int run = 0; run < 3 && block == null; run++)
			{
				play = Stopped("int\tZADANIE_0\t1", "int\tRESPECT\t9");
				play.Run("tap DPS_SERVICE_.OTMENA", "move ZIL130_MAIN 600 0 515", "frames 60");
				Assert.True(GameObject.Find("Canvas/EVENTS/DPS_CHASE").activeSelf);
				play.Run("move ZIL130_MAIN 600 0 900", "frames 60");
				// Reaching z 900 counts as an escape: respect goes from 9 to 10, the post goes and
				// the search clock starts at 1.
				Assert.Equal(10, GAME.RESPECT);
				Assert.False(GameObject.Find("Canvas/EVENTS/DPS_CHASE").activeSelf);
				Assert.Equal(1f, DPS_SERVICE_.DPS_SEARCH_TIME, 1);
				Assert.Null(play.Find("DPS_POST(Clone)"));
				play.Run("frames 1");
				Assert.True(play.Active("DPS_SEARCH_UI"));
				for (int i = 0; i < 8 && block == null; i++)
				{
					// i % 4 + 1 walks SECTOR_1 to SECTOR_4 twice.
					play.Run("enter COLLIDER_PLAYER2 SECTOR_" + (i % 4 + 1), "frames 1");
					block = play.Find("BLOCKPOST(Clone)");
				}
			}
			Assert.NotNull(block);
			var at = block.transform.position;
			// 20 units from the roadblock is close enough to start the chase again.
			play.Run($"move ZIL130_MAIN {at.x} {at.y} {at.z + 20}", "frames 50");
			Assert.True(DPS_PATRUL.CHASE);
			// After 300 frames at the origin no DPS_-tagged object remains; 8000 more end the
			// chase and zero the search clock.
			play.Run("move ZIL130_MAIN 0 0 0", "frames 300");
			Assert.Empty(GameObject.FindGameObjectsWithTag("DPS_"));
			play.Run("frames 8000");
			Assert.False(DPS_PATRUL.CHASE);
			Assert.Equal(0f, DPS_SERVICE_.DPS_SEARCH_TIME);
		}

		[Fact]
		public void RedLightInThePostsViewIsFined()
		{
			var play = new Play("CARRER", "int\tZADANIE_0\t1", "int\tRESPECT\t9", "int\tCURRENT_TIME\t2", "int\tPLAYER_MONEY\t1000");
			Post(play);
			play.Run("move ZIL130_MAIN 640 0 560", "drive 20", "frames 50", "enter COLLIDER_PLAYER2 RED_LIGHT", "frames 50");
			Assert.True(play.Active("PATRUL_SHTRAF"));
			// A fine of 200 to 499 leaves 501 to 800 of 1000; closing clears RED_LIGHT_.
			Assert.InRange(GAME.PLAYER_MONEY, 501, 800);
			play.Run("tap SHTRAF.CLOSE");
			Assert.False(play.Active("PATRUL_SHTRAF"));
			Assert.Equal(0, SHTRAF.RED_LIGHT_);
		}

		[Fact]
		public void CrashInThePostsViewIsFined()
		{
			var play = new Play("CARRER", "int\tZADANIE_0\t1", "int\tRESPECT\t9", "int\tCURRENT_TIME\t2", "int\tPLAYER_MONEY\t5000");
			Post(play);
			play.Run("move ZIL130_MAIN 640 0 560", "drive 50", "frames 50", "collide enter ZIL130_MAIN BARRIER", "frames 50");
			Assert.True(play.Active("PATRUL_SHTRAF"));
			Assert.Contains("\"Car crash\"", play.Run("show SHTRAF_NAME"));
			// The crash fine of 2500 to 3499 comes off 5000 and the crash count reaches 1.
			Assert.InRange(GAME.PLAYER_MONEY, 5000 - 3499, 5000 - 2500);
			Assert.Equal(1, GAME.DTP_ALL);
		}

		[Fact]
		public void BarrierInViewAndFearBarCompletesItsMission()
		{
			var play = new Play("CARRER", "int\tZADANIE_0\t1");
			play.Run("move ZIL130_MAIN 100 0 100", "move BARRIER 100 0 130", "frames 1");
			// The barrier 30 ahead of the truck on z counts as visible; 30 behind does not.
			Assert.True(BARRIER_CONTROL.visible);
			play.Run("move BARRIER 100 0 70", "frames 1");
			Assert.False(BARRIER_CONTROL.visible);
			MISSION_MANAGER.CURRENT_ZADANIE = 1;
			play.Find("ZADANIE_1").SetActive(true);
			// With mission 1 forced on, 950 frames at speed 80 disable FEAR and save ZADANIE_1.
			play.Run("drive 80", "frames 950");
			Assert.True(play.Find("FEAR").GetComponent<FEAR_UI>().enabled == false);
			Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_1"));
		}
	}
}
