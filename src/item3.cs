using UnityEngine;

public class item3 : MonoBehaviour {
	
	public GameObject eff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// エフェクトをアクティブにTRUEにする
	/// </summary>
	public void eff_on(){
		// eff must be assigned. Nothing in this class switches it off again.
		eff.SetActive(true);
	}
}
