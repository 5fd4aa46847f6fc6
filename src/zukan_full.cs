/*
 * Marks one encyclopedia entry as unlocked and opens its detail page. The entry is picked by this
 * object's name, one of jiji1 to jiji9, jiji8_1 or jiji8_2. It counts as unlocked when the
 * score_total field of the same name is 1. Start swaps the entry's dark child for its revealed
 * one, and OnClick opens the matching setu page. zukan_m.page_f is shared by every entry, so a
 * page opens only while it is false, and opening one sets it.
 */
using UnityEngine;

public class zukan_full : MonoBehaviour {

	public zukan_m zukan_m;
	private score_total score_t;
	public GameObject setu1;
	public GameObject setu2;
	public GameObject setu3;
	public GameObject setu4;
	public GameObject setu5;
	public GameObject setu6;
	public GameObject setu7;
	public GameObject setu8_1;
	public GameObject setu8_2;
	public GameObject setu9;
	
	// Use this for initialization
	void Start () {

			score_t = GameObject.Find("score").GetComponent<score_total>();

			//設定してあるデータがtrue状態でオブジェクト名と一致した時
			if(score_t.jiji1 == 1 && transform.name=="jiji1"){
				hyouji();
					}else if(score_t.jiji2 == 1 && transform.name=="jiji2"){
				hyouji();
					}else if(score_t.jiji3 == 1 && transform.name=="jiji3"){
				hyouji();
					}else if(score_t.jiji4 == 1 && transform.name=="jiji4"){
				hyouji();
					}else if(score_t.jiji5 == 1 && transform.name=="jiji5"){
				hyouji();
					}else if(score_t.jiji6 == 1 && transform.name=="jiji6"){
				hyouji();
					}else if(score_t.jiji7 == 1 && transform.name=="jiji7"){
				hyouji();
					}else if(score_t.jiji8_1 == 1 && transform.name=="jiji8_1"){
				hyouji();
					}else if(score_t.jiji8_2 == 1 && transform.name=="jiji8_2"){
				hyouji();
					}else if(score_t.jiji9 == 1 && transform.name=="jiji9"){
				hyouji();
					}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Hides child "s00" and shows child "h00"; both are looked up by name under this object.
	/// </summary>
	void hyouji(){//黒い方を消す
		GameObject bui =  transform.FindChild("s00").gameObject;
		bui.SetActive(false);
		GameObject bui2 =  transform.FindChild("h00").gameObject;
		bui2.SetActive(true);

	}
	void OnClick () {//詳細を開く

	if(score_t.jiji1 == 1 && transform.name=="jiji1"){
				// page_f is not cleared in this class, so once a page is open, clicks on any entry
				// do nothing until other code resets it.
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu1.SetActive(true);
				}
					}else if(score_t.jiji2 == 1 && transform.name=="jiji2"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu2.SetActive(true);
				}
					}else if(score_t.jiji3 == 1 && transform.name=="jiji3"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu3.SetActive(true);
				}
					}else if(score_t.jiji4 == 1 && transform.name=="jiji4"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu4.SetActive(true);
				}
					}else if(score_t.jiji5 == 1 && transform.name=="jiji5"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu5.SetActive(true);
				}
					}else if(score_t.jiji6 == 1 && transform.name=="jiji6"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu6.SetActive(true);
				}
					}else if(score_t.jiji7 == 1 && transform.name=="jiji7"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu7.SetActive(true);
				}
					}else if(score_t.jiji8_1 == 1 && transform.name=="jiji8_1"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu8_1.SetActive(true);
				}
					}else if(score_t.jiji8_2 == 1 && transform.name=="jiji8_2"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu8_2.SetActive(true);
				}
					}else if(score_t.jiji9 == 1 && transform.name=="jiji9"){
				if(!zukan_m.page_f){
					zukan_m.page_f = true;
					setu9.SetActive(true);
				}
					}
	}
}
