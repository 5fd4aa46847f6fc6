using UnityEngine;

public class ochi_boss_cam : MonoBehaviour {
	
	public zako zako;
	
	/*
	 * プレハブ名前
	 */
	public GameObject boss_hyouji;
	private GameObject boss_hyouji_i;
	
	private bool ones;
	
	// Use this for initialization
	void Start () {
		// 0.5 s boss banner, 3.2 s rocks released, 3.3 s HP shown. cam_off must come last, since
		// destroying this object drops any pending Invoke.
		Invoke("boss_h_ui",0.5f);
		Invoke("ochi_rock_kaijyo",3.2f);		
		Invoke("cam_off",3.3f);		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// boss_camを破壊
	/// hpを表示させる
	/// </summary>
	void cam_off(){
		zako.hp_obj.SetActive(true);
		Destroy(gameObject);			
	}
	
	/// <summary>
	/// ボスの表示
	/// </summary>
	void boss_h_ui(){
		 boss_hyouji_i=(GameObject)Instantiate(boss_hyouji);	
	}
	
	/// <summary>
	/// 岩を落とす処理
	/// </summary>
	void ochi_rock_kaijyo(){
		 zako.ochi_rock_kaijyo();
	}
	/// <summary>
	/// ボスのセリフを動かす処理
	/// </summary>
	void zako_serihu(){
		 zako.start_v();
	}
}
