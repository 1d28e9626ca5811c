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
			switch (name)
			{
				case "MENU": Menu(); break;
				case "CARRER": Carrer(); break;
				default: throw new System.ArgumentException("no scene " + name);
			}
			Finish();
		}

		static GameObject MainCamera(GameObject parent = null)
		{
			var camera = Obj("Main Camera", parent, tag: "MainCamera");
			camera.Add<Camera>();
			return camera;
		}

		static void Menu()
		{
			var camera = MainCamera();
			var canvas = Obj("Canvas");
			var menu = Obj("MENU_MANAGER").Add<MENU_MANAGER>();
			menu.CAMERA_1 = camera;
			menu.BLUR = camera.Add<UnityStandardAssets.ImageEffects.BlurOptimized>();
			menu.GARAGE_TEXTURE = Blanks<Texture>(7, "GARAGE_TEXTURE");

			menu.MAIN_MENU_UI = Obj("MAIN_MENU_UI", canvas);
			menu.WELCOME_ = Obj("WELCOME_", canvas, false);
			Obj("CHANGE_LANG", menu.WELCOME_).Add<CHANGE_LANG>();
			menu.OPTIONS = Obj("OPTIONS", canvas, false);
			menu.OPTIONS.Add<OPTIONS_MANAGER>();

			menu.CARRER_MENU = Obj("CARRER_MENU", canvas, false);
			var carrer = menu.CARRER_MENU.Add<CARRER_MANAGER>();
			carrer.BLUR = menu.BLUR;
			carrer.INFO_BOX = Obj("INFO_BOX", menu.CARRER_MENU, false);
			carrer.INFO_BOX.Add<INFO_BOX_CARRER>();
			menu.NEW_CARRER_UI = Obj("NEW_CARRER_UI", canvas, false);
			menu.NEW_CARRER_UI.Add<CARRER_PROFILE>();
		}

		static void Carrer()
		{
			var camera = MainCamera(Obj("Pivot", Obj("MainCamera")));
			camera.name = "RCCMainCamera";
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
