// Stand-ins for the device and the online services: vibration, the gallery (ScreenshotManager), the ad service
// (Appodeal: it has no ad to show) and the sign-in service (Play Games: nobody is signed in), with the Google
// types that the game's GooglePlayGames/ and Com/Google/ files name.
using System;
using UnityEngine;

public class IntenseVibration
{
	public static IntenseVibration Instance { get; } = new IntenseVibration();
	public void Vibrate(int duration, int amplitude) => Debug.Log("Vibrate");
}

public static class ScreenshotManager
{
	/// <summary>Writes nothing; says what it was asked.</summary>
	public static void SaveScreenshot(string fileName, string albumName, string fileType) => Debug.Log("Screenshot " + albumName + "/" + fileName + "." + fileType);
}

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 3, REWARDED_VIDEO = 128, NON_SKIPPABLE_VIDEO = 256;
		public static void initialize(string appKey, int adTypes) { }
		public static bool canShow(int adTypes) => false;
		public static bool show(int adTypes) => false;
		public static void setAutoCache(int adTypes, bool autoCache) { }
		public static void disableNetwork(string network) { }
		public static void disableLocationPermissionCheck() { }
		public static void disableWriteExternalStoragePermissionCheck() { }
		/// <summary>Nobody grants the permissions: the listener hears a refusal.</summary>
		public static void requestAndroidMPermissions(object listener)
		{
			foreach (var m in new[] { "writeExternalStorageResponse", "accessCoarseLocationResponse" })
				listener.GetType().GetMethod(m)?.Invoke(listener, new object[] { 1 });
		}
	}
}

namespace GooglePlayGames
{
	public class PlayGamesPlatform { public static void Activate() { } }
	public class PlatformConfiguration { }
	public class TokenClient { }
}
namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration { }
	public enum CommonStatusCodes { }
	public enum ResponseStatus { }
	public class PlayerStats { }
}
namespace GooglePlayGames.BasicApi.Events { public interface IEvent { } }
namespace GooglePlayGames.BasicApi.Multiplayer { public class Invitation { } public class TurnBasedMatch { } }
namespace GooglePlayGames.BasicApi.Nearby { public struct EndpointDetails { } }
namespace Com.Google.Android.Gms.Common.Api
{
	public class PendingResult<R> { }
	public class GoogleApiClient { }
	public class Status { }
}
namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject { }
	public class PlayerStats { }
}
