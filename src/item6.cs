using UnityEngine;

/// <summary>
/// Every method here is empty, so calling any of them has no effect.
/// </summary>
public class item6 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void fw_f(){	}
	/// <summary>
	/// タテカン動き出す
	/// </summary>
	public void fw(){}
	
	/// <summary>
	/// プレイヤーが来たらトランポリンにする
	/// </summary>
	public void toranpo(){
	}
	
	
	/// <summary>
	/// FWをfarseに戻す
	/// </summary>
	private void toranpo_f(){}
	void LateUpdate(){}
}
