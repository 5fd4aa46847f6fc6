// Stand-in for the Unity engine (UnityEngine.Object and GameObject): a plain replacement written from
// the calls the game's scripts make, so they can run here without Unity. Not the engine itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsDead { get { return destroyed; } }

		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.IsDead;
			bool bNull = b is null || b.IsDead;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return !(o is null) && !o.IsDead; }

		public override bool Equals (object other) { return other is Object o ? this == o : other == null && IsDead; }

		public override int GetHashCode () { return base.GetHashCode (); }

		public override string ToString () { return name; }

		public static Object Instantiate (Object original) { return Instantiate<Object> (original); }

		/// <summary>Copies a GameObject with its children and components; the copy is named "name(Clone)".</summary>
		public static T Instantiate<T> (T original) where T : Object
		{
			GameObject source = original as GameObject;
			if (source == null) throw new ArgumentException ("The stand-in instantiates GameObjects only.");
			return GameObject.Clone (source) as T;
		}

		/// <summary>
		/// Destruction takes effect at once: the object compares equal to null and a component
		/// leaves its list before this returns, where Unity waits until the end of the frame. A
		/// Transform is only flagged destroyed and stays in the list, where Unity refuses to
		/// destroy a Transform and logs an error.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject go) go.DestroyTree ();
			else if (obj is Component c && !(c is Transform)) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				EngineHost.ForgetDead ();
			} else if (obj != null) obj.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target)
		{
			// A child object keeps its whole root here; Unity only warns when given an object that
			// is not a root and keeps nothing.
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			go.transform.root.gameObject.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool isPrefab;
		internal bool kept;
		bool active = true;

		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject (string name) : this (name, false) { }

		internal GameObject (string name, bool prefab)
		{
			this.name = name;
			isPrefab = prefab;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			EngineHost.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool InScene { get { return !destroyed && !transform.root.gameObject.isPrefab; } }

		internal bool Live { get { return InScene && activeInHierarchy; } }

		public T AddComponent<T> () where T : Component
		{
			T c = (T)Activator.CreateInstance (typeof (T), true);
			c.gameObject = this;
			components.Add (c);
			// Only Awake is sent; Unity also calls OnEnable on an enabled behaviour added to an
			// active object.
			if (Live && c is MonoBehaviour mb) EngineHost.Awake (mb);
			return c;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components) {
				if (c is T t && !c.destroyed) return t;
			}
			return null;
		}

		public void SetActive (bool value)
		{
			if (active == value) return;
			active = value;
			if (!value) EngineHost.StopCoroutinesOfInactive ();
			else if (Live) AwakeTree ();
		}

		/// <summary>Awakes the behaviours of the tree that are live and not yet awake.</summary>
		void AwakeTree ()
		{
			foreach (MonoBehaviour mb in Tree ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ()) {
				if (mb.gameObject.Live) EngineHost.Awake (mb);
			}
		}

		public void SendMessage (string methodName) { SendMessage (methodName, null); }

		/// <summary>Calls the named method, public or private, on every MonoBehaviour of this object.</summary>
		public void SendMessage (string methodName, object value)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour> ().ToList ()) {
				var method = EngineHost.FindMethod (mb.GetType (), methodName);
				if (method == null) continue;
				received = true;
				EngineHost.Call (mb, method, method.GetParameters ().Length == 1 ? new[] { value } : null);
			}
			if (!received) EngineHost.Fail (new MissingMethodException ("SendMessage " + methodName + " has no receiver on " + name));
		}

		/// <summary>Active scene objects only.</summary>
		public static GameObject Find (string name)
		{
			// Matches the whole name only; Unity also accepts a path such as parent/child.
			return EngineHost.objects.FirstOrDefault (g => g.name == name && g.Live);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			// A tag that no object has gives an empty array, where Unity throws for a tag that is
			// not defined.
			return EngineHost.objects.Where (g => g.tag == tag && g.Live).ToArray ();
		}

		internal IEnumerable<GameObject> Tree ()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList ()) {
				foreach (GameObject g in child.gameObject.Tree ()) yield return g;
			}
		}

		internal void DestroyTree ()
		{
			if (destroyed) return;
			List<GameObject> all = Tree ().ToList ();
			transform.parent = null;
			foreach (GameObject g in all) {
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
				EngineHost.objects.Remove (g);
			}
			EngineHost.ForgetDead ();
		}

		/// <summary>
		/// Copies the tree; every field that points inside the original tree is pointed at the copy.
		/// </summary>
		internal static GameObject Clone (GameObject source)
		{
			var map = new Dictionary<object, object> ();
			GameObject copy = CopyTree (source, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map) {
				if (pair.Key is Component c && !(c is Transform)) CopyFields (c, (Component)pair.Value, map);
			}
			if (copy.Live) copy.AwakeTree ();
			return copy;
		}

		static GameObject CopyTree (GameObject source, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.active = source.active;
			map [source] = copy;
			map [source.transform] = copy.transform;
			copy.transform.position = source.transform.position;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance (c.GetType (), true);
				n.gameObject = copy;
				copy.components.Add (n);
				map [c] = n;
			}
			foreach (Transform child in source.transform.children) {
				CopyTree (child.gameObject, map).transform.parent = copy.transform;
			}
			return copy;
		}

		static void CopyFields (Component from, Component to, Dictionary<object, object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			// Every instance field is copied, private and unserialized ones too, where Unity
			// copies only serialized fields.
			for (Type t = from.GetType (); t != typeof (MonoBehaviour) && t != typeof (Behaviour) && t != typeof (Component); t = t.BaseType) {
				foreach (var f in t.GetFields (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly)) {
					f.SetValue (to, Remap (f.GetValue (from), map));
				}
			}
		}

		static object Remap (object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			if (map.TryGetValue (value, out object mapped)) return mapped;
			if (value is Array array) {
				Array copy = Array.CreateInstance (array.GetType ().GetElementType (), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue (Remap (array.GetValue (i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType ().IsGenericType) {
				IList copy = (IList)Activator.CreateInstance (value.GetType ());
				foreach (object item in list) copy.Add (Remap (item, map));
				return copy;
			}
			if (value is IDictionary dictionary) {
				IDictionary copy = (IDictionary)Activator.CreateInstance (value.GetType ());
				foreach (DictionaryEntry e in dictionary) copy [e.Key] = e.Value;
				return copy;
			}
			return value;
		}
	}
}
