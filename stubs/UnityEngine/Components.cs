// Stand-in for the Unity engine's built-in components: a plain replacement written from the calls the
// game's scripts make. Nothing is drawn or heard; each keeps the state the scripts set and read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>Its box is center and size around its object's position (rotation and scale are not applied).</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}

	/// <summary>Keeps its parameters and the state the host plays; it runs no animation itself.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		string state = "";
		float animSpeed = 1f;

		/// <summary>A negative speed is not taken: Unity plays backwards only with its recorder, which this lacks.</summary>
		public float speed { get { return animSpeed; } set { if (value >= 0f) animSpeed = value; } }

		public void SetBool (string name, bool value) { bools [name] = value; }

		public bool GetBool (string name) { return bools.TryGetValue (name, out bool v) && v; }

		public void Play (string stateName) { state = stateName; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			return new AnimatorStateInfo { nameHash = StringToHash ("Base Layer." + state) };
		}

		/// <summary>FNV-1a over the characters: the same name always gives the same hash.</summary>
		public static int StringToHash (string name)
		{
			uint hash = 2166136261;
			foreach (char c in name) hash = (hash ^ c) * 16777619;
			return (int)hash;
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }

		public void PlayOneShot (AudioClip oneShot) { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Canvas : Behaviour
	{
	}

	/// <summary>
	/// The stand-in's screen is the world's x, y plane: a screen point x, y becomes a ray from (x, y,
	/// camera z) along +z.
	/// </summary>
	public class Camera : Behaviour
	{
		/// <summary>The active, enabled camera tagged "MainCamera".</summary>
		public static Camera main {
			get {
				return GameObject.FindGameObjectsWithTag ("MainCamera").Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (new Vector3 (position.x, position.y, transform.position.z), Vector3.forward);
		}
	}

	public class TextAsset : Object
	{
		public TextAsset (string text) { this.text = text; }

		public string text { get; }
	}
}
