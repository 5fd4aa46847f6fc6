using UnityEngine;

public class AnimationEvent : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/**
	 * アニメーション終了時に背景遷移クラスで指定した次の処理へ遷移する
	 * 　アニメーションごとにEventをつける
	 */
	public void endTransBackground() {
	
	}
}
