using UnityEngine;

/// <summary>
/// Nothing in this class reads stage or the oukan fields.
/// </summary>
public class ochi_3star : MonoBehaviour {
	
	public GameObject oukan1;	
	public GameObject oukan2;	
	public GameObject oukan3;			
	public GameObject oukan4;	
	public GameObject oukan5;	
	public GameObject oukan6;			
	public GameObject oukan7;				
	private score_total score_t;			
	
	/// <summary>
	/// ステージごとに取る王冠の数を設定してください。
	/// 1なら１こ　２なら２つ　３なら３つ
	/// </summary>
	public int stage;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
