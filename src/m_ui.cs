/*
 * Turns on the fail, complete and time panels once the character's ochi_follow raises the matching
 * flag and never turns them off. The start panel follows start_ui on every frame.
 */
using UnityEngine;

public class m_ui : MonoBehaviour {
	ochi_follow ochi_follow;
	private bool cahara_f;
	chara_hyouji chara_hyouji;
	
	public GameObject fail_u;
	public GameObject comp_u;
	public GameObject start_u;
	public GameObject time_u;	
	
	
	// Use this for initialization
	void Start () {
		chara_hyouji=GameObject.Find("cam_top").GetComponent<chara_hyouji>();
	}
	
	// Update is called once per frame
	void Update () {
		// 最初に一回だけカメラタグの実行
		if(!cahara_f){
			cahara_f=true;
			this.ochi_follow = chara_hyouji.chara_m.GetComponent<ochi_follow>();	
		}
		
		if(this.ochi_follow.fail_ui){
			fail_u.SetActive(true);
		}	
		if(this.ochi_follow.comp_ui){
			comp_u.SetActive(true);
		}
		if(this.ochi_follow.time_ui){
			time_u.SetActive(true);
		}			
		if(this.ochi_follow.start_ui){
			start_u.SetActive(true);
		}else{
			start_u.SetActive(false);	
		}
	}
}
