// Shared set-up for the tests: a fresh stand-in engine with the "score" object, and short ways to
// build objects, step frames and send what the engine or NGUI would send.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play
{
	protected readonly score_total score;

	protected Play ()
	{
		EngineHost.Reset ();
		score = Add<score_total> ("score");
	}

	protected static GameObject Obj (string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject (name) { tag = tag };
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	protected static T Add<T> (string name, GameObject parent = null) where T : Component
	{
		return Obj (name, parent).AddComponent<T> ();
	}

	protected static GameObject Prefab (string name) { return EngineHost.Prefab (name); }

	/// <summary>Steps the frames of the given seconds; no script may have thrown.</summary>
	protected static void Run (float seconds = 0.02f)
	{
		EngineHost.Run (seconds);
		Assert.Empty (EngineHost.errors);
	}

	protected static void Send (Component target, string message, object arg = null)
	{
		target.gameObject.SendMessage (message, arg);
		Assert.Empty (EngineHost.errors);
	}

	protected static void Click (Component target) { Send (target, "OnClick"); }
}
