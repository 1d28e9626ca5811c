// Stand-in for the Unity engine's built-in components and assets (camera, lights, audio, renderers, materials,
// particles, animation, terrain, rigidbody, colliders and physics queries). They hold the values set on them and
// draw or play nothing; Physics answers from the colliders' positions and sizes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float farClipPlane = 1000f, nearClipPlane = 0.3f, fieldOfView = 60f;
		public int cullingMask = -1;
		internal float HalfViewTan => (float)Math.Tan(fieldOfView * Math.PI / 360);
		/// <summary>The first active object tagged MainCamera.</summary>
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
		/// <summary>A ray from the camera through the screen point: the screen's middle looks along the camera's forward.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float tan = HalfViewTan;
			float x = (p.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height, y = (p.y / Screen.height * 2 - 1) * tan;
			// The ray starts at the camera's position; in Unity it starts on the near clip plane.
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
		}
	}

	public class Flare : Object { }
	public class Light : Behaviour { public Flare flare; }
	public class FlareLayer : Behaviour { }
	public class GUILayer : Behaviour { }

	public class AudioClip : Object { public float length; public bool isReadyToPlay = true; }
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, time;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true once set, since nothing plays the clip out; in Unity it turns false
		/// when the clip ends.
		/// </summary>
		public void Play() => isPlaying = clip != null;
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
	}
	public static class AudioListener { public static float volume = 1f; }

	public class Texture : Object { }
	public class Sprite : Object { }
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		/// <summary>
		/// SetColor only stores the value under its name, so setting the main color property leaves
		/// color unchanged here; in Unity color reads and writes that same property.
		/// </summary>
		public void SetColor(string n, Color c) => values[n] = c;
		public void SetTexture(string n, Texture t) => values[n] = t;
	}
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = Color.white; }

	public class ParticleSystem : Component { public Color startColor = Color.white; }
	public class ParticleEmitter : Component { public bool emit; }

	public class Animator : Behaviour { }
	public class AnimationClip : Object { }
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool isPlaying { get; private set; }
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public void AddClip(AnimationClip c, string newName) => clips[newName] = c;
		public AnimationClip GetClip(string n) => clips.TryGetValue(n, out var c) ? c : null;
		public bool Play() => isPlaying = clip != null;
	}

	public class Terrain : Behaviour
	{
		public float basemapDistance = 1000f, heightmapPixelError = 5f;
		public static Terrain activeTerrain => Object.FindActive<Terrain>();
	}

	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126 }
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	public class Rigidbody : Component
	{
		public float mass = 1f;
		public RigidbodyConstraints constraints;
		public RigidbodyInterpolation interpolation;
		/// <summary>No simulation: nothing moves.</summary>
		public void AddExplosionForce(float force, Vector3 position, float radius) { }
	}

	/// <summary>
	/// Every collider here is a box, the base class included; in Unity only BoxCollider has a
	/// center and size.
	/// </summary>
	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Vector3 center;
		/// <summary>The size of the box the collider fills, before the object's scale.</summary>
		public Vector3 size = Vector3.one;
		internal bool Hit(Vector3 origin, Vector3 dir, out float distance)
		{
			// Slab test against the collider's box, in the object's own space.
			Vector3 o = transform.InverseTransformPoint(origin) - center, d = transform.InverseTransformDirection(dir);
			Vector3 s = transform.lossyScale, h = size / 2;
			d = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			distance = 0;
			if (Math.Abs(o.x) <= h.x && Math.Abs(o.y) <= h.y && Math.Abs(o.z) <= h.z) return false; // a ray from inside a collider does not hit it
			float tmin = 0, tmax = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z, hi = i == 0 ? h.x : i == 1 ? h.y : h.z;
				if (Math.Abs(di) < 1e-9) { if (oi < -hi || oi > hi) return false; continue; }
				float t1 = (-hi - oi) / di, t2 = (hi - oi) / di;
				tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			distance = tmin;
			return tmin <= tmax;
		}
	}
	public class BoxCollider : Collider { }

	public class Collision { public Collider collider; }

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}
	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}
	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) => m.value;
	}

	public static class Physics
	{
		static IEnumerable<Collider> Colliders => World.Objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.GetComponents<Collider>()).Where(c => c.enabled);

		/// <summary>The colliders whose box comes within the radius of the point.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius) => Colliders.Where(c =>
		{
			Vector3 local = c.transform.InverseTransformPoint(position) - c.center, h = c.size / 2;
			var nearest = new Vector3(Math.Clamp(local.x, -h.x, h.x), Math.Clamp(local.y, -h.y, h.y), Math.Clamp(local.z, -h.z, h.z));
			return Vector3.Distance(c.transform.TransformPoint(nearest + c.center), position) <= radius;
		}).ToArray();

		/// <summary>The nearest collider box that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.MaxValue)
		{
			hit = default;
			float best = maxDistance;
			foreach (var c in Colliders)
				if (c.Hit(ray.origin, ray.direction, out float d) && d <= best)
				{
					best = d;
					hit = new RaycastHit { collider = c, point = ray.origin + ray.direction * d };
				}
			return hit.collider != null;
		}
	}
}
