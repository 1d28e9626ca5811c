/*
 * Plays each game mode end to end through Play: a test seeds PlayerPrefs lines as type, key and
 * value, opens a mode page from the menu, taps a level tile, then fakes driving and trigger
 * contacts with text commands and checks saved keys and scene changes. Medal keys read lower as
 * better: 1 shows GOLD, 2 SILVER, and 4 is the value seeds and resets use for no medal, so a saved
 * medal only moves down. A level key of 1 opens its tile, and in traffic 2 marks it passed. Static
 * managers are read directly, which works because each new Play resets statics first.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class LevelTests
	{
		/// <summary>The menu after its first launch, the mode's page open.</summary>
		static Play Menu(string mode, params string[] prefs)
		{
			var play = new Play("MENU", prefs);
			// Without seeded prefs the welcome screen is up and must be closed before a mode page
			// opens; the trailing frame lets the page run once before a tile is tapped.
			play.Run("tap MENU_MANAGER.CLOSE_WELCOME", "tap MENU_MANAGER.OPEN_" + mode, "frames 1");
			return play;
		}

		/// <summary>Loads the level from its button, drives it for the given frames and stops in the finish.</summary>
		static void Park(Play play, int id, int frames)
		{
			// The object:component.method form aims LOAD_LEVEL at one tile. The given frames act
			// as lap time, drive 0 stops the truck, it is held in PARKING_FINISH, and the last two
			// frames let the finish save and return to the menu.
			play.Run($"tap PARKING{id}:PARKING_LEVELS.LOAD_LEVEL", "frames 1", "frames " + frames, "drive 0", "frames 1", "stay Colliders PARKING_FINISH", "frames 2");
		}

		[Fact]
		public void ParkingMedalIsSavedOnlyImprovingAndOpensTheNextLevel()
		{
			var play = Menu("PARKING");
			play.Run("tap PARKING0:PARKING_LEVELS.LOAD_LEVEL", "frames 1");
			Assert.Contains("scene PARKING", play.Run("scene"));
			Assert.Equal(8, TOD_Time.GAME_HOUR);
			// 3500 frames of driving earns medal 2 on level 0 and opens level 1.
			play.Run("frames 3500", "drive 0", "frames 1", "stay Colliders PARKING_FINISH", "frames 2");
			Assert.Contains("scene MENU", play.Run("scene"));
			Assert.Equal(2, PlayerPrefs.GetInt("PARKING_MEDAL0"));
			Assert.Equal(1, PlayerPrefs.GetInt("PARKING1"));
			play.Run("tap MENU_MANAGER.CLOSE_WELCOME", "tap MENU_MANAGER.OPEN_PARKING", "frames 1");
			// At 5000 frames the run is slower, so the stored 2 stays: a worse result is not
			// written.
			Park(play, 0, 5000);
			Assert.Equal(2, PlayerPrefs.GetInt("PARKING_MEDAL0"));
			play.Run("tap MENU_MANAGER.OPEN_PARKING", "frames 1");
			// At 100 frames the result is better, so the medal drops to 1, shown as GOLD below.
			Park(play, 0, 100);
			Assert.Equal(1, PlayerPrefs.GetInt("PARKING_MEDAL0"));
			play.Run("tap MENU_MANAGER.OPEN_PARKING", "frames 1");
			Assert.Contains("sprite=GOLD", play.Run("show PARKING_MEDAL0"));
			Assert.Contains("interactable=True", play.Run("show PARKING1"));
			// 6500 frames on level 1 leaves medal 4 and PARKING2 at 0, so too slow a run opens
			// nothing.
			Park(play, 1, 6500);
			Assert.Equal(4, PlayerPrefs.GetInt("PARKING_MEDAL1"));
			Assert.Equal(0, PlayerPrefs.GetInt("PARKING2"));
		}

		[Fact]
		public void ParkingWithATrailerFinishesOnlyWithItHitchedAndMedal20OpensRacing()
		{
			var play = Menu("PARKING", "int\tFIRST_LAUNCH\t1", "int\tPARKING3\t1", "int\tPARKING_MEDAL3\t4", "int\tPARKING20\t1", "int\tPARKING_MEDAL20\t4");
			// Stopping in the finish without the trailer does not end the level; the scene is
			// still PARKING.
			play.Run("tap PARKING3:PARKING_LEVELS.LOAD_LEVEL", "frames 1", "drive 0", "frames 1", "stay Colliders PARKING_FINISH", "frames 2");
			Assert.Contains("scene PARKING", play.Run("scene"));
			// The zone shows while the trailer trigger sits in it and the truck rolls; once
			// stopped the zone goes, the hitched state the finish needs.
			play.Run("drive 5", "frames 1", "stay PRICEP_TRIGGER PRICEP_ZONE", "frames 1");
			Assert.True(play.Active("PRICEP_ZONE"));
			play.Run("drive 0", "frames 2");
			Assert.False(play.Active("PRICEP_ZONE"));
			play.Run("stay Colliders PARKING_FINISH", "frames 2");
			Assert.Contains("scene MENU", play.Run("scene"));
			Assert.Equal(1, PlayerPrefs.GetInt("PARKING_MEDAL3"));
			play.Run("tap MENU_MANAGER.OPEN_PARKING", "frames 1", "tap MENU_MANAGER.NEXT", "frames 1");
			// A 100-frame finish improves level 20's seeded 4, and that medal unlocks racing, so
			// the CLOSED_RACING lock stays hidden.
			Park(play, 20, 100);
			play.Run("tap MENU_MANAGER.OPEN_RACING");
			Assert.True(play.Active("RACING_UI"));
			Assert.False(play.Active("CLOSED_RACING"));
		}

		[Fact]
		public void RaceIsWonAgainstTheAiAndSavesItsPlace()
		{
			var play = Menu("RACING", "int\tFIRST_LAUNCH\t1", "int\tPARKING_MEDAL20\t1", "int\tRACING0\t1", "int\tRACING_MEDAL0\t4");
			play.Run("tap RACING0:RACING_LEVELS.LOAD_LEVEL", "frames 1");
			// Level 0 has three checkpoints, so CHECKPOINT0 to CHECKPOINT2 complete a lap.
			Assert.Equal(3, RACING_MANAGMENT.CHECKPOINT_ALL);
			Assert.False(play.Find("ZIL130_MAIN").GetComponent<RCC_CarControllerV3>().engineRunning);
			// The engine stays off until START; the 200 frames cover the wait before it runs.
			play.Run("tap RACING_MANAGMENT.START", "frames 200");
			Assert.True(play.Find("ZIL130_MAIN").GetComponent<RCC_CarControllerV3>().engineRunning);
			// One AI passes all three points first, so the player finishing afterwards comes
			// second.
			play.Run("enter Colliders1_AI CHECKPOINT0", "enter Colliders1_AI CHECKPOINT1", "enter Colliders1_AI CHECKPOINT2", "frames 1");
			play.Run("enter Colliders CHECKPOINT0", "frames 1", "enter Colliders CHECKPOINT1", "frames 1", "enter Colliders CHECKPOINT2", "frames 3");
			Assert.True(play.Active("FINISH_UI"));
			Assert.Contains("SECOND PLACE", play.Run("show PLACE_TEXT"));
			// Second place saves medal 2 and opens RACING1.
			Assert.Equal(2, PlayerPrefs.GetInt("RACING_MEDAL0"));
			Assert.Equal(1, PlayerPrefs.GetInt("RACING1"));
			play.Run("tap RACING_MANAGMENT.FINISH_RACE", "frames 1");
			Assert.Contains("scene MENU", play.Run("scene"));
		}

		[Fact]
		public void LastPlaceOffersTheRestartAndThePauseButtonsWork()
		{
			var play = Menu("RACING", "int\tFIRST_LAUNCH\t1", "int\tPARKING_MEDAL20\t1", "int\tRACING0\t1", "int\tRACING_MEDAL0\t4");
			play.Run("tap RACING0:RACING_LEVELS.LOAD_LEVEL", "frames 1", "tap RACING_MANAGMENT.START", "frames 200", "key Escape");
			Assert.True(play.Active("PAUSE_UI"));
			play.Run("tap RACING_MANAGMENT.RESUME_GAME");
			Assert.False(play.Active("PAUSE_UI"));
			// All three AI cars finish first, leaving the player last.
			for (int ai = 1; ai <= 3; ai++)
				play.Run($"enter Colliders{ai}_AI CHECKPOINT0", $"enter Colliders{ai}_AI CHECKPOINT1", $"enter Colliders{ai}_AI CHECKPOINT2");
			play.Run("frames 1", "enter Colliders CHECKPOINT0", "frames 1", "enter Colliders CHECKPOINT1", "frames 1", "enter Colliders CHECKPOINT2", "frames 3");
			Assert.True(play.Active("RESTART_MORE"));
			Assert.Contains("LAST PLACE", play.Run("show PLACE_TEXT"));
			// Last place keeps the seeded 4 and opens nothing; restart reloads the same RACING
			// scene at its start screen.
			Assert.Equal(4, PlayerPrefs.GetInt("RACING_MEDAL0"));
			Assert.Equal(0, PlayerPrefs.GetInt("RACING1"));
			play.Run("tap RACING_MANAGMENT.REALLY_RESTART_", "tap RACING_MANAGMENT.REALLY_RESTART_YES", "frames 1");
			Assert.Contains("scene RACING", play.Run("scene"));
			Assert.True(play.Active("START_UI"));
		}

		[Fact]
		public void RainIsHiddenUnderARoof()
		{
			var play = Menu("RACING", "int\tFIRST_LAUNCH\t1", "int\tPARKING_MEDAL20\t1", "int\tRACING2\t1", "int\tRACING5\t1");
			play.Run("tap RACING2:RACING_LEVELS.LOAD_LEVEL", "frames 2");
			Assert.True(play.Active("RAIN"));
			// Entering ROOF hides the rain and leaving brings it back.
			play.Run("enter Colliders ROOF", "frames 1");
			Assert.False(play.Active("RAIN"));
			play.Run("exit Colliders ROOF", "frames 1");
			Assert.True(play.Active("RAIN"));
			// Left from the pause menu under the roof: the next rain level rains.
			play.Run("enter Colliders ROOF", "key Escape", "tap RACING_MANAGMENT.REALLY_MENU_", "tap RACING_MANAGMENT.REALLY_MENU_YES", "frames 2");
			// Although the menu was reached under the roof, the next rain level must show rain
			// again.
			play.Run("tap MENU_MANAGER.OPEN_RACING", "frames 1", "tap RACING5:RACING_LEVELS.LOAD_LEVEL", "frames 2");
			Assert.True(play.Active("RAIN"));
		}

		[Fact]
		public void RallyRunsAgainstTheClockToItsFinishLine()
		{
			// TRAFFIC20 at 2 opens rally; at 1, as in the failing traffic test, rally stays
			// closed.
			var play = Menu("RALLY", "int\tFIRST_LAUNCH\t1", "int\tTRAFFIC20\t2", "int\tRALLY0\t1", "int\tRALLY_MEDAL0\t4", "int\tRALLY1\t0");
			play.Run("tap RALLY0:RALLY_LEVELS.LOAD_LEVEL", "frames 1");
			Assert.Contains("scene RALLY", play.Run("scene"));
			// Reaching CHECKPOINT0 after 5000 frames ends the stage with medal 3 and opens RALLY1.
			play.Run("frames 5000", "enter Colliders CHECKPOINT0", "frames 2");
			Assert.Contains("scene MENU", play.Run("scene"));
			Assert.Equal(3, PlayerPrefs.GetInt("RALLY_MEDAL0"));
			Assert.Equal(1, PlayerPrefs.GetInt("RALLY1"));
		}

		[Fact]
		public void TrafficRunPassesOnItsTargetAndOpensTheNext()
		{
			var play = Menu("TRAFFIC");
			play.Run("tap TRAFFIC0:TRAFFIC_LEVELS.LOAD_LEVEL", "frames 1");
			Assert.Equal("CHECKPOINTS", TRAFFIC_MANAGMENT.TARGET);
			Assert.Equal(3, TRAFFIC_MANAGMENT.AMOUNT);
			play.Run("frames 500");
			// After 500 frames the clock reads about 50 and fuel is below 1.
			Assert.InRange(TRAFFIC_MANAGMENT.TIME, 49, 51);
			Assert.True(TRAFFIC_MANAGMENT.BENZIN < 1);
			play.Run("enter Colliders TIME_CHECKPOINT", "frames 1");
			// A time checkpoint sets the clock back to 60 and shows the added-time and damage
			// overlays.
			Assert.Equal(60, TRAFFIC_MANAGMENT.TIME, 0);
			Assert.True(play.Active("ADD_TIME_UI"));
			Assert.True(play.Active("DAMAGE_EFFECT"));
			play.Run("enter Colliders NEW_ROAD", "frames 1");
			// NEW_ROAD spawns a road piece; the first clone sits at x 263.5 + 263.5 = 527.
			var piece = World.Objects.Find(o => o.name.EndsWith("(Clone)"));
			Assert.Equal(263.5f + 263.5f, piece.transform.position.x);
			// The same checkpoint entered twice in one frame counts once.
			play.Run("enter Colliders ROAD_START/CHECKPOINT", "enter Colliders ROAD_START/CHECKPOINT", "frames 1");
			Assert.Equal(1, TRAFFIC_MANAGMENT.COLLECT_CHECKPOINTS);
			play.Run($"enter Colliders {piece.name}/CHECKPOINT", $"enter Colliders {piece.name}/NEW_ROAD", "frames 1");
			Assert.Equal(2, TRAFFIC_MANAGMENT.COLLECT_CHECKPOINTS);
			// A null parent picks the newest top-level clone rather than a child of a piece; it
			// lands another 527 along x.
			var next = World.Objects.FindLast(o => o.name.EndsWith("(Clone)") && o.transform.parent == null);
			Assert.Equal(piece.transform.position.x + 263.5f + 263.5f, next.transform.position.x);
			// The third checkpoint meets the amount of 3: back in the menu, TRAFFIC0 is 2 and
			// TRAFFIC1 opens as 1.
			play.Run($"enter Colliders {next.name}/CHECKPOINT", "frames 2");
			Assert.Contains("scene MENU", play.Run("scene"));
			Assert.Equal(2, PlayerPrefs.GetInt("TRAFFIC0"));
			Assert.Equal(1, PlayerPrefs.GetInt("TRAFFIC1"));
		}

		[Fact]
		public void TrafficRunFailsWhenTheTimeRunsOut()
		{
			var play = Menu("TRAFFIC", "int\tFIRST_LAUNCH\t1", "int\tTRAFFIC0\t1", "int\tTRAFFIC20\t1");
			// 3050 frames lets the clock run out, so TRAFFIC0 stays 1.
			play.Run("tap TRAFFIC0:TRAFFIC_LEVELS.LOAD_LEVEL", "frames 1", "frames 3050");
			Assert.Contains("scene MENU", play.Run("scene"));
			Assert.Equal(1, PlayerPrefs.GetInt("TRAFFIC0"));
			Assert.Equal(0, PlayerPrefs.GetInt("TRAFFIC1"));
			play.Run("tap MENU_MANAGER.OPEN_RALLY");
			Assert.True(play.Active("CLOSED_RALLY"));
		}

		[Fact]
		public void StreetRaceInTheCareerCompletesItsMissionStep()
		{
			var play = new Play("CARRER", "int\tZADANIE_0\t1");
			// Mission step 2 is forced by setting the current index and activating its object.
			MISSION_MANAGER.CURRENT_ZADANIE = 2;
			play.Find("ZADANIE_2").SetActive(true);
			Assert.Equal(new Vector3(300, 0, 1000), play.Find("ZIL130_MAIN").transform.position);
			Assert.False(play.Find("STREET_RACER0").GetComponent<RCC_AICarController_RACING>().enabled);
			// The truck starts at (300, 0, 1000); the racer's AI waits until these 200 frames
			// pass.
			play.Run("frames 200");
			Assert.True(play.Find("STREET_RACER0").GetComponent<RCC_AICarController_RACING>().enabled);
			play.Run("enter Colliders RACE_POINT0", "frames 1");
			// One race point of two leaves COMPLETE_EP at 0; the second saves ZADANIE_2 as 1.
			Assert.Equal(0, MISSION_CONTROL.COMPLETE_EP);
			play.Run("enter Colliders RACE_POINT1", "frames 2");
			Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_2"));
		}
	}
}
