/*
 * Plays the career scene end to end through the Play harness. Each test builds the scene from
 * tab-separated PlayerPrefs entries, then scripts taps, keys, trigger and collision contacts,
 * moves and frame counts with Run. It then checks the game's static fields, the saved prefs and
 * the text Run returns for a shown object, such as "NAME active" or "interactable=False". Many
 * results only appear after a "frames" step, because World.Frame runs Start, Update, coroutines,
 * destroys and queued scene loads in that order. Tests that need a new start use Restart, which
 * reads back whatever the previous run saved.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CareerTests
	{
		/// <summary>
		/// Each pref is one string of type, key and value separated by tabs, for example
		/// "int\tPLAYER_LEVEL\t4". The scene name is spelled CARRER, as the scene table knows it.
		/// </summary>
		static Play Career(params string[] prefs) => new Play("CARRER", prefs);

		/// <summary>
		/// Looks the truck up by name on every call, so the controller returned always belongs to
		/// the scene currently loaded.
		/// </summary>
		static RCC_CarControllerV3 Truck(Play play) => play.Find("ZIL130_MAIN").GetComponent<RCC_CarControllerV3>();

		[Fact]
		public void SceneStartAppliesTheSavedSettings()
		{
			// Seven saved settings go in, and the asserts below check that starting the scene
			// pushed each one out to the camera, terrain, UI, steering settings and static fields.
			var play = Career("int\tVIEW_DISTANCE\t2", "int\tTERRAIN\t2", "int\tNOISE\t1", "int\tCARRER_MODE\t1", "int\tBENZIN_DOUBLEBAK\t1", "int\tCONTROL\t1", "int\tPLAYER_LEVEL\t4");
			Assert.Equal(300f, Camera.main.farClipPlane);
			Assert.Equal(260f, Terrain.activeTerrain.basemapDistance);
			Assert.Equal(25f, Terrain.activeTerrain.heightmapPixelError);
			Assert.True(Camera.main.GetComponent<UBSimplesNoisePE>().enabled);
			Assert.Contains("ARCADE_MODE1 inactive", play.Run("show ARCADE_MODE1"));
			Assert.Contains("interactable=False", play.Run("show XP_BUTTON"));
			Assert.Contains("INDICATORS_WHEEL active", play.Run("show INDICATORS_WHEEL"));
			Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
			Assert.Equal(350, GAME.BENZIN_ALL);
			Assert.Equal(4, GAME.PLAYER_LEVEL);
			Assert.Equal(1.1f, Time.timeScale);
		}

		[Fact]
		public void PauseMenuPausesResumesAndQuitsToTheMenu()
		{
			var play = Career();
			play.Run("key Escape");
			Assert.Contains("PAUSE_UI active", play.Run("show PAUSE_UI"));
			// The pause is expected to set the time scale to 0.0001 rather than 0, and resuming is
			// expected to restore the scene's 1.1.
			Assert.Equal(0.0001f, Time.timeScale);
			play.Run("tap GAME.OPEN_OPTIONS", "key Escape");
			Assert.Contains("OPTIONS active", play.Run("show OPTIONS"));
			Assert.Contains("PAUSE_MAIN inactive", play.Run("show PAUSE_MAIN"));
			play.Run("tap GAME.CLOSE_OPTIONS", "tap GAME.RESUME_GAME");
			Assert.Equal(1.1f, Time.timeScale);
			Assert.Contains("GAME_UI active", play.Run("show GAME_UI"));
			// A frame is run after confirming, since World runs queued scene loads only at the end
			// of a frame. The "scene" query before that would still report the old state.
			play.Run("key BACK", "tap GAME.OPEN_RESTART", "tap GAME.RESTART_YES", "frames 1");
			Assert.Contains("scene CARRER", play.Run("scene"));
			play.Run("key Escape", "tap GAME.OPEN_QUITMENU", "tap GAME.QUITMENU_YES", "frames 1");
			Assert.Contains("scene MENU", play.Run("scene"));
		}

		[Fact]
		public void SaveWritesTheProgressAndANewStartReadsItBack()
		{
			var play = Career("int\tCURRENT_TIME\t14", "float\tENGINE_LEVEL_\t0.3", "float\tGEAR_LEVEL_\t1", "float\tBRAKE_LEVEL_\t1", "float\tLIGHTS_LEVEL_\t1",
				"float\tDVORN_LEVEL_\t1", "float\tRUL_LEVEL_\t1", "float\tKUZOV_LEVEL_\t1", "int\tPLAYER_MONEY\t800");
			Assert.Equal(14, TOD_Time.GAME_HOUR);
			Assert.Equal(0.9f, DAMAGE_SYSTEM.CAR_LEVEL, 3);
			GAME.PLAYER_MONEY = 2500;
			DAMAGE_SYSTEM.ENGINE_LEVEL = 0.65f;
			TOD_Time.SET_HOUR = 1;
			GAME.SAVE_GAME = true;
			// The save runs over frames rather than at once, so 250 frames are played before
			// checking that the flag was cleared and the save indicator shown.
			play.Run("frames 250");
			Assert.Contains("SAVE_GAME_OBJ active", play.Run("show SAVE_GAME_OBJ"));
			Assert.False(GAME.SAVE_GAME);
			play.Restart("CARRER");
			Assert.Equal(2500, GAME.PLAYER_MONEY);
			// The hour read back is 15, one more than the starting 14, after SET_HOUR was set to 1
			// before saving.
			Assert.Equal(15, TOD_Time.GAME_HOUR);
			Assert.Equal(0.65f, DAMAGE_SYSTEM.ENGINE_LEVEL, 3);
			Assert.Equal(0.95f, DAMAGE_SYSTEM.CAR_LEVEL, 3);
		}

		[Fact]
		public void EngineStartButtonStartsTheTruckAndBringsTheDrivingUiBack()
		{
			var play = Career();
			Truck(play).engineRunning = false;
			Truck(play).handbrakeInput = 1;
			// The truck is stopped with the handbrake on and a speed of 40 is set, and the
			// engine-start prompt is then expected while the respect popup stays hidden.
			play.Run("key Escape", "tap GAME.RESUME_GAME", "drive 40", "frames 1");
			Assert.Contains("ENGINE_RUN active", play.Run("show ENGINE_RUN"));
			Assert.False(play.Active("RESPECT_UI"));
			play.Run("tap GAME.ENGINE_START", "frames 1");
			Assert.Contains("ENGINE_RUN inactive", play.Run("show ENGINE_RUN"));
			Assert.Contains("GAME_UI active", play.Run("show GAME_UI"));
			Assert.True(play.Find("Brake_button").GetComponent<UnityEngine.UI.Image>().enabled);
			// The respect popup comes back one frame after the driving UI, so it is checked only
			// after this extra frame.
			play.Run("frames 1");
			Assert.True(play.Active("RESPECT_UI"));
		}

		[Fact]
		public void PhotoModeChangesColoursTakesAShotAndLeavesByEscape()
		{
			var play = Career();
			play.Run("key Escape", "tap GAME.OPEN_PHOTOMODE");
			Assert.Contains("PHOTO_MODE1 active", play.Run("show PHOTO_MODE1"));
			var colours = Camera.main.GetComponent<CC_HueSaturationValue>();
			// Each slider value only reaches the colour effect when its change handler is tapped,
			// so the slide and the tap come in pairs.
			play.Run("slide HUE 40", "tap GAME.HUE_CHANGE", "slide BRIGHT 10", "tap GAME.BRIGHT_CHANGE");
			Assert.Equal(40f, colours.hue);
			Assert.Equal(10f, colours.value);
			play.Run("tap GAME.RESET_");
			Assert.Equal(0f, colours.hue);
			Assert.Contains("Screenshot", play.Run("tap GAME.TAKE_SCREENSHOT"));
			Assert.Contains("SHOT inactive", play.Run("show SHOT"));
			// The shot indicator is hidden right after the screenshot and expected back within 61
			// frames.
			play.Run("frames 61");
			Assert.Contains("SHOT active", play.Run("show SHOT"));
			play.Run("tap GAME.PEREMOTKA");
			Assert.Equal(1f, Time.timeScale);
			// PEREMOTKA is expected to run time at 1 for a while and then fall back to the pause
			// scale within 8 frames.
			play.Run("frames 8");
			Assert.Equal(0.0001f, Time.timeScale);
			play.Run("key Escape");
			Assert.Contains("PHOTO_MODE1 inactive", play.Run("show PHOTO_MODE1"));
			Assert.Contains("PAUSE_MAIN active", play.Run("show PAUSE_MAIN"));
			Assert.Equal(-100f, colours.saturation);
			play.Run("tap GAME.PEREMOTKA", "tap GAME.RESUME_GAME", "frames 8");
			Assert.Equal(1.1f, Time.timeScale);
		}

		[Fact]
		public void SkillsWindowOpensOutsideArcadeAndTheRespectPopupShowsTheRating()
		{
			var arcade = Career("int\tCARRER_MODE\t1");
			// With CARRER_MODE 1 the skills window must stay shut. The second Play starts a fresh
			// scene without that pref, and there the window opens.
			arcade.Run("tap GAME.OPEN_XP_WINDOW");
			Assert.Contains("XP_WINDOW inactive", arcade.Run("show XP_WINDOW"));
			var play = Career("int\tRESPECT\t5");
			play.Run("tap GAME.OPEN_XP_WINDOW");
			Assert.Contains("XP_WINDOW active", play.Run("show XP_WINDOW"));
			// RESPECT is raised to 7 after resuming, and the popup's text, bar fill and police
			// icon colour are then read after driving two frames.
			play.Run("tap GAME.RESUME_GAME", "frames 1");
			GAME.RESPECT = 7;
			play.Run("drive 30", "frames 2");
			Assert.Contains("text=\"SUSPECT\"", play.Run("show RESPECT_UI_TEXT"));
			Assert.Contains("fill=0.7", play.Run("show RESPECT_UI_POLOSA"));
			Assert.Equal(new Color(1f, 0f, 0f, 0.8f), play.Find("RESP_POLICE").GetComponent<UnityEngine.UI.Image>().color);
		}

		[Fact]
		public void WorldMapPansPlacesAndDeletesTheWaypointAndCloses()
		{
			var play = Career();
			play.Run("tap GLOBAL_MAP.SHOW_MAP", "frames 60");
			Assert.True(GLOBAL_MAP.MAPVIEW);
			Assert.Equal(1500f, Camera.main.transform.position.y);
			float x = Camera.main.transform.position.x;
			play.Run("tap GLOBAL_MAP.RIGHT_");
			// One tap on RIGHT_ is expected to move the map camera 200 units along x, checked to
			// two decimals.
			Assert.Equal(x + 200f, Camera.main.transform.position.x, 2);
			// The click after 100 frames places the waypoint. It is expected at height -5 under
			// the camera's new x, and POINT_MODE is expected to read 2.
			play.Run("tap GLOBAL_MAP.CREATE_POITNS", "frames 100", "click");
			var point = play.Find("POINT_POS").transform.position;
			Assert.Equal(-5f, point.y, 2);
			Assert.Equal(x + 200f, point.x, 1);
			Assert.Equal(2, GLOBAL_MAP.POINT_MODE);
			play.Run("tap GLOBAL_MAP.DELETE_POITNS", "frames 1");
			Assert.Empty(GameObject.FindGameObjectsWithTag("POINT_FINISH"));
			play.Run("tap GLOBAL_MAP.CLOSE_MAP", "frames 1");
			Assert.False(GLOBAL_MAP.MAPVIEW);
			Assert.Equal(1.1f, Time.timeScale);
		}

		[Fact]
		public void SectorZoneStreamsItsMapSceneInAndOut()
		{
			var play = Career();
			// "enter A B" reports a trigger contact between the collider object A and the trigger
			// B. After one frame the sector's map scene is expected to be loaded additively next
			// to CARRER.
			play.Run("enter COLLIDER_PLAYER2 SECTOR_2", "frames 1");
			Assert.Contains("scene CARRER + MAP_2", play.Run("scene"));
			Assert.Equal(2, GAME.CURRENT_SECTOR);
			// After leaving the sector the map scene must still be loaded 2700 frames later and
			// gone 60 frames after that, so the unload falls between those two counts.
			play.Run("exit COLLIDER_PLAYER2 SECTOR_2", "frames 2700");
			Assert.Contains("MAP_2", play.Run("scene"));
			play.Run("frames 60");
			Assert.DoesNotContain("MAP_2", play.Run("scene"));
			// Entering and leaving twice in a row must not leave the map scene loaded after 2800
			// frames, one more than the first wait of 2700 plus its 60.
			play.Run("enter COLLIDER_PLAYER2 SECTOR_2", "exit COLLIDER_PLAYER2 SECTOR_2", "enter COLLIDER_PLAYER2 SECTOR_2", "exit COLLIDER_PLAYER2 SECTOR_2", "frames 2800");
			Assert.DoesNotContain("MAP_2", play.Run("scene"));
		}

		[Fact]
		public void MissionStartsIsDoneAndPaysItsBonus()
		{
			var play = Career("int\tBENZIN_CURRENT\t150", "float\tENGINE_LEVEL_\t1", "float\tGEAR_LEVEL_\t1", "float\tBRAKE_LEVEL_\t1", "float\tLIGHTS_LEVEL_\t1",
				"float\tDVORN_LEVEL_\t1", "float\tRUL_LEVEL_\t1", "float\tKUZOV_LEVEL_\t1", "int\tPLAYER_MONEY\t100");
			play.Run("frames 200");
			Assert.Contains("ZADANIE_0 active", play.Run("show ZADANIE_0"));
			// Staying in the mission point completes mission 0. The money is expected to go from
			// the starting 100 to 1100, so the mission pays 1000, and the engine is expected to be
			// off.
			play.Run("stay Colliders MISSION_POINT0", "frames 100");
			Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_0"));
			Assert.Contains("ZADANIE_0 inactive", play.Run("show ZADANIE_0"));
			Assert.Equal(1100, GAME.PLAYER_MONEY);
			Assert.Equal(1, MISSION_MANAGER.CURRENT_ZADANIE);
			Assert.False(Truck(play).engineRunning);
		}

		[Fact]
		public void LowFuelOffersThePreparationPanelWithTheFuelBar()
		{
			// With 50 fuel, the preparation panel is expected after 9000 frames, and mission 1
			// must stay hidden until the fuel is raised to 120.
			var play = Career("int\tZADANIE_0\t1", "int\tBENZIN_CURRENT\t50", "float\tENGINE_LEVEL_\t1", "float\tGEAR_LEVEL_\t1", "float\tBRAKE_LEVEL_\t1",
				"float\tLIGHTS_LEVEL_\t1", "float\tDVORN_LEVEL_\t1", "float\tRUL_LEVEL_\t1", "float\tKUZOV_LEVEL_\t1");
			play.Run("frames 9000");
			Assert.Contains("podgotovka_UI active", play.Run("show podgotovka_UI"));
			Assert.Contains("ZADANIE_1 inactive", play.Run("show ZADANIE_1"));
			Assert.Contains("fill=0.2857", play.Run("show podgotovka_UI_BENZIN"));
			GAME.BENZIN_CURRENT = 120;
			play.Run("frames 1");
			Assert.Contains("ZADANIE_1 active", play.Run("show ZADANIE_1"));
		}

		[Fact]
		public void PhotoCheckpointsAndWrecksCountTowardsTheirMissions()
		{
			var play = Career("int\tZADANIE_18\t0");
			// Mission 18 is selected and its object switched on by hand, so the test does not
			// depend on the mission order.
			MISSION_MANAGER.CURRENT_ZADANIE = 18;
			play.Find("ZADANIE_18").SetActive(true);
			// Three entries reach only two distinct photo points, and the count is expected to be
			// 2, so a repeated entry at the same point must not count twice.
			play.Run("enter Colliders PHOTO_POINT0", "enter Colliders PHOTO_POINT0", "enter Colliders PHOTO_POINT1", "frames 1");
			Assert.Equal(2, MISSION_CONTROL.PHOTO_CEHCKPOINTS);
			Assert.Equal(0, PlayerPrefs.GetInt("ZADANIE_18"));
			play.Run("enter Colliders PHOTO_POINT2", "frames 1");
			Assert.Equal(1, PlayerPrefs.GetInt("ZADANIE_18"));
			Assert.True(MISSION_MANAGER.COMPLETE);
			play.Find("ZADANIE_19").SetActive(true);
			// The same wreck is entered twice and expected to count once.
			play.Run("enter COLLIDER_PLAYER2 MISSION_CAR", "enter COLLIDER_PLAYER2 MISSION_CAR");
			Assert.Equal(1, MISSION_CONTROL.DESTROYED_CARS);
		}

		[Fact]
		public void ClockDrivesThePhoneAndTheDayEndPaysRentAndOpensTheReport()
		{
			var play = Career("int\tCURRENT_TIME\t23", "int\tHOUSE_1\t1", "int\tHOUSE_ARENDA1\t100", "int\tCOMPANY\t1", "int\tDRIVER_1\t1");
			Assert.Contains("text=\"23 00\"", play.Run("show PHONE_TIME"));
			// Starting at hour 23, 3000 frames are expected to carry the clock past midnight to
			// hour 0. That triggers the rent, which is expected to be saved as 500, and opens the
			// report.
			play.Run("frames 3000");
			Assert.Equal(0, TOD_Time.GAME_HOUR);
			Assert.Equal(500, PlayerPrefs.GetInt("HOUSE_ARENDA1"));
			Assert.Contains("text=\"0 00\"", play.Run("show PHONE_TIME"));
			Assert.Contains("REPORT_UI active", play.Run("show REPORT_UI"));
			int earned = PlayerPrefs.GetInt("COMPANY_MONEY24");
			Assert.True(earned >= 2000);
			Assert.Equal(earned, PlayerPrefs.GetInt("COMPANY_MONEY_ALL"));
			// Integer arithmetic. With earned at 2000, the player is expected to get 2000 × 40 /
			// 100 = 800 minus the 500 rent, that is 300.
			Assert.Equal(earned * 40 / 100 - 500, GAME.PLAYER_MONEY);
		}

		[Fact]
		public void BookPageOpensTheBookAtItsPageAndIsCounted()
		{
			var play = Career("int\tALL_BOOK\t2");
			// The pickup is expected to open the book at page 3 only, mark BOOK_3 and raise
			// ALL_BOOK from 2 to 3. After a restart, the collected page object is expected to be
			// gone.
			play.Run("enter Colliders BOOK_PAGE3", "frames 1");
			Assert.Contains("BOOK_UI active", play.Run("show BOOK_UI"));
			Assert.Contains("BOOK_PAGE_3 active", play.Run("show BOOK_PAGE_3"));
			Assert.Contains("BOOK_PAGE_2 inactive", play.Run("show BOOK_PAGE_2"));
			Assert.Equal(1, PlayerPrefs.GetInt("BOOK_3"));
			Assert.Equal(3, PlayerPrefs.GetInt("ALL_BOOK"));
			play.Restart("CARRER");
			play.Run("frames 1");
			Assert.Null(play.Find("BOOK_PAGE3"));
		}

		[Fact]
		public void RadioPlaysTheStationsSongsAndStops()
		{
			var play = Career("float\tRADIO_VOLUME\t0.05");
			play.Run("tap RADIO_.OPEN_RADIO", "tap RADIO_.PLAY_BUTTON", "frames 20");
			Assert.Contains("ELECTRO_SONG_", play.Run("show SONG_TITLE"));
			Assert.Equal(0.5f, play.Find("RADIO_MANAGER").GetComponent<AudioSource>().volume, 3);
			play.Run("tap RADIO_.NEXT_BUTTON", "frames 20");
			Assert.Contains("ROCK_SONG_", play.Run("show SONG_TITLE"));
			// Slot 4, the own-music player, is in the cycle once MP3_FUNCTION is 1; with no music found it waits.
			RADIO_.MP3_FUNCTION = 1;
			// Two steps back from the second station are expected to land on slot 4, which turns
			// the music player component on.
			play.Run("tap RADIO_.PREV_BUTTON", "tap RADIO_.PREV_BUTTON", "frames 5");
			Assert.True(play.Find("RADIO_MANAGER").GetComponent<MusicPlayer>().enabled);
			// World.Report logs each exception thrown by a script's message or coroutine with the
			// prefix EXCEPTION, so this checks that none was logged.
			Assert.DoesNotContain("EXCEPTION", play.Output);
			play.Run("tap RADIO_.NEXT_BUTTON");
			Assert.False(play.Find("RADIO_MANAGER").GetComponent<MusicPlayer>().enabled);
			play.Run("tap RADIO_.STOP_BUTTON", "tap RADIO_.CLOSE_RADIO");
			Assert.Contains("RADIO_MANAGER inactive", play.Run("show RADIO_MANAGER"));
			Assert.Contains("RADIO_OBJ inactive", play.Run("show RADIO_OBJ"));
		}

		[Fact]
		public void MusicPlayerLoadsItsFolderAndSteps()
		{
			// The three empty files are created under a fixed folder with a distinctive name
			// prefix, and they are deleted in the finally block even when an assert fails.
			const string folder = "/mnt/sdcard/ZIL130_Music";
			var songs = new[] { "a", "b", "c" }.Select(n => Path.Combine(folder, "game-tests-" + n + ".mp3")).ToArray();
			Directory.CreateDirectory(folder);
			foreach (var song in songs) File.WriteAllText(song, "");
			try
			{
				var play = Career();
				RADIO_.MP3_FUNCTION = 1;
				play.Run("tap RADIO_.OPEN_RADIO", "tap RADIO_.PLAY_BUTTON", "tap RADIO_.PREV_BUTTON", "frames 1", "tap MusicPlayer.NEXT");
				var first = play.Run("show SONG");
				// NEXT then PREV must return to the same song. A further PREV must then give a
				// different one out of the three.
				play.Run("tap MusicPlayer.NEXT", "tap MusicPlayer.PREV");
				Assert.Equal(first, play.Run("show SONG"));
				play.Run("tap MusicPlayer.PREV");
				Assert.NotEqual(first, play.Run("show SONG"));
				Assert.Contains(".mp3", first);
			}
			finally { foreach (var song in songs) File.Delete(song); }
		}

		[Fact]
		public void SpeedCameraFinesOnceAndItsWarningLights()
		{
			var play = Career("int\tPLAYER_MONEY\t1000");
			// At 70 nothing is fined. At 95 two stays are expected to give one fine of 600, taking
			// the money from 1000 to 400.
			play.Run("drive 70", "frames 1", "stay Colliders RADAR");
			Assert.Contains("SHTRAF_WINDOW inactive", play.Run("show SHTRAF_WINDOW"));
			play.Run("drive 95", "frames 1", "stay Colliders RADAR", "stay Colliders RADAR");
			Assert.Contains("SHTRAF_WINDOW active", play.Run("show SHTRAF_WINDOW"));
			Assert.Equal(400, GAME.PLAYER_MONEY);
			Assert.Contains("text=\"95 Km/h\"", play.Run("show RADAR_YOU_SPEED"));
			play.Run("move ZIL130_MAIN 500 0 790");
			// Twenty frames of staying in the warning zone are played before the warning light is
			// checked.
			for (int i = 0; i < 20; i++) play.Run("stay Colliders RADAR_ZONE", "frames 1");
			Assert.Contains("RADAR_LIGHT active", play.Run("show RADAR_LIGHT"));
			// With the anti-radar, a camera that let the truck pass on its one roll fines no more.
			GAME.ANTIRADAR_ = 1;
			// i == 0 forces at least one reload, since the fine window is still open from before.
			// Further reloads follow until a pass leaves it shut, capped at 50 tries.
			for (int i = 0; i < 50 && (i == 0 || play.Active("SHTRAF_WINDOW")); i++) play.Run("load CARRER", "drive 95", "frames 1", "stay Colliders RADAR");
			for (int i = 0; i < 50; i++) play.Run("stay Colliders RADAR");
			Assert.False(play.Active("SHTRAF_WINDOW"));
		}

		[Fact]
		public void WaterDepthWipersFanHandbrakeAndHints()
		{
			var play = Career("int\tGAME_JOYSTICK\t1", "float\tHAND_BRAKE_\t0.005", "int\tHINTS\t1");
			// The water level is expected to be 2 with the truck at height 28 and 0 at height 30.
			play.Run("move ZIL130_MAIN 800 28 900", "stay Colliders WATER");
			Assert.Equal(2, WEATHER_CONTROL.WATER_LEVEL_);
			play.Run("move ZIL130_MAIN 800 30 900", "stay Colliders WATER");
			Assert.Equal(0, WEATHER_CONTROL.WATER_LEVEL_);
			play.Run("move ZIL130_MAIN 0 0 0", "key DVORNIKI_JOYSTICK");
			Assert.Contains("DVORN_LEFT active", play.Run("show DVORN_LEFT"));
			play.Run("click");
			Assert.True(play.Find("motor").GetComponent<rotate>().enabled);
			play.Run("frames 100");
			Assert.Contains("interactable=False", play.Run("show Brake_button"));
			Assert.Contains("fill=0", play.Run("show HANDBRAKE_BAR"));
			HINT_.HINT = false;
			// The hint trigger is entered again until HINT_.HINT turns true, at most 60 times, and
			// the hint type 3 is then expected.
			for (int i = 0; i < 60 && !HINT_.HINT; i++) play.Run("enter COLLIDER_PLAYER2 HINT");
			Assert.Equal(3, HINT_.HINT_TYPE);
		}

		[Fact]
		public void CrashIntoASolidObjectAboveThirtyFiveCountsTheAccidentAndLowersTheBody()
		{
			var play = Career("float\tKUZOV_LEVEL_\t1", "int\tDTP_ALL\t2");
			// The first hit comes at speed 20 and the second is against RADAR. The asserts expect
			// neither to count as an accident or to lower the body.
			play.Run("drive 20", "frames 1", "collide enter ZIL130_MAIN BARRIER", "drive 50", "frames 1", "collide enter ZIL130_MAIN RADAR", "frames 1");
			Assert.Equal(2, GAME.DTP_ALL);
			Assert.Equal(1f, DAMAGE_SYSTEM.KUZOV_LEVEL);
			// The third hit, against BARRIER while the speed is still 50, is expected to count.
			// DTP_ALL goes from 2 to 3 and the body from 1 to 0.95, both read from prefs after the
			// save tap.
			play.Run("collide enter ZIL130_MAIN BARRIER", "frames 1", "tap GAME.SAVE_GAME_");
			Assert.Equal(3, PlayerPrefs.GetInt("DTP_ALL"));
			Assert.Equal(0.95f, PlayerPrefs.GetFloat("KUZOV_LEVEL_"), 3);
			DAMAGE_SYSTEM.KUZOV_LEVEL = 0.02f;
			GAME.CARGO_MODE = 1;
			// A 0.05 drop from 0.02 would give -0.03, but the body level is expected to stop at 0.
			// With cargo mode on, the cargo is expected to be marked as damaged.
			play.Run("collide enter ZIL130_MAIN BARRIER", "frames 1");
			Assert.Equal(0f, DAMAGE_SYSTEM.KUZOV_LEVEL);
			Assert.True(CARGO_CONTROL.DAMAGED);
			// A shot raises the cargo damage itself: the body step that follows does not raise it again.
			CARGO_CONTROL.DAMAGED = false;
			DAMAGE_SYSTEM.CRASH_ = true;
			play.Run("frames 1");
			Assert.False(CARGO_CONTROL.DAMAGED);
		}

		[Fact]
		public void DeepWaterKeepsTheSplashAboveTheSurface()
		{
			var play = Career();
			// Inside the deep-water trigger the truck is expected to count as in water at both
			// heights, 31 and 33. Only leaving the trigger clears it.
			play.Run("move ZIL130_MAIN 800 31 900", "drive 10", "frames 1", "enter Colliders DEEP_WATER", "stay Colliders WATER");
			Assert.True(WATER_CONTROL.IN_WATER);
			play.Run("move ZIL130_MAIN 800 33 900", "stay Colliders WATER");
			Assert.True(WATER_CONTROL.IN_WATER);
			play.Run("exit Colliders DEEP_WATER", "stay Colliders WATER");
			Assert.False(WATER_CONTROL.IN_WATER);
		}

		[Fact]
		public void CareerGoalsScreenCountsTheGoalsReached()
		{
			// Starts in the MENU scene rather than the career, with the first launch already done
			// and career progress saved, and then opens the goals screen from the career menu.
			var play = new Play("MENU", "int\tFIRST_LAUNCH\t1", "int\tCARRER\t1", "int\tPLAYER_LEVEL\t15", "int\tPLAYER_KILOMETER_ALL\t1000");
			play.Run("tap MENU_MANAGER.OPEN_CARRER", "frames 1", "tap CARRER_MANAGER.OPEN_TARGETS", "frames 1");
			Assert.Contains("TARGETS_UI active", play.Run("show TARGETS_UI"));
			Assert.Contains("fill=0.2", play.Run("show PROGRESS_IMG"));
			Assert.Contains("text=\"Not done\"", play.Run("show TARGET0"));
		}
	}
}
