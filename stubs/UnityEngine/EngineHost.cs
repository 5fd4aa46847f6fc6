// Part of the stand-in for the Unity engine: the frame loop that Unity would run. Not a Unity class:
// the host (the example, the tests) drives the scripts through it, one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static double now;
		internal static int frame;
		internal static int downFrame = -1, upFrame = -1;
		internal static bool held;

		/// <summary>Exceptions thrown by scripts the loop called; logged and kept, as the engine would.</summary>
		public static readonly List<Exception> errors = new List<Exception> ();

		/// <summary>A prefab: only handed to Instantiate, never part of the scene.</summary>
		public static GameObject Prefab (string name) { return new GameObject (name, true); }

		/// <summary>One frame of dt seconds: Start, FixedUpdate, Update, LateUpdate, then due Invokes and coroutines.</summary>
		public static void Step (float dt = 0.02f)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour mb in Behaviours ().Where (b => !b.started)) {
				if (!mb.enabled || !mb.gameObject.Live) continue;
				Awake (mb);
				mb.started = true;
				Send (mb, "Start");
			}
			foreach (string phase in new[] { "FixedUpdate", "Update", "LateUpdate" }) {
				foreach (MonoBehaviour mb in Behaviours ()) {
					if (mb.started && mb.enabled && mb.gameObject.Live) Send (mb, phase);
				}
			}
			foreach (var call in invokes.Where (i => i.due <= now).OrderBy (i => i.due).ToList ()) {
				if (!invokes.Remove (call) || call.owner.IsDead) continue;
				Send (call.owner, call.method);
			}
			foreach (Coroutine c in coroutines.ToList ()) {
				if (coroutines.Contains (c) && frame >= c.resumeFrame && now >= c.resumeAt) Resume (c);
			}
		}

		/// <summary>Steps frames of dt seconds until the given seconds have passed.</summary>
		public static void Run (float seconds, float dt = 0.02f)
		{
			for (int i = (int)Math.Ceiling (seconds / dt - 1e-4); i > 0; i--) Step (dt);
		}

		/// <summary>A fresh device: no objects, timers, saved prefs, input or level.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects.ToList ()) go.DestroyTree ();
			objects.Clear ();
			invokes.Clear ();
			coroutines.Clear ();
			errors.Clear ();
			PlayerPrefs.prefs.Clear ();
			now = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			held = false;
			downFrame = upFrame = -1;
			Input.mousePosition = Vector3.zero;
			Input.touches = new Touch[0];
			Input.axes.Clear ();
			Application.loadedLevelName = "";
			AudioListener.volume = 1;
		}

		/// <summary>The mouse (or a finger) goes down at x, y in the next frame and stays held.</summary>
		public static void Press (float x, float y)
		{
			Input.mousePosition = new Vector3 (x, y, 0);
			held = true;
			downFrame = frame + 1;
		}

		/// <summary>The mouse goes up in the next frame.</summary>
		public static void Release ()
		{
			held = false;
			upFrame = frame + 1;
		}

		public static void SetTouches (params Touch[] touches) { Input.touches = touches; }

		public static void SetAxis (string axis, float value) { Input.axes [axis] = value; }

		/// <summary>Sends OnGUI to the object with Event.current of the given type.</summary>
		public static void Gui (GameObject target, EventType type)
		{
			Event.current = new Event { type = type };
			target.SendMessage ("OnGUI");
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.Where (g => g.Live).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}

		internal static void Awake (MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Send (mb, "Awake");
		}

		static void Send (MonoBehaviour mb, string name)
		{
			if (mb.IsDead) return;
			MethodInfo method = FindMethod (mb.GetType (), name);
			if (method != null) Call (mb, method, null);
		}

		internal static MethodInfo FindMethod (Type type, string name)
		{
			for (Type t = type; t != null && t != typeof (MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (x => x.Name == name && x.GetParameters ().Length <= 1);
				if (m != null) return m;
			}
			return null;
		}

		internal static object Call (MonoBehaviour target, MethodInfo method, object[] args)
		{
			try {
				return method.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Fail (e.InnerException);
				return null;
			}
		}

		internal static void Fail (Exception e)
		{
			errors.Add (e);
			Console.Error.WriteLine (e);
		}

		internal static void AddInvoke (MonoBehaviour owner, string method, float delay)
		{
			invokes.Add ((owner, method, now + delay));
		}

		internal static void CancelInvoke (MonoBehaviour owner, string method)
		{
			invokes.RemoveAll (i => i.owner == owner && i.method == method);
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.Live) {
				Fail (new InvalidOperationException ("Coroutine couldn't be started because " + owner.name + " is inactive"));
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (c);
			Resume (c);
			return c;
		}

		static void Resume (Coroutine c)
		{
			bool more;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				Fail (e);
				more = false;
			}
			if (!more) {
				coroutines.Remove (c);
				return;
			}
			if (c.routine.Current is WaitForSeconds wait) c.resumeAt = now + wait.seconds;
			else c.resumeFrame = frame + 1;
		}

		/// <summary>A coroutine stops when its object is made inactive.</summary>
		internal static void StopCoroutinesOfInactive ()
		{
			coroutines.RemoveAll (c => !c.owner.gameObject.Live);
		}

		internal static void ForgetDead ()
		{
			invokes.RemoveAll (i => i.owner.IsDead);
			coroutines.RemoveAll (c => c.owner.IsDead);
		}
	}
}
