// Stand-in for the Unity engine (Component, Transform, Behaviour, MonoBehaviour): a plain replacement
// written from the calls the game's scripts make. Not the engine itself.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } internal set { owner = value; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		internal override bool IsDead { get { return destroyed || owner.destroyed; } }

		public T GetComponent<T> () where T : class { return owner.GetComponent<T> (); }
	}

	/// <summary>Positions are world positions; moving an object carries its children by the same offset.</summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		Vector3 worldPosition;

		public Vector3 position {
			get { return worldPosition; }
			set {
				Vector3 offset = value - worldPosition;
				worldPosition = value;
				foreach (Transform child in children) child.position = child.position + offset;
			}
		}
		/// <summary>
		/// Setting rotation or localScale moves no child in this stub, unlike Unity, where children
		/// turn and scale with their parent.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public int childCount { get { return children.Count; } }

		/// <summary>
		/// Only a direct child with exactly this name is found, unlike Unity's FindChild, which
		/// also takes a path such as "a/b".
		/// </summary>
		public Transform FindChild (string name) { return children.FirstOrDefault (c => c.name == name); }

		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate (float x, float y, float z) { position = position + rotation * new Vector3 (x, y, z); }

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print (object message) { Debug.Log (message); }

		/// <summary>Runs the method after time seconds of scaled time, even if the object is made inactive.</summary>
		public void Invoke (string methodName, float time) { EngineHost.AddInvoke (this, methodName, time); }

		public void CancelInvoke (string methodName) { EngineHost.CancelInvoke (this, methodName); }

		public Coroutine StartCoroutine (IEnumerator routine) { return EngineHost.StartCoroutine (this, routine); }

		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }

		public Coroutine StartCoroutine (string methodName, object value)
		{
			var method = EngineHost.FindMethod (GetType (), methodName);
			object[] args = method.GetParameters ().Length == 1 ? new[] { value } : null;
			return StartCoroutine ((IEnumerator)method.Invoke (this, args));
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int resumeFrame;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
