/*
 * Covers the menu scene: the first-launch welcome and language, options that write PlayerPrefs
 * keys and apply them to engine settings, the two reset actions, the career screens with profile
 * creation and the garage shop, the mode pages with locks, medals and totals, the season cup and
 * the add-on pages. Money and keys are often set straight through PlayerPrefs or GAME statics,
 * then a frame or a CHECK tap lets the screen pick them up. Restart stands in for the next launch
 * on the same prefs folder. Actions that quit print quit, and PlayerPrefs.Reload then reads back
 * what they saved.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MenuTests
	{
		[Fact]
		public void NextStartAppliesTheStoredSettingsAndKeepsTheWelcomeClosed()
		{
			var play = new Play("MENU");
			// These keys are written after the first start, so only the Restart below can apply
			// them.
			PlayerPrefs.SetInt("TEXTURE", 1);
			PlayerPrefs.SetInt("FILTER", 2);
			PlayerPrefs.SetInt("SHADOW", 1);
			PlayerPrefs.SetInt("VINTAGE", 1);
			PlayerPrefs.SetInt("RESOLUTION", 50);
			play.Restart("MENU");
			// The first start has already happened, so the welcome stays closed.
			Assert.Contains("WELCOME_ inactive", play.Run("show WELCOME_"));
			Assert.Contains("SHADOW active", play.Run("show SHADOW"));
			Assert.Equal(1, QualitySettings.level);
			Assert.Equal(AnisotropicFiltering.ForceEnable, QualitySettings.anisotropicFiltering);
			// RESOLUTION 50 gives half the stored SCR_WIDTH.
			Assert.Equal(PlayerPrefs.GetInt("SCR_WIDTH") / 2, Screen.width);
			Assert.True(Camera.main.GetComponent<CC_Vintage>().enabled);
		}

		[Fact]
		public void WelcomeSwitchesTheLanguageAndTheLabelsFollow()
		{
			var play = new Play("MENU");
			// Each CHANGE tap flips between RUSSIAN and ENGLISH, in LANGUAGE and GAME.LANGUAGE;
			// the welcome text, flag sprite and menu labels follow, and three taps end on Russian.
			play.Run("tap CHANGE_LANG.CHANGE");
			Assert.Equal("RUSSIAN", PlayerPrefs.GetString("LANGUAGE"));
			Assert.Contains("text=\"Добро Пожаловать!\"", play.Run("show TEXT3"));
			play.Run("tap CHANGE_LANG.CHANGE");
			Assert.Equal("ENGLISH", GAME.LANGUAGE);
			Assert.Contains("sprite=ENG", play.Run("show IMG"));
			play.Run("tap CHANGE_LANG.CHANGE", "tap MENU_MANAGER.CLOSE_WELCOME");
			Assert.Contains("MAIN_MENU_UI active", play.Run("show MAIN_MENU_UI"));
			Assert.Contains("LABEL_ENG inactive", play.Run("show LABEL_ENG"));
			Assert.Contains("LABEL_RUS active", play.Run("show LABEL_RUS"));
			// After a restart the banner, the flag objects and the loading tip are still Russian,
			// so the choice is read back from PlayerPrefs.
			play.Restart("MENU");
			Assert.Contains("sprite=RUS", play.Run("show BANNER"));
			Assert.True(play.Active("RUS"));
			Assert.False(play.Active("ENG"));
			// An unprefixed LOAD_LEVEL is enough, since only the loading text is checked.
			play.Run("tap MENU_MANAGER.OPEN_PARKING", "frames 1", "tap PARKING_LEVELS.LOAD_LEVEL");
			Assert.Contains("Совет дня", play.Run("show LOADING"));
		}

		[Fact]
		public void OptionsWriteTheirKeysApplyThemAndRepaint()
		{
			var play = new Play("MENU");
			// SET_CONTROL_2 stores CONTROL as 1 and turns on steering-wheel steering.
			play.Run("tap MENU_MANAGER.OPEN_OPTIONS", "tap OPTIONS_MANAGER.OPEN_CONTROL", "tap OPTIONS_MANAGER.SET_CONTROL_2");
			Assert.Equal(1, PlayerPrefs.GetInt("CONTROL"));
			Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
			// A slider only moves its value; the matching CHANGE tap stores and applies it. Speed
			// 8 stores 0.8 and sets button sensitivity to 1.2; volume 50 stores 0.5 and the
			// listener volume reads 5.
			play.Run("slide SPEED_CONTROL_ 8", "tap OPTIONS_MANAGER.CHANGE_CONTROL_SPEED", "slide MASTER_VOLUME_ 50", "tap OPTIONS_MANAGER.CHANGE_MASTER_VOLUME");
			Assert.Equal(0.8f, PlayerPrefs.GetFloat("CONTROL_SPEED"), 3);
			Assert.Equal(1.2f, RCC_Settings.instance.UIButtonSensitivity, 3);
			Assert.Equal(0.5f, PlayerPrefs.GetFloat("MASTER_VOLUME"), 3);
			Assert.Equal(5f, AudioListener.volume, 3);
			play.Run("tap OPTIONS_MANAGER.CLOSE_CONTROL", "tap OPTIONS_MANAGER.OPEN_VIDEO", "tap OPTIONS_MANAGER.SET_FILTER_HIGH", "tap OPTIONS_MANAGER.SET_TRAFFIC_HIGH", "tap OPTIONS_MANAGER.SET_VIDEO_60");
			Assert.Equal(AnisotropicFiltering.ForceEnable, QualitySettings.anisotropicFiltering);
			Assert.Equal(2, PlayerPrefs.GetInt("TRAFFIC"));
			Assert.Equal(60, PlayerPrefs.GetInt("RESOLUTION"));
			// The slider goes to 0 without its CHANGE tap, so closing the page repaints it from
			// the stored 8.
			play.Run("slide SPEED_CONTROL_ 0", "tap OPTIONS_MANAGER.CLOSE_VIDEO");
			Assert.Contains("value=8", play.Run("show SPEED_CONTROL_"));
			// Choosing Russian in options stores it and the MENU scene is running again one frame
			// later.
			play.Run("tap OPTIONS_MANAGER.SET_LANGUAGE_RUS", "frames 1");
			Assert.Equal("RUSSIAN", PlayerPrefs.GetString("LANGUAGE"));
			Assert.Contains("scene MENU", play.Run("scene"));
		}

		[Fact]
		public void ResetSettingsPutsTheFirstLaunchValuesBackSavesAndQuits()
		{
			var play = new Play("MENU");
			// Control 3 and shadows on are set so the reset can be seen putting both back to 0.
			play.Run("tap MENU_MANAGER.OPEN_OPTIONS", "tap OPTIONS_MANAGER.SET_CONTROL_3", "tap OPTIONS_MANAGER.SET_SHADOW_ON");
			PlayerPrefs.SetInt("PLAYER_MONEY", 4321);
			// Run returns only what these commands printed, so quit shows the reset ends the game.
			// After Reload both settings read 0, while PLAYER_MONEY keeps 4321.
			Assert.Contains("quit", play.Run("tap OPTIONS_MANAGER.CONFIRM_DELETE_ALL_SETTING"));
			PlayerPrefs.Reload();
			Assert.Equal(0, PlayerPrefs.GetInt("CONTROL"));
			Assert.Equal(0, PlayerPrefs.GetInt("SHADOW"));
			Assert.Equal(4321, PlayerPrefs.GetInt("PLAYER_MONEY"));
		}

		[Fact]
		public void DeleteAllSavesResetsProgressKeepsFirstLaunchSavesAndQuits()
		{
			var play = new Play("MENU");
			// A career flag, an opened level, a medal and a season cup are seeded so each reset
			// can be seen.
			PlayerPrefs.SetInt("CARRER", 1);
			PlayerPrefs.SetInt("PARKING5", 1);
			PlayerPrefs.SetInt("PARKING_MEDAL5", 1);
			PlayerPrefs.SetInt("PARKING_SEASON_1", 3);
			play.Run("tap MENU_MANAGER.OPEN_OPTIONS");
			Assert.Contains("quit", play.Run("tap OPTIONS_MANAGER.CONFIRM_DELETE_ALL_SAVES"));
			PlayerPrefs.Reload();
			Assert.Equal(0, PlayerPrefs.GetInt("CARRER"));
			Assert.Equal(0, PlayerPrefs.GetInt("PARKING5"));
			// Medals return to 4, not 0; the level and cup clear, and FIRST_LAUNCH stays 1 so the
			// welcome does not return.
			Assert.Equal(4, PlayerPrefs.GetInt("PARKING_MEDAL5"));
			Assert.Equal(0, PlayerPrefs.GetInt("PARKING_SEASON_1"));
			Assert.Equal(1, PlayerPrefs.GetInt("FIRST_LAUNCH"));
		}

		[Fact]
		public void CareerMenuShowsTheMoneyAndTheSummaryOnceACareerExists()
		{
			var play = new Play("MENU");
			play.Run("tap MENU_MANAGER.CLOSE_WELCOME", "tap MENU_MANAGER.OPEN_CARRER", "frames 1");
			// With no CARRER key neither Continue nor the summary box shows.
			Assert.Contains("CONTINUE_BUTTON inactive", play.Run("show CONTINUE_BUTTON"));
			Assert.Contains("INFO_BOX inactive", play.Run("show INFO_BOX"));
			PlayerPrefs.SetInt("CARRER", 1);
			PlayerPrefs.SetInt("PLAYER_MONEY", -300);
			PlayerPrefs.SetInt("ORDERS", 12);
			PlayerPrefs.SetInt("BOOK_3", 1);
			// The screen does not notice the new keys until CHECK_CONTINUE is tapped.
			play.Run("tap CARRER_MANAGER.CHECK_CONTINUE", "frames 1");
			Assert.Contains("CONTINUE_BUTTON active", play.Run("show CONTINUE_BUTTON"));
			Assert.Contains("GARAGE_BUTTON active", play.Run("show GARAGE_BUTTON"));
			Assert.Contains("text=\"-300 Rub\"", play.Run("show PLAYER_MONEY"));
			// Negative money prints as -300 Rub and is painted red.
			Assert.Equal(Color.red, play.Find("PLAYER_MONEY").GetComponent<UnityEngine.UI.Text>().color);
			Assert.Contains("text=\"12\"", play.Run("show ORDERS"));
			// Only BOOK_3 is set, so one book of 17 is counted.
			Assert.Contains("1 / 17", play.Run("show BOOKS"));
		}

		[Fact]
		public void NewProfileTakesTheDifficultyModeAndPlateAndContinueStartsTheCareer()
		{
			var play = new Play("MENU");
			play.Run("tap MENU_MANAGER.CLOSE_WELCOME", "tap MENU_MANAGER.OPEN_CARRER", "tap MENU_MANAGER.OPEN_NEW_CARRER", "tap MENU_MANAGER.ACCEPT_NEW_CARRER",
				"tap CARRER_PROFILE.LOW_BALANS", "tap CARRER_PROFILE.SIMULATOR", "type FILED1 А123ВС", "tap CARRER_PROFILE.END_NOMER", "frames 1");
			Assert.Contains("interactable=False", play.Run("show CREATE_BUTTON"));
			play.Run("type FILED2", "tap CARRER_PROFILE.END_NOMER2", "frames 1");
			Assert.Contains("interactable=False", play.Run("show CREATE_BUTTON"));
			Assert.Equal("18", PlayerPrefs.GetString("REGION"));
			// Region 116 completes the profile and enables Create.
			play.Run("type FILED2 116", "tap CARRER_PROFILE.END_NOMER2", "frames 1");
			Assert.Contains("interactable=True", play.Run("show CREATE_BUTTON"));
			play.Run("tap CARRER_PROFILE.CREATE_PROFILE", "tap MENU_MANAGER.ACCEPT_NEW_CARRER2", "frames 1");
			Assert.Equal("А123ВС", PlayerPrefs.GetString("NOMER"));
			// With the choices tapped above, CARRER_MODE is 0 and the started career holds 10000.
			Assert.Equal(0, PlayerPrefs.GetInt("CARRER_MODE"));
			play.Run("tap CARRER_MANAGER.CONTINUE", "frames 1");
			Assert.Contains("scene CARRER", play.Run("scene"));
			Assert.Equal(10000, GAME.PLAYER_MONEY);
		}

		[Fact]
		public void GarageThemeIsBoughtWhenAffordable()
		{
			var play = new Play("MENU", "int\tFIRST_LAUNCH\t1", "int\tCARRER\t1", "int\tPLAYER_MONEY\t5000");
			play.Run("tap MENU_MANAGER.OPEN_CARRER", "frames 1", "tap CARRER_MANAGER.OPEN_DESIGN", "tap GARAGE_THEME.NEXT");
			// The next theme costs 4000 against 5000, so Buy is enabled; buying stores
			// GARAGE_DESIGN 1 and leaves 1000, too little for the theme after it.
			Assert.Contains("text=\"4000 Rub\"", play.Run("show COST"));
			Assert.Contains("interactable=True", play.Run("show THEME_BUY"));
			play.Run("tap GARAGE_THEME.BUY");
			Assert.Equal(1, PlayerPrefs.GetInt("GARAGE_DESIGN"));
			Assert.Equal(1000, PlayerPrefs.GetInt("PLAYER_MONEY"));
			play.Run("tap GARAGE_THEME.NEXT");
			Assert.Contains("interactable=False", play.Run("show THEME_BUY"));
		}

		[Fact]
		public void SkinsAndItemsAreBoughtWhenAffordableAndApplied()
		{
			// CURRENT_SKIN -1 starts with no skin applied.
			var play = new Play("MENU", "int\tFIRST_LAUNCH\t1", "int\tCARRER\t1", "int\tPLAYER_MONEY\t5000", "int\tCURRENT_SKIN\t-1");
			play.Run("tap MENU_MANAGER.OPEN_CARRER", "frames 1", "tap CARRER_MANAGER.OPEN_GARAGE", "frames 1");
			Assert.Contains("text=\"8000 Rub\"", play.Run("show SKIN_TILE_PRICE"));
			play.Run("tap SKIN_TILE:SKIN_.SELECT", "frames 1");
			// The first skin costs 8000 against 5000, so Buy stays disabled until money rises to
			// 20000 and a frame repaints the tile.
			Assert.Contains("interactable=False", play.Run("show SKIN_TILE_BUY"));
			GAME.PLAYER_MONEY = 20000;
			play.Run("frames 1");
			Assert.Contains("interactable=True", play.Run("show SKIN_TILE_BUY"));
			play.Run("tap SKIN_TILE:SKIN_.BUY");
			// 20000 - 8000 = 12000 is written back to PlayerPrefs.
			Assert.Equal(12000, PlayerPrefs.GetInt("PLAYER_MONEY"));
			Assert.Contains("text=\"Purchased\"", play.Run("show SKIN_TILE_PRICE"));
			Assert.Contains("interactable=True", play.Run("show SKIN_TILE_APPLY"));
			play.Run("tap SKIN_TILE:SKIN_.APPLY_");
			Assert.Contains("text=\"Applied\"", play.Run("show SKIN_TILE_PRICE"));
			// Applying a second skin turns the first back to Purchased and stores CURRENT_SKIN 3.
			play.Run("tap SKIN_TILE2:SKIN_.SELECT", "tap SKIN_TILE2:SKIN_.BUY", "tap SKIN_TILE2:SKIN_.APPLY_");
			Assert.Contains("text=\"Applied\"", play.Run("show SKIN_TILE2_PRICE"));
			Assert.Contains("text=\"Purchased\"", play.Run("show SKIN_TILE_PRICE"));
			Assert.Equal(3, PlayerPrefs.GetInt("CURRENT_SKIN"));
			play.Run("tap ITEM_TILE:SKIN_.SELECT_ITEM", "tap ITEM_TILE:SKIN_.BUY");
			// The second skin and the item together take money from 12000 to 4000.
			Assert.Equal(4000, PlayerPrefs.GetInt("PLAYER_MONEY"));
			Assert.Contains("text=\"Purchased\"", play.Run("show ITEM_TILE_PRICE"));
			play.Run("tap ITEM_TILE:SKIN_.APPLY_");
			// Applying an item stores ITEM_1 as 2 and leaves the applied skin in place.
			Assert.Equal(2, PlayerPrefs.GetInt("ITEM_1"));
			Assert.Contains("text=\"Applied\"", play.Run("show ITEM_TILE_PRICE"));
			Assert.Contains("text=\"Applied\"", play.Run("show SKIN_TILE2_PRICE"));
		}

		[Fact]
		public void ModeLevelsShowLocksMedalsAndTotalsAndLoadTheirScene()
		{
			// PARKING1 opens level 1 and medal 2 shows SILVER; PARKING_MEDAL20 at 4 keeps racing
			// closed, and with no TRAFFIC20 key rally is closed too.
			var play = new Play("MENU", "int\tFIRST_LAUNCH\t1", "int\tPARKING1\t1", "int\tPARKING_MEDAL0\t1", "int\tPARKING_MEDAL1\t2", "int\tPARKING_MEDAL25\t1", "int\tPARKING_MEDAL20\t4", "int\tTRAFFIC3\t2");
			play.Run("tap MENU_MANAGER.OPEN_PARKING", "frames 1");
			Assert.Contains("interactable=True", play.Run("show PARKING1"));
			Assert.Contains("interactable=False", play.Run("show PARKING2"));
			Assert.Contains("sprite=SILVER", play.Run("show PARKING_MEDAL1"));
			// The score totals follow the seeded medals: 18 on the first page, 10 on the second
			// after NEXT.
			Assert.Contains("\" 18 scores\"", play.Run("show PARKING_SCORES1"));
			play.Run("tap PARKING_MANAGER.NEXT");
			Assert.Contains("\" 10 scores\"", play.Run("show PARKING_SCORES2"));
			play.Run("tap MENU_MANAGER.CLOSE_PARKING", "tap MENU_MANAGER.OPEN_RACING", "tap MENU_MANAGER.OPEN_RALLY");
			Assert.Contains("CLOSED_RACING active", play.Run("show CLOSED_RACING"));
			Assert.Contains("CLOSED_RALLY active", play.Run("show CLOSED_RALLY"));
			// NEXT then PREV brings the traffic page back to its first tiles, whose total reads 5.
			play.Run("tap MENU_MANAGER.CLOSE_CLOSE_RALLY", "tap MENU_MANAGER.CLOSE_CLOSE_RACING", "tap MENU_MANAGER.OPEN_TRAFFIC", "frames 1", "tap TRAFFIC_MANAGER.NEXT", "tap TRAFFIC_MANAGER.PREV");
			Assert.Contains("\" 5 scores\"", play.Run("show TRAFFIC_SCORES1"));
			play.Run("tap TRAFFIC_LEVELS.LOAD_LEVEL", "frames 1");
			Assert.Contains("scene TRAFFIC", play.Run("scene"));
			// The unprefixed LOAD_LEVEL opens traffic level 0 with its checkpoint target.
			Assert.Equal(0, TRAFFIC_MANAGMENT.ID);
			Assert.Equal("CHECKPOINTS", TRAFFIC_MANAGMENT.TARGET);
		}

		[Fact]
		public void SeasonCupIsAwardedSavedAndShown()
		{
			var prefs = new System.Collections.Generic.List<string> { "int\tFIRST_LAUNCH\t1" };
			// Racing medals 21 to 30 and 0 to 10 are all 1, twenty-one in total; opening racing
			// then awards season 1 a cup stored as 3 and shown as bronze, while season 2 stays 0.
			for (int i = 0; i < 10; i++) prefs.Add("int\tRACING_MEDAL" + (21 + i) + "\t1");
			for (int i = 0; i < 11; i++) prefs.Add("int\tRACING_MEDAL" + i + "\t1");
			prefs.Add("int\tPARKING_MEDAL20\t1");
			var play = new Play("MENU", prefs.ToArray());
			play.Run("tap MENU_MANAGER.OPEN_RACING", "frames 40");
			Assert.Equal(3, PlayerPrefs.GetInt("RACING_SEASON_1"));
			Assert.Equal(0, PlayerPrefs.GetInt("RACING_SEASON_2"));
			Assert.Contains("KUBOK_UI active", play.Run("show KUBOK_UI"));
			Assert.Contains("BRONZE CUP", play.Run("show KUBOK_TEXT"));
			// Exactly one cup object carries the KUBOK tag.
			Assert.Single(GameObject.FindGameObjectsWithTag("KUBOK"));
			play.Run("tap MENU_MANAGER.CLOSE_KUBOK", "tap MENU_MANAGER.OPEN_PRIZES", "tap MENU_MANAGER.NEXT_PRIZE");
			// NEXT_PRIZE moves the prize camera to z -3.54.
			Assert.Equal(-3.54f, play.Find("CAMERA_3").transform.position.z, 2);
			play.Run("tap MENU_MANAGER.PREV_PRIZE", "tap MENU_MANAGER.CLOSE_PRIZES");
			Assert.Contains("ADDON_MENU_UI active", play.Run("show ADDON_MENU_UI"));
		}

		[Fact]
		public void AddOnMenuOpensItsPagesAndLinksAndQuits()
		{
			var play = new Play("MENU", "int\tFIRST_LAUNCH\t1");
			play.Run("tap MENU_MANAGER.OPEN_HISTORY");
			Assert.Contains("HISTORY_UI active", play.Run("show HISTORY_UI"));
			// The gallery and share buttons print the platform calls they make.
			Assert.Contains("Android com.gs.launchgallery.UnityBinder.openCameraGallery", play.Run("tap MENU_MANAGER.OPEN_GALLERY", "tap MENU_MANAGER.OPEN_GALLERY_"));
			Assert.Contains("OpenURL http://twitter.com/intent/tweet?text=", play.Run("tap MENU_MANAGER.OPEN_FB_URL"));
			play.Run("tap MENU_MANAGER.OPEN_RATE_URL");
			// Rate stores RATE_AFTER_GAME 2.
			Assert.Equal(2, PlayerPrefs.GetInt("RATE_AFTER_GAME"));
			play.Run("tap MENU_MANAGER.QUIT", "tap MENU_MANAGER.QUIT_NO");
			// Output covers the whole run: after QUIT_NO no quit has printed at all, and by the
			// end no EXCEPTION appears anywhere.
			Assert.DoesNotContain("quit", play.Output);
			Assert.Contains("quit", play.Run("tap MENU_MANAGER.QUIT", "tap MENU_MANAGER.QUIT_YES"));
			Assert.DoesNotContain("EXCEPTION", play.Output);
		}
	}
}
