// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): plain objects in one world that the player runs frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => !IsNull(o);
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();
		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public override string ToString() => name;

		public static void Destroy(Object o) => World.Destroy(o, 0f);
		public static void Destroy(Object o, float t) => World.Destroy(o, t);

		public static T Instantiate<T>(T original) where T : Object => (T)World.Clone(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)World.Clone(original, position, rotation);

		internal Object Copy() => (Object)MemberwiseClone();
		internal static T FindActive<T>() => World.Objects.Where(o => !o.destroyed && o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf_ = true;
		internal string scene;
		/// <summary>
		/// Any string is accepted as a tag here, whereas Unity throws when a script sets a tag that
		/// is not defined in the project.
		/// </summary>
		public string tag = "Untagged";
		/// <summary>A scene object whose built-in parts the scene table does not list: asked for one (a Text, an Image, a sound...), it has it.</summary>
		public bool Blank;

		public GameObject(string name)
		{
			this.name = name;
			scene = World.CurrentScene;
			var t = new Transform();
			t.gameObject = this;
			components.Add(t);
			World.Objects.Add(this);
		}

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public bool activeSelf => activeSelf_;
		public bool activeInHierarchy => activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (activeSelf_ == value) return;
			bool before = activeInHierarchy;
			activeSelf_ = value;
			if (before != activeInHierarchy) World.ActivationChanged(this, activeInHierarchy);
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		/// <summary>
		/// When no live component matches, a Blank object adds and returns a new one of any
		/// concrete engine component type, whereas Unity returns null. The game's own script types
		/// are never added this way.
		/// </summary>
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed)
			?? (Blank && type.Assembly == typeof(GameObject).Assembly && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract ? AddComponent(type) : null);
		public T[] GetComponents<T>() => components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
		/// <summary>Its own and its active children's components.</summary>
		public T[] GetComponentsInChildren<T>() => GetComponents<T>().Concat(transform.children.Where(c => c.gameObject.activeSelf).SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy && !World.Building) World.Awaken(c);
			return c;
		}

		public static GameObject Find(string path) => World.Find(path);
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		/// <summary>
		/// A tag that is not defined finds nothing here, whereas Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => World.Objects.Where(o => !o.destroyed && o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		GameObject gameObject_;
		public GameObject gameObject { get => gameObject_; internal set => gameObject_ = value; }
		public Transform transform => gameObject_.transform;
		public string tag { get => gameObject_.tag; set => gameObject_.tag = value; }
		public new string name { get => gameObject_.name; set => gameObject_.name = value; }
		public T GetComponent<T>() => gameObject_.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject_.GetComponent(type);
		public T[] GetComponents<T>() => gameObject_.GetComponents<T>();
		public override string ToString() => gameObject_ == null ? GetType().Name : gameObject_.name + " (" + GetType().Name + ")";
	}

	public class Behaviour : Component
	{
		bool enabled_ = true;
		public bool enabled
		{
			get => enabled_;
			set
			{
				if (enabled_ == value) return;
				enabled_ = value;
				if (this is MonoBehaviour m && gameObject != null && gameObject.activeInHierarchy && m.awoken && !World.Building)
					World.Call(m, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waiting;
		internal float wait;
		internal bool done;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public Coroutine StartCoroutine(IEnumerator routine) => World.StartCoroutine(this, routine);
	}

	public class Transform : Component, IEnumerable
	{
		Transform parent_;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get => parent_; set => SetParent(value, true); }
		public int childCount => children.Count;
		public Transform GetChild(int i) => children[i];
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			bool before = gameObject.activeInHierarchy;
			parent_?.children.Remove(this);
			parent_ = p;
			p?.children.Add(this);
			// Only position and rotation are kept. In Unity, worldPositionStays also adjusts
			// localScale so that the world scale stays the same.
			if (worldPositionStays) { position = pos; rotation = rot; }
			if (before != gameObject.activeInHierarchy) World.ActivationChanged(gameObject, !before);
		}

		public Vector3 lossyScale => parent_ == null ? localScale : Vector3.Scale(parent_.lossyScale, localScale);
		public Vector3 position
		{
			get => parent_ == null ? localPosition : parent_.TransformPoint(localPosition);
			set => localPosition = parent_ == null ? value : parent_.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => parent_ == null ? localRotation : parent_.rotation * localRotation;
			set => localRotation = parent_ == null ? value : Quaternion.Inverse(parent_.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 up => rotation * Vector3.up;

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}
		public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
		public Transform Find(string path) => World.FindChild(this, path);
	}

	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
}
