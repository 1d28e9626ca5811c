// The player's commands: what a finger, a driver and a screen do for the game's scripts.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	public class Session
	{
		readonly TextWriter output;
		public bool Quit { get; private set; }

		public Session(TextWriter output)
		{
			this.output = output;
		}

		public void Start(string scene)
		{
			Debug.Output = s => output.WriteLine(s);
			World.SceneNames = Scenes.Names;
			World.BuildScene = Scenes.Build;
			Application.QuitRequested = false;
			World.Load(scene);
		}

		public void Stop() => PlayerPrefs.Save();

		static GameObject Named(string name) =>
			GameObject.Find(name) ?? World.Objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

		static object Convert(string text, Type type) =>
			type == typeof(string) ? text : type == typeof(bool) ? bool.Parse(text) : System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

		public void Run(string line)
		{
			var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) return;
			try
			{
				Command(words, line.Trim());
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				output.WriteLine("? " + e.Message);
			}
			if (Application.QuitRequested && !Quit) { Quit = true; output.WriteLine("quit"); }
		}

		void Command(string[] w, string line)
		{
			switch (w[0])
			{
				case "tap": Tap(w[1], w.Length > 2 ? string.Join(" ", w.Skip(2)) : null); break;
				case "frames": for (int i = int.Parse(w[1]); i > 0 && !Application.QuitRequested; i--) World.Frame(); break;
				case "enter": Contact("OnTriggerEnter", w[1], w[2]); break;
				case "stay": Contact("OnTriggerStay", w[1], w[2]); break;
				case "exit": Contact("OnTriggerExit", w[1], w[2]); break;
				case "collide": Collide(w[1], w[2], w[3]); break;
				case "type": Named(w[1]).GetComponent<InputField>().text = line.Substring(line.IndexOf(w[1]) + w[1].Length).Trim(); break;
				case "slide": Named(w[1]).GetComponent<Slider>().value = float.Parse(w[2], CultureInfo.InvariantCulture); break;
				case "toggle": { var t = Named(w[1]).GetComponent<Toggle>(); t.isOn = !t.isOn; break; }
				case "show": Show(Named(w[1])); break;
				case "prefs": foreach (var kv in PlayerPrefs.All) output.WriteLine(kv.Key + " = " + System.Convert.ToString(kv.Value, CultureInfo.InvariantCulture)); break;
				case "scene": output.WriteLine("scene " + string.Join(" + ", new[] { World.LoadedScene }.Concat(World.AdditiveScenes))); break;
				case "key": Input.Released.Add(w[1]); World.Frame(); Input.Released.Clear(); break;
				case "click":
					Input.mousePosition = w.Length > 2 ? new Vector3(F(w[1]), F(w[2]), 0) : new Vector3(Screen.width / 2, Screen.height / 2, 0);
					Input.MouseHeld = Input.MouseReleased = true;
					World.Frame();
					Input.MouseHeld = Input.MouseReleased = false;
					break;
				case "drive": Truck().DriveSpeed = float.Parse(w[1], CultureInfo.InvariantCulture); break;
				case "move": Named(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4])); break;
				case "turn": Named(w[1]).transform.eulerAngles = new Vector3(F(w[2]), F(w[3]), F(w[4])); break;
				case "load": Start(w[1]); break;
				case "quit": Application.Quit(); break;
				default: throw new ArgumentException("unknown command " + w[0]);
			}
		}

		static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

		static RCC_CarControllerV3 Truck() => RCC_CarControllerV3.Player ?? throw new ArgumentException("no player truck");

		/// <summary>A UI button: calls the public method on the scene's first active component of that class (of the object named before a colon, if one is).</summary>
		void Tap(string target, string arg)
		{
			int dot = target.LastIndexOf('.'), colon = target.IndexOf(':');
			string cls = target.Substring(colon + 1, dot - colon - 1), method = target.Substring(dot + 1);
			var c = World.Objects.Where(o => o.activeInHierarchy && (colon < 0 || o.name == target.Substring(0, colon))).SelectMany(o => o.GetComponents<MonoBehaviour>())
				.FirstOrDefault(m => m.GetType().Name == cls) ?? throw new ArgumentException("no active " + target.Substring(0, dot));
			var m = c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1))
				?? throw new ArgumentException("no method " + target);
			World.Call(c, method, arg == null ? new object[0] : new[] { Convert(arg, m.GetParameters()[0].ParameterType) });
		}

		void Contact(string message, string objectName, string zoneName)
		{
			var collider = Named(objectName).GetComponent<Collider>() ?? throw new ArgumentException(objectName + " has no collider");
			var zone = Named(zoneName);
			foreach (var m in zone.GetComponents<MonoBehaviour>()) World.Call(m, message, collider);
		}

		/// <summary>A collision contact of two objects' colliders: the scripts of each are told of the other's collider.</summary>
		void Collide(string kind, string a, string b)
		{
			string message = kind switch { "enter" => "OnCollisionEnter", "stay" => "OnCollisionStay", "exit" => "OnCollisionExit", _ => throw new ArgumentException("collide enter|stay|exit") };
			GameObject one = Named(a), other = Named(b);
			foreach (var (self, them) in new[] { (one, other), (other, one) })
			{
				var collider = them.GetComponent<Collider>() ?? throw new ArgumentException(them.name + " has no collider");
				foreach (var m in self.GetComponents<MonoBehaviour>()) World.Call(m, message, new Collision { collider = collider });
			}
		}

		void Show(GameObject o)
		{
			string s = o.name + (o.activeInHierarchy ? " active" : " inactive");
			foreach (var c in o.GetComponents<Component>())
				s += (c is Selectable b ? " interactable=" + b.interactable : "") + c switch
				{
					Text t => " text=\"" + t.text + "\"",
					TMPro.TextMeshPro t => " text=\"" + t.text + "\"",
					Image i => " fill=" + i.fillAmount.ToString(CultureInfo.InvariantCulture) + (i.sprite != null ? " sprite=" + i.sprite.name : ""),
					Slider sl => " value=" + sl.value.ToString(CultureInfo.InvariantCulture),
					Toggle t => " on=" + t.isOn,
					InputField f => " input=\"" + f.text + "\"",
					_ => ""
				};
			output.WriteLine(s);
		}
	}
}
