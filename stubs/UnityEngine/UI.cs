// Stand-in for Unity's UI (UnityEngine.UI, EventSystems), TextMeshPro, SceneManagement and the social platform API:
// plain state that the player shows; scene loads go through the player; nobody is signed in.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour { public Color color = Color.white; }
	public class Text : Graphic { public string text = ""; }
	public class Image : Graphic { public Sprite sprite; public float fillAmount = 1f; }
	public class Selectable : Behaviour { public bool interactable = true; }
	public class Button : Selectable { }
	public class Slider : Selectable { public float value; }
	public class Toggle : Selectable { public bool isOn; }
	public class InputField : Selectable { public string text = ""; }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current => Object.FindActive<EventSystem>();
		/// <summary>The player's taps reach the world, not a UI element.</summary>
		public bool IsPointerOverGameObject() => false;
	}
}

namespace TMPro
{
	public class TextMeshPro : UnityEngine.Component { public string text = ""; }
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }
	public class AsyncOperation { }
	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode) { World.QueueLoad(name, mode == LoadSceneMode.Additive, false); return new AsyncOperation(); }
		public static AsyncOperation UnloadSceneAsync(string name) { World.QueueLoad(name, true, true); return new AsyncOperation(); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { bool authenticated { get; } void Authenticate(Action<bool> callback); }
	class NobodySignedIn : ILocalUser
	{
		public bool authenticated => false;
		public void Authenticate(Action<bool> callback) => callback(false);
	}
}

namespace UnityEngine
{
	/// <summary>The sign-in service: nobody is signed in, nothing is reported.</summary>
	public static class Social
	{
		public static ILocalUser localUser { get; } = new NobodySignedIn();
		public static void ReportProgress(string id, double progress, Action<bool> callback) => callback(false);
		public static void ShowAchievementsUI() { }
	}
}
