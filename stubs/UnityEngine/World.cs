// Stand-in for the Unity engine's player loop: the objects alive, their messages (Awake, OnEnable,
// Start, Update, LateUpdate, OnTrigger*), coroutines, destroys, copies and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class World
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
		static readonly List<(Object target, float time)> pendingDestroys = new List<(Object, float)>();

		/// <summary>The scene that new objects belong to while it is built.</summary>
		public static string CurrentScene = "";
		/// <summary>True while a scene's table builds it: nothing is woken until it is whole.</summary>
		public static bool Building;
		/// <summary>Builds a scene's objects by name; the player sets it.</summary>
		public static Action<string> BuildScene;
		/// <summary>The scenes of the build, by index.</summary>
		public static string[] SceneNames = new string[0];
		public static string LoadedScene = "";
		static readonly List<(string name, bool additive, bool unload)> pendingLoads = new List<(string, bool, bool)>();
		public static readonly List<string> AdditiveScenes = new List<string>();

		public static void Call(MonoBehaviour m, string name, params object[] args)
		{
			MethodInfo method = null;
			for (Type t = m.GetType(); t != null && method == null; t = t.BaseType)
				method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			if (method == null) return;
			try
			{
				if (method.Invoke(m, args) is IEnumerator e) StartCoroutine(m, e);
			}
			catch (TargetInvocationException e) { Report(m, name, e.InnerException); }
		}

		/// <summary>As Unity does, an exception in one script's message is logged and the frame goes on.</summary>
		static void Report(MonoBehaviour m, string name, Exception e)
		{
			Debug.Log("EXCEPTION in " + m.GetType().Name + "." + name + ": " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		static void CallAll(string name, params object[] args)
		{
			foreach (var o in Objects.ToList())
				if (!o.destroyed && o.activeInHierarchy)
					foreach (var c in o.components.ToList())
						if (c is MonoBehaviour m && !m.destroyed && m.enabled && m.started && o.activeInHierarchy)
							Call(m, name, args);
		}

		internal static void Awaken(Component c)
		{
			if (c is not MonoBehaviour m || m.awoken || !m.gameObject.activeInHierarchy) return;
			m.awoken = true;
			Call(m, "Awake");
			if (m.enabled && !m.destroyed && m.gameObject.activeInHierarchy) Call(m, "OnEnable");
		}

		/// <summary>The object and all its children, active or not.</summary>
		public static IEnumerable<GameObject> Tree(GameObject o) => new[] { o }.Concat(o.transform.children.ToList().SelectMany(t => Tree(t.gameObject)));

		internal static void ActivationChanged(GameObject o, bool active)
		{
			if (Building) return;
			foreach (var g in Tree(o).ToList())
			{
				if (g != o && !g.activeSelf) continue;
				if (g != o && g.transform.parent != null && !g.transform.parent.gameObject.activeInHierarchy && active) continue;
				foreach (var c in g.components.ToList())
				{
					if (c is not MonoBehaviour m) continue;
					if (active) { if (!m.awoken) Awaken(m); else if (m.enabled) Call(m, "OnEnable"); }
					else if (m.awoken && m.enabled) { Call(m, "OnDisable"); Coroutines.ForEach(x => { if (x.owner == m) x.done = true; }); }
				}
			}
		}

		/// <summary>Wakes every active object of the scene just built, then starts them.</summary>
		public static void StartScene()
		{
			AwakenAll(Objects);
			RunStarts();
		}

		/// <summary>Awake and OnEnable for the components of these objects that are active (Awaken skips the rest).</summary>
		static void AwakenAll(IEnumerable<GameObject> objects)
		{
			foreach (var o in objects.ToList())
				foreach (var c in o.components.ToList()) Awaken(c);
		}

		static void RunStarts()
		{
			foreach (var o in Objects.ToList())
				if (!o.destroyed && o.activeInHierarchy)
					foreach (var c in o.components.ToList())
						if (c is MonoBehaviour m && m.awoken && !m.started && m.enabled && !m.destroyed && o.activeInHierarchy)
						{ m.started = true; Call(m, "Start"); }
		}

		/// <summary>
		/// The owner's state is not checked here, so a coroutine starts even on an inactive object.
		/// Unity logs an error in that case and does not start it.
		/// </summary>
		public static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine(owner, routine);
			Coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				var top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(c.owner, "coroutine", e); c.done = true; return; }
				if (!more) { c.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
				c.waiting = y;
				c.wait = y is WaitForSeconds w ? w.seconds : y is WaitForSecondsRealtime r ? r.seconds : 0f;
				return;
			}
			c.done = true;
		}

		/// <summary>One frame: Start, Update, coroutines, LateUpdate, destroys and scene loads.</summary>
		public static void Frame()
		{
			Time.Advance();
			RunStarts();
			// FixedUpdate runs exactly once per frame here, just before Update. Unity runs it on a
			// fixed timestep instead, so a frame can hold none, one or several FixedUpdate calls.
			CallAll("FixedUpdate");
			CallAll("Update");
			foreach (var c in Coroutines.ToList())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
				// Any other yielded value resumes one frame later, after Update, and that includes
				// null, WaitForEndOfFrame and WaitForFixedUpdate. In Unity, WaitForEndOfFrame
				// resumes after rendering and WaitForFixedUpdate after a physics step.
				if (c.waiting is WaitForSeconds) { c.wait -= Time.deltaTime; if (c.wait > 1e-5f) continue; }
				else if (c.waiting is WaitForSecondsRealtime) { c.wait -= Time.unscaledDeltaTime; if (c.wait > 1e-5f) continue; }
				else if (c.waiting is WWW www && !www.isDone) continue;
				Step(c);
			}
			Coroutines.RemoveAll(c => c.done);
			CallAll("LateUpdate");
			Visibility();
			foreach (var d in pendingDestroys.ToList())
				if (d.time <= Time.time) { pendingDestroys.Remove(d); DestroyNow(d.target); }
			LoadPending();
		}

		static readonly HashSet<Renderer> visible = new HashSet<Renderer>();

		/// <summary>OnBecameVisible/OnBecameInvisible: a renderer is seen while its object stands in the main camera's view.</summary>
		static void Visibility()
		{
			var camera = Camera.main;
			foreach (var o in Objects.ToList())
			{
				var r = o.components.OfType<Renderer>().FirstOrDefault();
				if (r == null || o.destroyed) continue;
				bool seen = false;
				if (camera != null && o.activeInHierarchy && r.enabled)
				{
					// Visibility here only tests the object's pivot against the main camera's view
					// pyramid and the screen aspect. Unity judges it by the renderer's bounds
					// against every camera, the scene view included.
					Vector3 v = Quaternion.Inverse(camera.transform.rotation) * (o.transform.position - camera.transform.position);
					float tan = camera.HalfViewTan;
					seen = v.z > camera.nearClipPlane && v.z < camera.farClipPlane && Math.Abs(v.y) <= v.z * tan && Math.Abs(v.x) <= v.z * tan * Screen.width / Screen.height;
				}
				if (seen == visible.Contains(r)) continue;
				if (seen) visible.Add(r); else visible.Remove(r);
				foreach (var m in o.components.OfType<MonoBehaviour>().ToList()) Call(m, seen ? "OnBecameVisible" : "OnBecameInvisible");
			}
		}

		internal static void Destroy(Object o, float t)
		{
			if (ReferenceEquals(o, null)) return;
			pendingDestroys.Add((o, Time.time + t));
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				foreach (var x in Tree(g).ToList())
				{
					foreach (var c in x.components)
					{
						if (c is MonoBehaviour m && m.awoken)
						{
							if (m.enabled && x.activeInHierarchy) Call(m, "OnDisable");
							Call(m, "OnDestroy");
						}
						c.destroyed = true;
					}
					x.destroyed = true;
					Objects.Remove(x);
				}
				g.transform.parent?.children.Remove(g.transform);
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour m && m.awoken) { if (m.enabled && c.gameObject.activeInHierarchy) Call(m, "OnDisable"); Call(m, "OnDestroy"); }
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else o.destroyed = true;
		}

		/// <summary>Object.Instantiate: a copy of the object, its children and components, with references inside pointing into the copy.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) { var copy = original.Copy(); return copy; }
			var map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(source, null, map);
			root.name = source.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			AwakenAll(Tree(root));
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag, Blank = src.Blank };
			g.activeSelf_ = src.activeSelf_;
			map[src] = g;
			var t = g.transform;
			map[src.transform] = t;
			if (parent != null) { t.SetParent(parent, false); }
			t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
			if (parent == null) { t.localPosition = src.transform.position; t.localRotation = src.transform.rotation; }
			foreach (var c in src.components.Skip(1))
			{
				var copy = (Component)c.Copy();
				copy.gameObject = g;
				if (copy is MonoBehaviour m) { m.awoken = false; m.started = false; }
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (var child in src.transform.children.ToList()) CloneTree(child.gameObject, t, map);
			return g;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					// Only plain fields and arrays are redirected into the copy here. References
					// held in List fields keep pointing at the originals, whereas Unity's
					// Instantiate also remaps object references inside serialized lists.
					if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
					else if (v is Array a && a.GetType().GetElementType() is Type et && typeof(Object).IsAssignableFrom(et))
					{
						var copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var ne)) copy.SetValue(ne, i);
						f.SetValue(c, copy);
					}
				}
		}

		/// <summary>Takes an object and its children out of the scene: a prefab, which only Instantiate copies.</summary>
		public static GameObject MakePrefab(GameObject g) { foreach (var x in Tree(g).ToList()) Objects.Remove(x); return g; }

		static IEnumerable<GameObject> Roots => Objects.Where(o => !o.destroyed && o.transform.parent == null);

		internal static GameObject Find(string path)
		{
			if (path.Contains('/'))
			{
				var parts = path.TrimStart('/').Split('/');
				foreach (var r in Roots.Where(r => r.name == parts[0] && r.activeInHierarchy))
				{
					Transform t = FindChild(r.transform, string.Join("/", parts.Skip(1)));
					if (t != null) return t.gameObject;
				}
				return null;
			}
			return Objects.FirstOrDefault(o => !o.destroyed && o.name == path && o.activeInHierarchy);
		}

		internal static Transform FindChild(Transform t, string path)
		{
			if (path == "") return t;
			foreach (var part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		internal static void QueueLoad(string name, bool additive, bool unload) => pendingLoads.Add((name, additive, unload));

		/// <summary>Loads a scene now: destroys the objects of the scenes before it (unless additive) and builds it.</summary>
		public static void Load(string name, bool additive = false)
		{
			if (!additive)
			{
				foreach (var o in Objects.ToList()) if (!o.destroyed && o.transform.parent == null) DestroyNow(o);
				Objects.Clear();
				Coroutines.Clear();
				pendingDestroys.Clear();
				pendingLoads.Clear();
				visible.Clear();
				AdditiveScenes.Clear();
				LoadedScene = name;
			}
			else AdditiveScenes.Add(name);
			string before = CurrentScene;
			CurrentScene = name;
			Building = true;
			try { BuildScene?.Invoke(name); }
			finally { Building = false; }
			CurrentScene = additive ? before : name;
			StartScene();
		}

		static void LoadPending()
		{
			while (pendingLoads.Count > 0)
			{
				var (name, additive, unload) = pendingLoads[0];
				pendingLoads.RemoveAt(0);
				if (unload)
				{
					foreach (var o in Objects.Where(o => o.scene == name && o.transform.parent == null).ToList()) DestroyNow(o);
					AdditiveScenes.Remove(name);
				}
				else Load(name, additive);
			}
		}
	}
}
