/*
 * Checks two start-up behaviours. A first launch of the menu scene writes its default prefs, both
 * to the in-memory prefs and to the playerprefs.txt file, and opening options then logs no
 * exception. CombineShadow.CallOnDelete passes MeshAssetPath to the static OnDelete listener only
 * when running in the editor outside play mode.
 */
using System.IO;
using ch.zentafen.Combine;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests
	{
		[Fact]
		public void MenuFirstLaunchWritesItsDefaults()
		{
			var play = new Play("MENU");
			Assert.Contains("WELCOME_ active", play.Run("show WELCOME_"));
			var prefs = play.Run("prefs");
			Assert.Contains("FIRST_LAUNCH = 1", prefs);
			Assert.Contains("PARKING21 = 1", prefs);
			Assert.Contains("RALLY_MEDAL63 = 4", prefs);
			Assert.Contains("LANGUAGE = ENGLISH", prefs);
			Assert.Contains("int\tFIRST_LAUNCH\t1", File.ReadAllText(Path.Combine(play.PrefsDir, "playerprefs.txt")));
			play.Run("tap MENU_MANAGER.OPEN_OPTIONS", "frames 100");
			Assert.DoesNotContain("EXCEPTION", play.Output);
		}

		[Fact]
		public void CombineShadowTellsItsListenersOnlyInTheEditorOutsidePlay()
		{
			var shadow = new GameObject("SHADOW").AddComponent<CombineShadow>();
			shadow.MeshAssetPath = "Assets/Shadow.asset";
			string told = null;
			// OnDelete is static, so the listener set here is shared with any other CombineShadow.
			CombineShadow.OnDelete = path => told = path;
			shadow.CallOnDelete();
			Assert.Null(told);
			// The flags are restored in finally so later tests run in player mode even if the call
			// throws.
			Application.isEditor = true;
			Application.isPlaying = false;
			try { shadow.CallOnDelete(); }
			finally { Application.isEditor = false; Application.isPlaying = true; }
			Assert.Equal("Assets/Shadow.asset", told);
		}
	}
}
