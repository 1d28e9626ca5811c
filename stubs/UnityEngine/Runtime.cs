// Stand-in for the Unity engine's runtime services: Time, PlayerPrefs, Application, Screen, QualitySettings,
// Input, Debug, Resources, RenderSettings, the yield instructions and WWW. Plain state, nothing drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// Each frame lasts a fixed 0.02 s, scaled by timeScale, so after 50 frames at scale 1,
		/// time is 1.0. Unity measures the real frame time.
		/// </summary>
		public static float deltaTime => 0.02f * timeScale;
		public static float unscaledDeltaTime => 0.02f;
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		internal static void Advance() { frameCount++; time += deltaTime; }
	}

	public sealed class WaitForSeconds { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForSecondsRealtime { internal readonly float seconds; public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; } }

	/// <summary>Kept in memory, written to PLAYERPREFS_DIR/playerprefs.txt (else the current folder) by Save.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static Dictionary<string, object> Values => values ??= Read();
		public static string FilePath => Path.Combine(Environment.GetEnvironmentVariable("PLAYERPREFS_DIR") ?? ".", "playerprefs.txt");

		static Dictionary<string, object> Read()
		{
			var d = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return d;
			foreach (var line in File.ReadAllLines(FilePath))
			{
				var p = line.Split('\t');
				if (p.Length < 3) continue;
				string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
				d[key] = p[0] == "int" ? int.Parse(v, CultureInfo.InvariantCulture) : p[0] == "float" ? float.Parse(v, CultureInfo.InvariantCulture) : (object)v;
			}
			return d;
		}

		/// <summary>Forgets what is in memory, so the next read takes the file again (a new run of the game).</summary>
		public static void Reload() => values = null;

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, Values.Select(kv => (kv.Value is int ? "int" : kv.Value is float ? "float" : "string") + "\t"
				+ Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
		}

		public static void SetInt(string key, int value) => Values[key] = value;
		public static void SetFloat(string key, float value) => Values[key] = value;
		public static void SetString(string key, string value) => Values[key] = value;
		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void DeleteAll() => Values.Clear();
		public static IEnumerable<KeyValuePair<string, object>> All => Values.OrderBy(kv => kv.Key, StringComparer.Ordinal);
	}

	public enum ThreadPriority { Low, BelowNormal, Normal, High }

	public static class Application
	{
		/// <summary>The player runs as the device build; a test may put it in editor mode.</summary>
		public static bool isEditor = false;
		public static bool isPlaying = true;
		public static bool isMobilePlatform => !isEditor;
		public static int targetFrameRate = -1;
		public static ThreadPriority backgroundLoadingPriority = ThreadPriority.Normal;
		public static bool QuitRequested;

		public static int loadedLevel => Array.IndexOf(World.SceneNames, World.LoadedScene);
		public static void LoadLevel(string name) => World.QueueLoad(name, false, false);
		public static void LoadLevel(int index) => World.QueueLoad(World.SceneNames[index], false, false);
		/// <summary>
		/// Nothing shuts down: the call only sets QuitRequested and logs, whereas Unity closes the
		/// application.
		/// </summary>
		public static void Quit() { QuitRequested = true; Debug.Log("Application.Quit"); }
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain settable fields that start at 1280 by 720. In Unity, width and height
		/// are read-only and report the real screen.
		/// </summary>
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
		/// <summary>A size of 0 or less is not a screen size, and is ignored.</summary>
		public static void SetResolution(int w, int h, bool full)
		{
			if (w > 0 && h > 0) { width = w; height = h; }
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public enum AnisotropicFiltering { Disable, Enable, ForceEnable }

	public static class QualitySettings
	{
		public static int vSyncCount;
		public static AnisotropicFiltering anisotropicFiltering;
		public static int level;
		public static void SetQualityLevel(int index) => level = index;
	}

	public enum KeyCode { Escape }

	/// <summary>Input: what the player delivers this frame; no device.</summary>
	public static class Input
	{
		public static readonly HashSet<string> Released = new HashSet<string>();
		public static bool MouseHeld, MouseReleased;
		public static Vector3 mousePosition;
		public static string[] Joysticks = new string[0];
		public static bool GetKeyUp(KeyCode key) => Released.Contains(key.ToString());
		public static bool GetButtonUp(string button) => Released.Contains(button);
		/// <summary>
		/// The button number is ignored, so every button reads the same flag, whereas Unity tracks
		/// each button separately.
		/// </summary>
		public static bool GetMouseButton(int button) => MouseHeld;
		public static bool GetMouseButtonUp(int button) => MouseReleased;
		public static string[] GetJoystickNames() => Joysticks;
	}

	public static class Debug
	{
		public static Action<string> Output = s => { };
		/// <summary>
		/// Messages are dropped until Output is replaced, whereas Unity writes them to its console
		/// and log.
		/// </summary>
		public static void Log(object message) => Output(Convert.ToString(message, CultureInfo.InvariantCulture));
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets() { }
	}

	public static class RenderSettings
	{
		public static float flareFadeSpeed = 3f;
	}

	/// <summary>WWW: reads local files (file://); the network is not reached.</summary>
	public class WWW
	{
		public readonly string url;
		public WWW(string url) { this.url = url; }
		public bool isDone => true;
		public string error => url.StartsWith("file://") && File.Exists(url.Substring(7)) ? null : "not found";
		public AudioClip GetAudioClip(bool threeD, bool stream) => new AudioClip { name = url };
		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}
}
