using UnityEngine;
using System.Collections;

/// <summary>
/// Loads a scene after a fade interval; made on first use and kept across scenes.
/// </summary>
public class FadeManager : MonoBehaviour {

	private static FadeManager instance;

	public static FadeManager Instance {
		get {
			if (instance == null) {
				GameObject obj = new GameObject ("FadeManager");
				instance = obj.AddComponent<FadeManager> ();
				DontDestroyOnLoad (obj);
			}
			return instance;
		}
	}

	/// <summary>
	/// interval秒待ってからシーンを読み込む
	/// </summary>
	public void LoadLevel (string scene, float interval) {
		StartCoroutine (fade (scene, interval));
	}

	IEnumerator fade (string scene, float interval) {
		yield return new WaitForSeconds (interval);
		Application.LoadLevel (scene);
	}
}
