// The player's scene tables: the objects that each scene's scripts find by name, tag or path, the scripts
// that scene runs, and the references that must point at one shared object. Everything else is blank (Table).
using System.Linq;
using UnityEngine;
using static Player.Table;

namespace Player
{
	static class Scenes
	{
		/// <summary>The build's scenes, by index: MENU is 0.</summary>
		public static readonly string[] Names = { "MENU", "CARRER", "PARKING", "RACING", "RALLY", "TRAFFIC" };

		/// <summary>
		/// Unity loads a scene that was saved into the build; this makes the named scene's objects
		/// in code instead. A name with no table and no MAP_ prefix builds nothing and only adds a
		/// log line.
		/// </summary>
		public static void Build(string name)
		{
			Debug.Log("scene " + name);
			switch (name)
			{
				case "MENU": Menu(); break;
				case "CARRER": Carrer(); break;
				case "PARKING": Parking(); break;
				case "RACING": Racing(); break;
				case "RALLY": Rally(); break;
				case "TRAFFIC": Traffic(); break;
				default:
					// A sector of the career world: its own objects stand in one root.
					if (name.StartsWith("MAP_")) Obj("[" + name + "]");
					else Debug.Log("scene " + name + " has no table");
					break;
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
			carrer.TARGETS_UI = Obj("TARGETS_UI", menu.CARRER_MENU, false);
			carrer.TARGETS_UI.Add<TARGETS_>().TARGETS = Blanks<UnityEngine.UI.Text>(10, "TARGET");
			carrer.DESIGN_UI = Obj("DESIGN_UI", menu.CARRER_MENU, false);
			carrer.DESIGN_UI.Add<GARAGE_THEME>().GARAGE_TEXTURE = menu.GARAGE_TEXTURE;
			carrer.DESIGN_UI.GetComponent<GARAGE_THEME>().SPR_GARAGE = Blanks<Sprite>(7, "SPR_GARAGE");
			carrer.DESIGN_UI.GetComponent<GARAGE_THEME>().BUY_ = Obj("THEME_BUY", carrer.DESIGN_UI).Add<UnityEngine.UI.Button>();
			carrer.GARAGE_UI = Obj("GARAGE_UI", menu.CARRER_MENU, false);
			Tile("SKIN_TILE", carrer.GARAGE_UI, 1, 8000);
			Tile("SKIN_TILE2", carrer.GARAGE_UI, 3, 5000);
			Tile("ITEM_TILE", carrer.GARAGE_UI, 1, 3000, true);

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

		/// <summary>A shop tile (SKIN_ tagged "SKIN", a skin or with item an accessory) with its price, and its buy button, which CHECK_BUYUI keeps to the money, and apply button.</summary>
		static void Tile(string name, GameObject page, int id, int cost, bool item = false)
		{
			var tile = Obj(name, page, tag: "SKIN").Add<SKIN_>();
			tile.ID_ = id; tile.COST_ = cost; tile.IS_ITEM = item;
			tile.TEXT_ = Obj(name + "_PRICE", tile.gameObject).Add<UnityEngine.UI.Text>();
			tile.BUY_ = Obj(name + "_BUY", page).Add<UnityEngine.UI.Button>();
			var check = tile.BUY_.gameObject.Add<CHECK_BUYUI>();
			check.IS_ITEMS = true;
			check.BUY = tile.BUY_;
			tile.APPLY = Obj(name + "_APPLY", page).Add<UnityEngine.UI.Button>();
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
					// The designer's values are replaced by values derived from the id. For
					// example, id 12 gives hour 8 (8 + 12 % 12), clear weather, no trailer, the
					// CHECKPOINTS target and an amount of 4 (3 + 12 / 10). Id 23 gives hour 19,
					// rain (23 % 3 is 2), a trailer (23 % 4 is 3), the OBGON target and an amount
					// of 5.
					Set(level, "WEATHER_", id % 3 == 2 ? "RAIN" : "CLEAR");
					// Every level of every mode gets the same medal times, 60, 90 and 120 seconds,
					// so a run's medal here depends only on its time, never on which level it was.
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

		/// <summary>
		/// GetField returns null when the target's type has no public field of that name, and ?.
		/// then drops the value without an error. Each mode's level class therefore keeps only the
		/// settings above that it declares, and a misspelled field name is lost silently.
		/// </summary>
		static void Set(object target, string field, object value) => target.GetType().GetField(field)?.SetValue(target, value);

		/// <summary>The follow camera's rig (RCC_Camera keeps it on the truck) with the main camera and its effects; gives the camera.</summary>
		static GameObject CameraRig()
		{
			var rig = Share(Obj("MainCamera"), "CAMERA");
			rig.Add<RCC_Camera>();
			var camera = MainCamera("RCCMainCamera", Obj("Pivot", rig));
			Obj("DAMAGE_EFFECT", camera, false);
			Obj("CHECKPOINT_EFFECT", camera, false);
			return camera;
		}

		/// <summary>A level's truck (the follow camera rides on it, or its rig follows it) and its sky.</summary>
		static GameObject LevelTruck(bool rig = false)
		{
			var truck = Obj("ZIL130_MAIN");
			truck.Add<RCC_CarControllerV3>().PlayerTruck = true;
			truck.Add<Rigidbody>();
			Zone("Colliders", Vector3.zero, new Vector3(2.5f, 3f, 7f), truck).tag = "Player";
			Zone("COLLIDER_PLAYER2", Vector3.zero, new Vector3(2.5f, 3f, 7f), truck).tag = "Player2";
			if (rig) CameraRig();
			else MainCamera(parent: truck).transform.localPosition = new Vector3(0, 3, -8);
			var sky = Share(Obj("SKY"), "SKY");
			sky.Add<TOD_Sky>();
			sky.Add<TOD_Weather>();
			return truck;
		}

		static void Parking()
		{
			var truck = LevelTruck();
			Zone("PRICEP_TRIGGER", new Vector3(0, 0, -4), new Vector3(1, 1, 1), truck);
			// The trailer's zone: the hitch stopping in it hitches the trailer, and the zone hides.
			var trailer = Zone("PRICEP_ZONE", new Vector3(0, 0, 60), new Vector3(6, 4, 12));
			trailer.Add<PRICEP_TRIGGER>();
			trailer.Add<PRICEP_AI>();
			Obj("PARING_MANAGER").Add<PARING_MANAGER>();
			Zone("PARKING_FINISH", new Vector3(0, 0, 120), new Vector3(6, 5, 12)).Add<PARKING_FINISH>();
			Obj("AI_ZIL").Add<NIGHTMODE_AIZIL>();
		}

		/// <summary>A level's checkpoints along z, the last of them the finish line.</summary>
		static void Checkpoints(GameObject level, int count)
		{
			for (int i = 0; i < count; i++)
				Zone("CHECKPOINT" + i, new Vector3(0, 0, 200 * (i + 1)), new Vector3(20, 6, 2), level).Add<CHECKPOINT_>().FINISH = i == count - 1;
		}

		static void Racing()
		{
			var truck = LevelTruck();
			var race = Obj("RACING_MANAGMENT").Add<RACING_MANAGMENT>();
			race.ZIL130 = truck;
			race.RACING_MUSIC = Blanks<AudioClip>(2, "RACING_MUSIC");
			race.RAIN_WHEEL = Blanks<GameObject>(4, "RAIN_WHEEL");
			race.SEASON_1 = Obj("SEASON_1", active: false);
			race.SEASON_1_LEVELS = new GameObject[21];
			for (int id = 0; id < 21; id++)
			{
				race.SEASON_1_LEVELS[id] = Obj("RACING_LEVEL" + id, race.SEASON_1, false);
				Checkpoints(race.SEASON_1_LEVELS[id], 3);
			}
			// A roof over the road of a rain level.
			Zone("ROOF", new Vector3(0, 0, 100), new Vector3(20, 8, 40), race.SEASON_1_LEVELS[2]).Add<hide_RAIN>();
			race.PAUSE_UI = Obj("PAUSE_UI", active: false);
			race.PAUSE_MAIN = Obj("PAUSE_MAIN", race.PAUSE_UI);
			for (int i = 1; i <= 3; i++) Obj("Colliders" + i + "_AI", Obj("AI_ZIL" + i)).Add<BoxCollider>();
		}

		static void Rally()
		{
			LevelTruck();
			Obj("RALLY_MANAGMENT").Add<RALLY_MANAGMENT>();
			Checkpoints(Obj("RALLY_TRACK"), 1);
		}

		/// <summary>A piece of the endless road along x: its end, the trigger that adds the next piece, a checkpoint that counts, one that adds time (or fuel), and a car to overtake.</summary>
		static GameObject RoadPiece(string name, float x, bool fuel = false)
		{
			var piece = Obj(name);
			piece.transform.position = new Vector3(x, 0, 0);
			var road = Zone("NEW_ROAD", new Vector3(50, 0, 0), new Vector3(4, 10, 30), piece).Add<NEW_ROAD>();
			road.END = Obj("END", piece).transform;
			road.END.localPosition = new Vector3(263.5f, 0, 0);
			Zone("CHECKPOINT", new Vector3(100, 0, 0), new Vector3(4, 10, 30), piece).Add<TRAFFIC_CHECKPOINT1>();
			Zone("TIME_CHECKPOINT", new Vector3(150, 0, 0), new Vector3(4, 10, 30), piece).Add<TRAFFIC_CHECKPOINT>().IS_BENZ = fuel;
			var car = Obj("TRAFFIC_CAR", piece);
			car.transform.localPosition = new Vector3(200, 0, 3);
			car.Add<TRAFFIC_LEFTRIGHT>();
			car.Add<RAIN_TRAFFIC_AI>();
			return piece;
		}

		static void Traffic()
		{
			LevelTruck(true);
			var traffic = Obj("TRAFFIC_MANAGMENT").Add<TRAFFIC_MANAGMENT>();
			traffic.ROAD = RoadPiece("ROAD_START", 0);
			foreach (var template in new[] { "STANDART", "INDUSTRIAL", "TUNEL", "FIELD", "CITY", "VILLAGE", "BENZIN" })
				RoadPiece("[PREFAB_" + template + "]", -10000, template == "BENZIN");
		}

		static GameObject Zone(string name, Vector3 position, Vector3 size, GameObject parent = null, bool active = true)
		{
			var zone = Obj(name, parent, active);
			zone.transform.position = position;
			var box = zone.Add<BoxCollider>();
			box.size = size;
			box.isTrigger = true;
			return zone;
		}

		static void Carrer()
		{
			var game = Obj("GAME").Add<GAME>();
			var camera = CameraRig();
			Obj("Terrain").Add<Terrain>();
			var sky = Obj("SKY");
			sky.Add<TOD_Time>();
			sky.Add<TOD_Sky>();
			sky.Add<TOD_Weather>();

			var truck = Share(Obj("ZIL130_MAIN"), "PLAYER", "player", "ZIL");
			truck.Add<RCC_CarControllerV3>().PlayerTruck = true;
			truck.Add<Rigidbody>();
			truck.Add<BoxCollider>().size = new Vector3(2.5f, 3f, 7f);
			truck.Add<DAMAGE_SYSTEM>();
			truck.Add<Dvorniki>();
			Obj("Colliders", truck, tag: "Player").Add<BoxCollider>().size = new Vector3(2.5f, 3f, 7f);
			Obj("COLLIDER_PLAYER2", truck, tag: "Player2").Add<BoxCollider>().size = new Vector3(2.5f, 3f, 7f);
			var fan = Obj("FAN", truck).Add<INTERIER_CONTROL>();
			fan.IS_FAN = true;
			fan.transform.localPosition = new Vector3(0, 0, 2);
			fan.gameObject.Add<BoxCollider>().size = new Vector3(0.5f, 0.5f, 0.5f);
			var antiradar = Obj("ANTIRADAR", truck).Add<INTERIER_CONTROL>();
			antiradar.IS_ANTIRADAR = true;
			antiradar.antiradar = Obj("ANTIRADAR_SWITCH", antiradar.gameObject);
			antiradar.antiradar.Add<BoxCollider>();

			var canvas = Share(Obj("Canvas"), "CANVAS");
			var ui = Share(Obj("UI", canvas), "UI");
			Share(Obj("GAME_UI", ui), "GAME_UI", "UI_CANVAS");
			Share(Obj("Brake_button", ui), "Brake_button", "BRAKE_BUTTON", "BRAKE");
			Obj("HANDBRAKE_BAR", ui).Add<BRAKE_>();
			Share(Obj("ENGINE_RUN", ui, false), "ENGINE_RUN");
			var events = Obj("EVENTS", canvas);
			foreach (var panel in new[] { "DPS_FALIED", "PATRUL_SHTRAF", "PASSENGER_SERVICE", "MAFIA_SERVICE", "ENGINE_STOP_PASSENGER", "ENGINE_STOP_MAFIA", "ENGINE_STOP_DPS", "DPS_SERVICE" })
				Obj(panel, events, false);
			Obj("cont", Obj("cont", Obj("DPS_CHASE", events, false)));
			var countdown = Obj("RACING_", events, false);
			foreach (var n in new[] { "3", "2", "1" }) Obj(n, countdown, false);
			Obj("RACIA", Obj("UI_BUTTONS", canvas));
			var position = Obj("RACING_POSITION", ui, false);
			foreach (var n in new[] { "Text (1)", "Text (2)", "BENZ_POLOSA (1)" }) Obj(n, position);

			game.BLUR = camera.Add<UnityStandardAssets.ImageEffects.BlurOptimized>();
			game.cc_saturation = camera.Add<CC_HueSaturationValue>();
			game.GLOBAL_MAP_ = Obj("GLOBAL_MAP_", canvas, false);
			game.PAUSE_UI = Obj("PAUSE_UI", active: false);
			game.PAUSE_MAIN = Obj("PAUSE_MAIN", game.PAUSE_UI);

			// The phone and the street lights.
			Obj("PHONE", ui).Add<MOBILE_UI>().TIME = Obj("PHONE_TIME", ui);
			Obj("STREET_LIGHT").Add<Street_light>();

			// The story missions: each mission object holds its MISSION_CONTROL and the pieces it is made of.
			var missions = Obj("MISSION_MANAGER").Add<MISSION_MANAGER>();
			missions.COMPLETE_UI = Obj("COMPLETE_UI", canvas, false);
			missions.COMPLETE_UI.Add<HIDE_MC>();
			missions.ZADANIE_OBJ = new GameObject[24];
			for (int n = 0; n < 24; n++)
			{
				var mission = missions.ZADANIE_OBJ[n] = Obj("ZADANIE_" + n, active: false);
				var control = mission.Add<MISSION_CONTROL>();
				// The mission bonuses are set here rather than by a designer: mission n pays 1000
				// + 250 n, so 1000 for mission 0 and 5750 for mission 19, and each mission gives
				// 0.05 XP.
				control.BONUS_MONEY = 1000 + 250 * n;
				control.BONUS_XP = 0.05f;
				if (n == 1) Obj("FEAR", mission).Add<FEAR_UI>();
				else if (n == 2)
				{
					var race = mission.Add<RACING_COMTROL>();
					race.x = 300; race.z = 1000;
					race.CHECKPOINT_ALL = 2;
					race.AI_ZIL = new GameObject[2];
					for (int i = 0; i < 2; i++) (race.AI_ZIL[i] = Obj("STREET_RACER" + i, mission)).Add<RCC_AICarController_RACING>();
					for (int i = 0; i < 2; i++) Zone("RACE_POINT" + i, new Vector3(300, 0, 1100 + 100 * i), new Vector3(20, 6, 2), mission).Add<CHECKPOINT_>().NOTCARRER = true;
				}
				else if (n == 18)
				{
					control.NEED_PHOTO_CEHCKPOINTS = 3;
					for (int i = 0; i < 3; i++) Zone("PHOTO_POINT" + i, new Vector3(400 + 50 * i, 0, 300), new Vector3(10, 5, 10), mission).Add<CHECKPOINT_>();
				}
				else if (n == 19)
				{
					control.NEED_DESTROYED_CARS = 1;
					Zone("MISSION_CAR", new Vector3(600, 0, 300), new Vector3(2, 2, 4), mission).Add<CHANGE_CAR>();
				}
				else Zone("MISSION_POINT" + n, new Vector3(200 + 10 * n, 0, 200), new Vector3(8, 5, 8), mission).Add<MISSION_CHECKPOINT>();
			}

			// The world map, its ground for the waypoint taps, and the waypoint prefab.
			Obj("EventSystem").Add<UnityEngine.EventSystems.EventSystem>();
			var map = Obj("MAP_MANAGER").Add<GLOBAL_MAP>();
			Zone("MAP_GROUND", new Vector3(1500, -10, 1250), new Vector3(4000, 10, 4000)).GetComponent<BoxCollider>().isTrigger = false;
			map.PREFAB_POINT = Prefab("MAP_POINT", "POINT_FINISH");
			Obj("POINT_POS", map.PREFAB_POINT);

			// The sectors of the world, each streaming its map scene.
			for (int i = 1; i <= 4; i++)
			{
				var sector = Zone("SECTOR_" + i, new Vector3(1000 * i, 0, 3000), new Vector3(900, 200, 900)).Add<SECTOR_SYSTEMS>();
				sector.MAP_NAME = "MAP_" + i;
				sector.current_sector = i;
				sector.dynamic_loading = true;
			}

			// A page of the book, and the book panel.
			var book = Zone("BOOK_PAGE3", new Vector3(300, 0, 600), new Vector3(3, 3, 3)).Add<BOOK>();
			book.ID_ = 3;
			book.UI_ = Obj("BOOK_UI", canvas, false);
			book.UI_.Add<PHOTO_COLLAGE>().PAGES = Blanks<GameObject>(17, "BOOK_PAGE_");

			// The radio, its stations (two songs each) and the player of the driver's own music.
			var radio = Obj("RADIO", ui).Add<RADIO_>();
			radio.RADIO_MANAGER = Obj("RADIO_MANAGER", active: false);
			var music = radio.RADIO_MANAGER.Add<music>();
			music.audio1 = radio.RADIO_MANAGER.Add<AudioSource>();
			music.SONG_NAME = Obj("SONG_TITLE", ui).Add<UnityEngine.UI.Text>();
			foreach (var style in new[] { "ROCK", "RAP", "POP", "SHANSON", "ELECTRO" })
				typeof(music).GetField(style + "Musics").SetValue(music, new Clips { clips = Blanks<AudioClip>(2, style + "_SONG_") });
			// Each blank song is given a length of 180 s. In Unity, AudioClip.length is read-only
			// and comes from the clip's audio data.
			foreach (var clip in new[] { music.ROCKMusics, music.RAPMusics, music.POPMusics, music.SHANSONMusics, music.ELECTROMusics }.SelectMany(c => c.clips))
				clip.length = 180f;
			var mp3 = radio.RADIO_MANAGER.Add<MusicPlayer>();
			mp3.source = music.audio1;
			mp3.enabled = false;
			mp3.RADIO = radio.RADIO_OBJ = Obj("RADIO_OBJ", ui, false);

			// A speed camera (limit 60) and its warning zone, a water with its deep part, and a hint on the road.
			var radar = Zone("RADAR", new Vector3(500, 0, 900), new Vector3(10, 5, 10)).Add<RADAR_>();
			radar.RADAR_SPEED = 60;
			radar.SHTRAF_WINDOW = Obj("SHTRAF_WINDOW", canvas, false);
			radar.SHTRAF_WINDOW.Add<SHTRAF>().YOU_SPEED = Obj("RADAR_YOU_SPEED", radar.SHTRAF_WINDOW).Add<UnityEngine.UI.Text>();
			Zone("RADAR_ZONE", new Vector3(500, 0, 800), new Vector3(30, 5, 200)).Add<RADAR_DIST>().RADAR_SPEED = 60;
			Zone("WATER", new Vector3(800, 28, 900), new Vector3(40, 10, 40)).Add<WATER_CONTROL>();
			Zone("DEEP_WATER", new Vector3(800, 30, 900), new Vector3(10, 10, 10)).Add<WATER_CONTROL1>();
			Zone("HINT", new Vector3(100, 0, 100), new Vector3(10, 5, 10)).Add<HINT_>().HINT_TYPE_ = "CTO";
			Services(canvas);
			Cargo(canvas, events, truck);
			Police(canvas, events);
		}

		/// <summary>A police post and what makes it: its spawner, the roadblock, the stop dialog and the police screens.</summary>
		static GameObject Post(string name, bool roadblock = false)
		{
			var post = Prefab(name, "DPS_");
			post.Add<BoxCollider>().size = new Vector3(120, 20, 120);
			var patrol = post.Add<DPS_PATRUL>();
			patrol.CAR = Obj("POLICE_CAR", post);
			patrol.CAR.transform.localPosition = new Vector3(0, 0, 10);
			patrol.CAR.Add<RCC_CarControllerV3>().enabled = false;
			patrol.CAR.Add<RCC_AICarController>().enabled = false;
			patrol.MAN = Obj("POLICEMAN", post);
			patrol.POINT = Zone("POINT", new Vector3(0, 0, -10), new Vector3(8, 5, 8), post);
			patrol.POINT.Add<DPS_SERVICE>();
			if (roadblock) post.Add<BLOCK_POST_DESTROYER>();
			return post;
		}

		static void Police(GameObject canvas, GameObject events)
		{
			var spawner = Zone("DPS_SPAWN", new Vector3(600, 0, 300), new Vector3(20, 6, 20)).Add<DPS_PREFAB>();
			spawner.IS_DPS = true;
			spawner.x_check = true;
			spawner.POSITION = new Vector3(600, 0, 500);
			spawner.PREFAB = Post("DPS_POST");
			var cars = Zone("CAR_SPAWN", new Vector3(650, 0, 300), new Vector3(20, 6, 20)).Add<DPS_PREFAB>();
			cars.POSITION = new Vector3(650, 0, 500);
			cars.PASSENGER_PREFAB = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				cars.PASSENGER_PREFAB[i] = Prefab("PASSENGER_CAR" + i, "PASSENGER");
				cars.PASSENGER_PREFAB[i].Add<PASSENGER_>();
			}

			var police = events.Add<DPS_SERVICE_>();
			police.DPS_UI = events.transform.Find("DPS_SERVICE").gameObject;
			police.UI_STOP_ENGINE = events.transform.Find("ENGINE_STOP_DPS").gameObject;
			police.BRIBE_UI = Obj("BRIBE_UI", police.DPS_UI, false);
			police.BRIBE_UI.Add<BRIBE_UI_>();
			police.DPS_PREFAB_BLOCKPOST = Post("BLOCKPOST", true);
			events.transform.Find("DPS_FALIED").gameObject.Add<DPS_FALIED>();
			events.transform.Find("PATRUL_SHTRAF").gameObject.Add<SHTRAF>().is_dps_shtraf = true;

			var barrier = Obj("BARRIER");
			barrier.transform.position = new Vector3(0, 0, 30);
			barrier.Add<MeshRenderer>();
			barrier.Add<BoxCollider>().size = new Vector3(6, 1, 0.5f);
			barrier.Add<CHECK_BARREIR>();
		}

		/// <summary>The cargo base and its offers, the cargo itself, the delivery markers, the mafia and the passengers.</summary>
		static void Cargo(GameObject canvas, GameObject events, GameObject truck)
		{
			var cargo = Obj("CARGO_MODE").Add<CARGO_MODE>();
			cargo.PARENT = Obj("KUZOV_CARGO", truck).transform;
			for (int c = 1; c <= 10; c++)
			{
				var list = new GameObject[8];
				for (int i = 0; i < list.Length; i++)
				{
					list[i] = Prefab("CARGO" + c + "_" + i, "GRUZ");
					list[i].Add<CARGO_CONTROL>();
				}
				typeof(CARGO_MODE).GetField(c == 1 ? "CARGOS" : "CARGOS" + c).SetValue(cargo, list);
			}
			cargo.MAFIA_CARGO = Prefab("MAFIA_CARGO", "GRUZ");
			cargo.MAFIA_CARGO.Add<CARGO_CONTROL>();
			cargo.FINISH = Prefab("FINISH", "FINISH_CARGO");
			Zone("BASE_POS", Vector3.zero, new Vector3(10, 5, 10), cargo.FINISH).Add<CARGO_FINISH>();
			cargo.FINISH_MAFIA = Prefab("FINISH_MAFIA", "FINISH_CARGO");
			Zone("BASE_POS", Vector3.zero, new Vector3(10, 5, 10), cargo.FINISH_MAFIA).Add<CARGO_FINISH>();
			Obj("CAR_MAFIA", cargo.FINISH_MAFIA);
			cargo.CARGO_FALIED_UI = Obj("CARGO_FALIED_UI", canvas, false);
			cargo.CARGO_FALIED_UI.Add<CARGO_FALIED>();
			cargo.CARGO_FALIED_UI_MAFIA = Obj("CARGO_FALIED_UI_MAFIA", canvas, false);
			cargo.CARGO_FALIED_UI_MAFIA.Add<CARGO_FALIED>().info = Obj("MAFIA_FALIED_INFO", cargo.CARGO_FALIED_UI_MAFIA).Add<UnityEngine.UI.Text>();

			var station = Zone("BASE", new Vector3(1430, 29, 700), new Vector3(20, 6, 20)).Add<BASE_SERVICE>();
			station.CUR_PLACE = 1;
			station.ZAPRKAVKA_UI = Obj("BASE_UI", canvas, false);
			station.CARGO_CATEGORY_LIST = new GameObject[10];
			for (int c = 0; c < 10; c++) station.CARGO_CATEGORY_LIST[c] = Obj("CATEGORY" + (c + 1), station.ZAPRKAVKA_UI, false);
			station.INFO_CATEGORY = Blanks<GameObject>(10, "INFO_CATEGORY");
			foreach (var result in new[] { "CARGO_FINISH_UI", "CARGO_FINISH_UI_MAFIA" })
			{
				var panel = Obj(result, canvas, false);
				typeof(BASE_SERVICE).GetField(result).SetValue(station, panel);
				bool normal = result == "CARGO_FINISH_UI";
				Obj(normal ? "CARGO_RESULT" : "CARGO_RESULT_MAFIA", panel).Add<CARGO_RESULT>().RATING = Blanks<GameObject>(5, normal ? "STAR" : "MAFIA_STAR");
			}
			var offers = station.ZAPRKAVKA_UI.Add<CARGO_MANAGER>();
			offers.CARGO = cargo;
			offers.CARGO_CATEGORY_LIST = station.CARGO_CATEGORY_LIST;
			offers.OFFER = Prefab("OFFER", "ITEM");
			offers.OFFER.Add<CARGO_MANAGER>();

			// The mafia's zone, and its panel and prompt on the event canvas, with the mafia's own offer.
			Zone("MAFIA", new Vector3(2000, 0, 2000), new Vector3(10, 5, 10)).Add<MAFIA_SERVICE>();
			var mafia = events.Add<MAFIA_SERVICE_>();
			mafia.MAFIA_UI = events.transform.Find("MAFIA_SERVICE").gameObject;
			mafia.UI_STOP_ENGINE = events.transform.Find("ENGINE_STOP_MAFIA").gameObject;
			var mafiaOffer = Obj("MAFIA_OFFER", mafia.MAFIA_UI).Add<CARGO_MANAGER>();
			mafiaOffer.MAFIA = true;
			mafiaOffer.CARGO = cargo;

			// A waiting passenger, the road that spawns the drop-off, a red light, and the passenger panel.
			var passengers = events.Add<PASSENGER_SERVICE>();
			passengers.PASSENGER_UI = events.transform.Find("PASSENGER_SERVICE").gameObject;
			passengers.UI_STOP_ENGINE = events.transform.Find("ENGINE_STOP_PASSENGER").gameObject;
			passengers.COMPLETE_UI = Obj("PASSENGER_COMPLETE", canvas, false);
			passengers.COMPLETE_UI.Add<PASSENGER_COMPLETE>();
			var stop = Zone("PASSENGER_STOP", new Vector3(1500, 0, 200), new Vector3(8, 5, 8));
			stop.tag = "PASSENGER";
			stop.Add<PASSENGER_>();
			Obj("PASSENGER_MAN", stop).Add<PASSENGER_CONTROL>().ID = 1;
			var route = Zone("PASSENGER_ROUTE", new Vector3(1500, 0, 600), new Vector3(10, 5, 10)).Add<PASSENGER_PREFAB>();
			route.POSITION = new Vector3(1500, 0, 1100);
			route.PREFAB = Prefab("PASSENGER_DROP");
			var drop = Zone("PASSENGER_DROP_ZONE", Vector3.zero, new Vector3(10, 5, 10), route.PREFAB).Add<PASSENGER_FINISH>();
			drop.BASE = route.PREFAB;
			Zone("RED_LIGHT", new Vector3(1500, 0, 800), new Vector3(10, 5, 2)).Add<red_light_check>();

			// The trailer: its hitch zone and a blocked spot.
			Zone("PRICEP_TRIGGER", new Vector3(0, 0, -4), new Vector3(1, 1, 1), truck);
			Zone("PRICEP_ZONE", new Vector3(900, 0, 300), new Vector3(6, 4, 12)).Add<PRICEP_TRIGGER>().TANKER = true;
			Zone("PRICEP_BLOCK", new Vector3(950, 0, 300), new Vector3(6, 4, 12)).Add<PRICEP_AI>().DESABLE = true;
		}

		/// <summary>The roadside services (each zone with its own prompt and panels) and the road events.</summary>
		static void Services(GameObject canvas)
		{
			var fuel = Zone("BENZIN", new Vector3(1200, 0, 300), new Vector3(12, 5, 20)).Add<BENZIN_SERVICE>();
			Zone("GAS_STATION", new Vector3(1200, 0, 330), new Vector3(10, 6, 10)).Add<BLOW_GASSTATION>();
			var man = Obj("GAS_STATION_MAN").Add<BLOW_MAN>().gameObject.Add<Animation>();
			foreach (var clip in new[] { "idle", "death" }) man.AddClip(new AnimationClip { name = clip }, clip);
			man.clip = man.GetClip("idle");

			var wash = Zone("WASH", new Vector3(1830, 10, 1490), new Vector3(10, 5, 20)).Add<WASH_SERVICE>();
			wash.WASH_CITY = true;
			wash.WASH_UI = Obj("WASH_PANEL", canvas, false);
			var washing = wash.WASH_UI.Add<WASH_SERVICE_>();
			washing.THIS_UI = Obj("WASH_OPTIONS", wash.WASH_UI);
			washing.WASH_UI = Obj("WASH_PROGRESS", wash.WASH_UI, false);
			foreach (var option in new[] { "MAIN_WASH", "CORROSION", "ANTI_DIRT" })
				typeof(WASH_SERVICE_).GetField(option).SetValue(washing, Obj(option, washing.THIS_UI).Add<UnityEngine.UI.Toggle>());
			var rig = Zone("WASH_RIG", new Vector3(1826, 10, 1490), new Vector3(6, 6, 6)).Add<wash_control>();
			rig.ROL3 = Obj("ROL3", rig.gameObject);
			rig.ROL3.Add<wah_roll_y>().enabled = false;
			rig.ROL3.Add<BoxCollider>();
			Zone("WASH_CAMERA", new Vector3(1826, 10, 1490), new Vector3(8, 6, 8)).Add<WASH_CAM_TRIGGER>();

			var cto = Zone("CTO", new Vector3(2125, 9, 1545), new Vector3(15, 5, 15)).Add<CTO_SERVICE>();
			cto.CTO_1 = true;
			cto.CTO_UI = Obj("CTO_UI", canvas, false);
			foreach (var page in new[] { "CTO_MAIN_UI", "CTO_REPAIR_UI", "CTO_COLORS_UI", "CTO_UPGRADE_UI", "CTO_ACCSES_UI" })
				typeof(CTO_SERVICE).GetField(page).SetValue(cto, Obj(page, cto.CTO_UI, page == "CTO_MAIN_UI"));
			Tile("CTO_SKIN_TILE", cto.CTO_COLORS_UI, 2, 6000);
			Tile("CTO_ITEM_TILE", cto.CTO_ACCSES_UI, 2, 2000, true);

			Zone("MOTEL", new Vector3(700, 0, 1200), new Vector3(12, 5, 12)).Add<SLEEP_SERVICE>();

			var house = Zone("HOUSE", new Vector3(900, 0, 1500), new Vector3(10, 5, 10)).Add<HOUSE_SERVICE>();
			house.CURRENT_HOUSE = 1;
			house.CURRENT_PRICE = 50000;
			house.CURRENT_ARENDA = 400;
			house.CURRENT_TYPE = "Квартира";
			house.BUY_BUTTON = Obj("HOUSE_BUY_BUTTON", canvas).Add<UnityEngine.UI.Button>();
			Obj("HOUSE_SIGN", house.gameObject).Add<HOUSE_ARENDA_TEXT>().ID_ = 1;

			Zone("OFFICE", new Vector3(1600, 0, 800), new Vector3(10, 5, 10)).Add<OFFICE_SERVICE>();
			var company = Zone("COMPANY_SERVICE", new Vector3(1700, 0, 800), new Vector3(10, 5, 10)).Add<COMPANY_SERVICE>();
			company.BUY_BUTTON = Obj("COMPANY_BUY_BUTTON", canvas);
			company.REPORT_UI = Obj("REPORT_UI", canvas, false);
			company.REPORT_UI.Add<REPORT>();
			company.NAME_FIELD = Obj("COMPANY_NAME_FIELD", canvas);
			company.NAME_FIELD.Add<UnityEngine.UI.InputField>();
			company.DRIVERS_UI = Obj("DRIVERS_UI", canvas, false);
			// Each driver's slot (DRn_OBJ) holds that row's four texts.
			var slots = Enumerable.Range(1, 5).Select(n => Obj("DR" + n + "_OBJ", company.DRIVERS_UI)).ToArray();
			for (int n = 1; n <= 5; n++) typeof(COMPANY_SERVICE).GetField("DR" + n + "_OBJ").SetValue(company, slots[n - 1]);
			foreach (var column in new[] { "DRIVER_NAME", "DRIVER_XP", "DRIVER_MONEY", "DRIVER_STATUS" })
				typeof(COMPANY_SERVICE).GetField(column).SetValue(company, Enumerable.Range(1, 5).Select(n => Obj(column + n, slots[n - 1])).ToArray());
			var sign = Obj("COMPANY_SIGN_NAME", company.gameObject, false);
			Obj("COMPANY_SIGN", company.gameObject).Add<COMPANY_ACTIVE>().NAME1 = sign;
			Obj("COMPANY_NAME_TEXT", sign).Add<COMPANY_NAME_TEXTMESH>();

			// The road events: a blast ahead, a tree or an object across the road, and the event spawners.
			var blast = Zone("EXPLODE_EVENT", new Vector3(300, 0, 1800), new Vector3(10, 5, 10)).Add<EXPLODE_EVENT>();
			blast.EXPLODE_POS = Obj("EXPLODE_POS", blast.gameObject);
			blast.EXPLODE_PREFAB = Prefab("EXPLOSION");
			var tree = Zone("TREE_EVENT", new Vector3(400, 0, 1800), new Vector3(1, 10, 1)).Add<DYNAMIC_EVENT>();
			tree.TREE = true;
			Zone("ROAD_EVENT", new Vector3(500, 0, 1800), new Vector3(10, 5, 10)).Add<DYNAMIC_EVENT>().OBJ = Obj("ROAD_EVENT_OBJ", active: false);
			var generator = Zone("EVENT_GENERATOR", new Vector3(600, 0, 1800), new Vector3(10, 5, 10)).Add<EVENT_GENERATOR>();
			generator.PREFAB = Prefab("GENERATED_EVENT");
			generator.PREFAB.Add<EVENT_DIST_DESTROYED>();
			var random = Zone("EVENT_RANDOM", new Vector3(700, 0, 1800), new Vector3(10, 5, 10)).Add<EVENT_RANDOM>();
			random.EVENTS = new[] { Prefab("RANDOM_EVENT0"), Prefab("RANDOM_EVENT1") };
		}
	}
}
