// How the player's scene tables build a scene: the objects the scripts look up, and blank objects for
// every reference field that a table leaves empty, as a scene's own objects would fill them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
	static class Table
	{
		static readonly List<GameObject> prefabs = new List<GameObject>();
		static readonly Dictionary<string, GameObject> shared = new Dictionary<string, GameObject>();

		/// <summary>One scene object that every script's empty reference field of these names points at.</summary>
		public static GameObject Share(GameObject g, params string[] names)
		{
			foreach (var n in names) shared[n] = g;
			return g;
		}

		/// <summary>A scene object; Blank, so it has the built-in parts (Text, Image, AudioSource...) that scripts ask it for.</summary>
		public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
		{
			var g = new GameObject(name) { Blank = true };
			if (tag != null) g.tag = tag;
			if (parent != null) g.transform.SetParent(parent.transform, false);
			g.SetActive(active);
			return g;
		}

		public static T Add<T>(this GameObject g) where T : Component => (T)g.AddComponent(typeof(T));

		/// <summary>An object that only Instantiate copies.</summary>
		public static GameObject Prefab(string name, string tag = null)
		{
			var g = Obj(name, tag: tag);
			prefabs.Add(g);
			return g;
		}

		static readonly Assembly game = typeof(GAME).Assembly;

		/// <summary>Fills what the table left empty, then takes the prefabs out of the scene.</summary>
		public static void Finish()
		{
			var done = new HashSet<Component>();
			while (true)
			{
				var scripts = World.Objects.Concat(prefabs).SelectMany(World.Tree).SelectMany(o => o.GetComponents<MonoBehaviour>())
					.Where(c => c.GetType().Assembly == game && done.Add(c)).ToList();
				if (scripts.Count == 0) break;
				foreach (var c in scripts) Fill(c, c.GetType());
			}
			foreach (var p in prefabs) World.MakePrefab(p);
			prefabs.Clear();
			shared.Clear();
		}

		static void Fill(object target, Type type)
		{
			for (Type t = type; t != null && t.Assembly == game; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsNotSerialized || f.IsInitOnly) continue;
					object v = f.GetValue(target);
					if (v is UnityEngine.Object o ? o : v != null) continue;
					object blank = !shared.TryGetValue(f.Name, out var g) ? Blank(f.FieldType, f.Name)
						: f.FieldType == typeof(GameObject) ? g : typeof(Component).IsAssignableFrom(f.FieldType) ? g.GetComponent(f.FieldType) : null;
					if (blank != null) f.SetValue(target, blank);
				}
		}

		/// <summary>An array of n blank objects or assets, named NAME0, NAME1...</summary>
		public static T[] Blanks<T>(int n, string name) => Enumerable.Range(0, n).Select(i => (T)Blank(typeof(T), name + i)).ToArray();

		static object Blank(Type type, string name)
		{
			if (type == typeof(string)) return "";
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
			if (type == typeof(GameObject)) return Obj(name, active: false);
			if (typeof(Component).IsAssignableFrom(type))
				return Obj(name, active: type.Assembly != game).AddComponent(type);
			if (typeof(UnityEngine.Object).IsAssignableFrom(type))
			{
				var a = (UnityEngine.Object)Activator.CreateInstance(type);
				a.name = name;
				return a;
			}
			if (type.IsClass && type.IsSerializable && type.GetConstructor(Type.EmptyTypes) != null)
			{
				var x = Activator.CreateInstance(type);
				Fill(x, type);
				return x;
			}
			return null;
		}
	}
}
