using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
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

		static string lastPrefsDir;

		public Play(string scene, params string[] prefs)
		{
			NewRun();
			if (lastPrefsDir != null) Directory.Delete(lastPrefsDir, true);
			lastPrefsDir = PrefsDir;
			Directory.CreateDirectory(PrefsDir);
			File.WriteAllLines(Path.Combine(PrefsDir, "playerprefs.txt"), prefs);
			Environment.SetEnvironmentVariable("PLAYERPREFS_DIR", PrefsDir);
			PlayerPrefs.Reload();
			session = new Session(output);
			session.Start(scene);
		}

		static List<(FieldInfo field, object value)> firstValues;

		/// <summary>A new run of the game starts with every static as it first stood, as in a new process.</summary>
		static void NewRun()
		{
			firstValues ??= new[] { typeof(GAME), typeof(GameObject), typeof(Session) }.SelectMany(t => t.Assembly.GetTypes())
				.Where(t => !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly)
				.Select(f => (f, f.GetValue(null))).ToList();
			foreach (var (field, value) in firstValues) field.SetValue(null, value);
		}

		/// <summary>Quits and starts the game again on the same PlayerPrefs folder.</summary>
		public void Restart(string scene)
		{
			session.Stop();
			NewRun();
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

		/// <summary>Whether the object shows as active.</summary>
		public bool Active(string name) => Run("show " + name).Contains(name + " active");

		public GameObject Find(string name) => World.Objects.Find(o => o.name == name);
	}
}
