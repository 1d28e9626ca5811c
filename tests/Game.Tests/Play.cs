using System;
using System.IO;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>Drives the game through the player, as a player would, with its own PlayerPrefs folder.</summary>
	public sealed class Play
	{
		readonly StringWriter output = new StringWriter();
		readonly Session session;
		public readonly string PrefsDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

		public Play(string scene, params string[] prefs)
		{
			Directory.CreateDirectory(PrefsDir);
			File.WriteAllLines(Path.Combine(PrefsDir, "playerprefs.txt"), prefs);
			Environment.SetEnvironmentVariable("PLAYERPREFS_DIR", PrefsDir);
			PlayerPrefs.Reload();
			session = new Session(output);
			session.Start(scene);
		}

		/// <summary>Quits and starts the game again on the same PlayerPrefs folder.</summary>
		public void Restart(string scene)
		{
			session.Stop();
			PlayerPrefs.Reload();
			session.Start(scene);
		}

		/// <summary>Runs commands and gives what they printed.</summary>
		public string Run(params string[] commands)
		{
			var before = output.ToString().Length;
			foreach (var c in commands) session.Run(c);
			return output.ToString().Substring(before);
		}

		public string Output => output.ToString();

		public GameObject Find(string name) => World.Objects.Find(o => o.name == name);
	}
}
