// The player's scene tables: the objects that each scene's scripts find by name, tag or path, the scripts
// that scene runs, and the references that must point at one shared object. Everything else is blank (Table).
using UnityEngine;
using static Player.Table;

namespace Player
{
	static class Scenes
	{
		/// <summary>The build's scenes, by index: MENU is 0.</summary>
		public static readonly string[] Names = { "MENU", "CARRER", "PARKING", "RACING", "RALLY", "TRAFFIC" };

		public static void Build(string name)
		{
			Debug.Log("scene " + name);
			switch (name)
			{
				case "MENU": Menu(); break;
				case "CARRER": Carrer(); break;
				default: Debug.Log("scene " + name + " has no table"); break;
			}
			Finish();
		}

		static GameObject MainCamera(string name = "Main Camera", GameObject parent = null)
		{
			var camera = Obj(name, parent, tag: "MainCamera");
			camera.Add<Camera>();
			return camera;
		}

		static void Menu()
		{
			var camera = MainCamera();
			var canvas = Obj("Canvas");
			var menu = Obj("MENU_MANAGER").Add<MENU_MANAGER>();
			menu.CAMERA_1 = camera;
			menu.CAMERA_2 = MainCamera("CAMERA_2");
			menu.CAMERA_3 = MainCamera("CAMERA_3");
			menu.BLUR = camera.Add<UnityStandardAssets.ImageEffects.BlurOptimized>();
			menu.GARAGE_TEXTURE = Blanks<Texture>(7, "GARAGE_TEXTURE");
			foreach (var cup in new[] { "GOLD", "SILVER", "BRONZE" })
				typeof(MENU_MANAGER).GetField(cup + "_KUBOK_PREFAB").SetValue(menu, Prefab(cup + "_KUBOK", "KUBOK"));
			foreach (var shelf in new[] { "PARKING", "RALLY", "RACING", "VOSXOD", "TRAFFIC" })
				typeof(MENU_MANAGER).GetField(shelf + "_KUBOK").SetValue(menu, Blanks<GameObject>(3, shelf + "_KUBOK"));

			menu.MAIN_MENU_UI = Obj("MAIN_MENU_UI", canvas);
			Obj("LABEL_RUS", menu.MAIN_MENU_UI).Add<CHECK_LANG_>().RUS = true;
			Obj("LABEL_ENG", menu.MAIN_MENU_UI).Add<CHECK_LANG_>().ENG = true;
			Obj("TUTORIAL", menu.MAIN_MENU_UI).Add<TUT_CAHNGE>();
			Obj("BANNER", menu.MAIN_MENU_UI).Add<SET_IMG_>();
			menu.WELCOME_ = Obj("WELCOME_", canvas, false);
			Obj("LANGUAGE_BUTTON", menu.WELCOME_).Add<CHANGE_LANG>();
			menu.OPTIONS = Obj("OPTIONS", canvas, false);
			menu.OPTIONS.Add<OPTIONS_MANAGER>();

			menu.CARRER_MENU = Obj("CARRER_MENU", canvas, false);
			var carrer = menu.CARRER_MENU.Add<CARRER_MANAGER>();
			carrer.BLUR = menu.BLUR;
			carrer.INFO_BOX = Obj("INFO_BOX", menu.CARRER_MENU, false);
			carrer.INFO_BOX.Add<INFO_BOX_CARRER>();
			carrer.DESIGN_UI = Obj("DESIGN_UI", menu.CARRER_MENU, false);
			carrer.DESIGN_UI.Add<GARAGE_THEME>().GARAGE_TEXTURE = menu.GARAGE_TEXTURE;
			carrer.DESIGN_UI.GetComponent<GARAGE_THEME>().SPR_GARAGE = Blanks<Sprite>(7, "SPR_GARAGE");
			carrer.DESIGN_UI.GetComponent<GARAGE_THEME>().BUY_ = Obj("THEME_BUY", carrer.DESIGN_UI).Add<UnityEngine.UI.Button>();
			carrer.GARAGE_UI = Obj("GARAGE_UI", menu.CARRER_MENU, false);
			var skin = Obj("SKIN_TILE", carrer.GARAGE_UI, tag: "SKIN").Add<SKIN_>();
			skin.ID_ = 1; skin.COST_ = 8000;
			skin.TEXT_ = Obj("SKIN_PRICE", skin.gameObject).Add<UnityEngine.UI.Text>();
			var item = Obj("ITEM_TILE", carrer.GARAGE_UI, tag: "SKIN").Add<SKIN_>();
			item.ID_ = 1; item.COST_ = 3000; item.IS_ITEM = true;
			item.TEXT_ = Obj("ITEM_PRICE", item.gameObject).Add<UnityEngine.UI.Text>();
			foreach (var tile in new[] { skin, item })
			{
				var buy = Obj("BUY_" + tile.name, carrer.GARAGE_UI).Add<CHECK_BUYUI>();
				buy.IS_ITEMS = true;
				buy.BUY = tile.BUY_ = Obj("BUY_" + tile.name + "_BUTTON", carrer.GARAGE_UI).Add<UnityEngine.UI.Button>();
			}

			menu.NEW_CARRER_UI = Obj("NEW_CARRER_UI", canvas, false);
			var profile = menu.NEW_CARRER_UI.Add<CARRER_PROFILE>();
			profile.FILED1 = Obj("FILED1", menu.NEW_CARRER_UI).Add<UnityEngine.UI.InputField>();
			profile.FILED2 = Obj("FILED2", menu.NEW_CARRER_UI).Add<UnityEngine.UI.InputField>();
			profile.CREATE_BUTTON = Obj("CREATE_BUTTON", menu.NEW_CARRER_UI).Add<UnityEngine.UI.Button>();
			profile.CREATE_BUTTON.interactable = false;
			var plate = Obj("PLATE", menu.NEW_CARRER_UI).Add<NOMER_REGION>();
			plate.NOMER = Obj("PLATE_NOMER", plate.gameObject);
			plate.REGION = Obj("PLATE_REGION", plate.gameObject);

			var logo = Obj("LOGO", canvas);
			var loading = Obj("LOADING", canvas, false);
			loading.Add<LOADING_HINTS>();
			menu.PARKING_UI = Mode<PARKING_MANAGER, PARKING_LEVELS>("PARKING", canvas, logo, loading);
			menu.TRAFFIC_UI = Mode<TRAFFIC_MANAGER, TRAFFIC_LEVELS>("TRAFFIC", canvas, logo, loading);
			menu.RACING_UI = Mode<RACING_MANAGER, RACING_LEVELS>("RACING", canvas, logo, loading);
			menu.RALLY_UI = Mode<RALLY_MANAGER, RALLY_LEVELS>("RALLY", canvas, logo, loading);
		}

		/// <summary>A mode's panel: its season selector and three season pages of level buttons (IDs 0-20, 21-41, 42-61).</summary>
		static GameObject Mode<M, L>(string mode, GameObject canvas, GameObject logo, GameObject loading) where M : MonoBehaviour where L : MonoBehaviour
		{
			var ui = Obj(mode + "_UI", canvas, false);
			var manager = ui.Add<M>();
			int id = 0;
			for (int season = 1; season <= 3; season++)
			{
				var page = Obj(mode + "_SEASON" + season, ui, false);
				Set(manager, "SEASON" + season, page);
				Set(manager, "SCORES_SEASON" + season, Obj(mode + "_SCORES" + season, ui).Add<UnityEngine.UI.Text>());
				for (int n = season == 3 ? 20 : 21; n > 0; n--, id++)
				{
					var button = Obj(mode + id, page);
					var level = button.Add<L>();
					Set(level, "ID", id);
					Set(level, "LOGO", logo);
					Set(level, "LOADING", loading);
					Set(level, "MEDAL", Obj(mode + "_MEDAL" + id, button).Add<UnityEngine.UI.Image>());
					// The level's own settings, which the scene's designer would give each button.
					Set(level, "TIME", 8f + id % 12);
					Set(level, "WEATHER_", id % 3 == 2 ? "RAIN" : "CLEAR");
					Set(level, "GOLD_TIME_", 60);
					Set(level, "SILVER_TIME_", 90);
					Set(level, "BRONZE_TIME_", 120);
					Set(level, "NEED_TRAILER_", id % 4 == 3);
					Set(level, "TARGET", id % 2 == 0 ? "CHECKPOINTS" : "OBGON");
					Set(level, "AMOUNT", 3 + id / 10);
				}
			}
			return ui;
		}

		static void Set(object target, string field, object value) => target.GetType().GetField(field)?.SetValue(target, value);

		static void Carrer()
		{
			var camera = MainCamera("RCCMainCamera", Obj("Pivot", Obj("MainCamera")));
			Obj("DAMAGE_EFFECT", camera, false);
			Obj("CHECKPOINT_EFFECT", camera, false);
			Obj("Terrain").Add<Terrain>();

			var truck = Obj("ZIL130_MAIN");
			truck.Add<RCC_CarControllerV3>().PlayerTruck = true;
			truck.Add<Rigidbody>();
			truck.Add<BoxCollider>().size = new Vector3(2.5f, 3f, 7f);
			Obj("COLLIDER_PLAYER", truck, tag: "Player").Add<BoxCollider>().size = new Vector3(2.5f, 3f, 7f);
			Obj("COLLIDER_PLAYER2", truck, tag: "Player2").Add<BoxCollider>().size = new Vector3(2.5f, 3f, 7f);

			var canvas = Obj("Canvas");
			var events = Obj("EVENTS", canvas);
			foreach (var panel in new[] { "DPS_FALIED", "PATRUL_SHTRAF", "PASSENGER_SERVICE", "MAFIA_SERVICE", "ENGINE_STOP_PASSENGER", "ENGINE_STOP_MAFIA", "ENGINE_STOP_DPS", "DPS_SERVICE" })
				Obj(panel, events, false);
			Obj("cont", Obj("cont", Obj("DPS_CHASE", events, false)));

			var game = Obj("GAME").Add<GAME>();
			game.CANVAS = canvas;
			game.BLUR = camera.Add<UnityStandardAssets.ImageEffects.BlurOptimized>();
			game.cc_saturation = camera.Add<CC_HueSaturationValue>();
		}
	}
}
