// Stand-in for the Unity engine's static services (time, input, physics queries, saved prefs,
// resources, levels, logging): a plain replacement written from the calls the game's scripts make.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The last step's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;

		/// <summary>Scaled seconds since the host started stepping.</summary>
		public static float time { get { return (float)EngineHost.now; } }
	}

	public enum KeyCode { Mouse0 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Set by the host through EngineHost; a button's Down and Up each last one frame.</summary>
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static Vector3 mousePosition { get; internal set; }

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		/// <summary>
		/// Only button 0 is known here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && EngineHost.downFrame == EngineHost.frame; }

		public static bool GetMouseButtonUp (int button) { return button == 0 && EngineHost.upFrame == EngineHost.frame; }

		public static bool GetKey (KeyCode key) { return key == KeyCode.Mouse0 && EngineHost.held; }

		public static bool GetKeyUp (KeyCode key) { return key == KeyCode.Mouse0 && EngineHost.upFrame == EngineHost.frame; }

		public static float GetAxis (string axisName) { return axes.TryGetValue (axisName, out float v) ? v : 0f; }
	}

	public enum EventType { MouseDown, MouseUp, MouseDrag, Repaint }

	public class Event
	{
		public EventType type;

		public static Event current { get; internal set; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		/// <summary>
		/// The direction is stored as given, where Unity's Ray normalizes it, so distances here are
		/// in multiples of the direction's length.
		/// </summary>
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;

		public Rigidbody rigidbody { get { return collider?.GetComponent<Rigidbody> (); } }
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) { return Raycast (ray, out hitInfo, float.PositiveInfinity); }

		/// <summary>The nearest enabled collider of an active object along the ray; boxes as BoxCollider says, others a unit box.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			foreach (Collider c in EngineHost.objects.Where (g => g.Live).SelectMany (g => g.components.OfType<Collider> ())) {
				if (!c.enabled) continue;
				BoxCollider box = c as BoxCollider;
				Vector3 center = c.transform.position + (box != null ? box.center : Vector3.zero);
				Vector3 half = (box != null ? box.size : Vector3.one) * 0.5f;
				float d = Enter (ray, center - half, center + half);
				if (d <= maxDistance && d < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = d, point = ray.origin + ray.direction * d };
			}
			return hitInfo.collider != null;
		}

		static float Enter (Ray ray, Vector3 min, Vector3 max)
		{
			float near = 0, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++) {
				if (d [i] == 0) {
					if (o [i] < lo [i] || o [i] > hi [i]) return float.PositiveInfinity;
					continue;
				}
				float t1 = (lo [i] - o [i]) / d [i], t2 = (hi [i] - o [i]) / d [i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			// A ray that starts inside a box hits it at distance 0; Unity does not report
			// colliders that contain the ray's origin.
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	/// <summary>Held in memory for the life of the program.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) { return prefs.TryGetValue (key, out object v) && v is int i ? i : 0; }

		public static void SetInt (string key, int value) { prefs [key] = value; }

		public static string GetString (string key) { return prefs.TryGetValue (key, out object v) && v is string s ? s : ""; }

		public static void SetString (string key, string value) { prefs [key] = value; }
	}

	public static class Resources
	{
		/// <summary>The text file Resources/path.txt beside the program, or null.</summary>
		public static Object Load (string path)
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists (file) ? new TextAsset (File.ReadAllText (file)) : null;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Drops every scene object not kept by DontDestroyOnLoad; the host builds the new level.</summary>
		public static void LoadLevel (string name)
		{
			foreach (GameObject go in EngineHost.objects.Where (g => g.InScene && g.transform.parent == null && !g.kept).ToList ()) go.DestroyTree ();
			loadedLevelName = name;
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is dropped, so AddComponent adds nothing for it; Unity adds the required
		/// component itself.
		/// </summary>
		public RequireComponent (Type requiredComponent) { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }
