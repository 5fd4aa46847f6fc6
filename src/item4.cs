/*
 * Runs a spinning reward item. kaiten_i4 picks one of eight score tiers at random, each with its
 * own slowdown rate, and starts the spin animation. One second later stop_flo lets FixedUpdate
 * slow the Animator until it stops. At zero speed the item shows the score through the character's
 * DragRigidbody, spawns an effect, sets takara_master.charas[5] to 2 and releases. A second after
 * that, rotzero restores speed and plays "fw". Start must run first, since it looks up the scene
 * objects and writes the tier scores into text_all's child labels.
 */
using UnityEngine;

public class item4 : MonoBehaviour {
	/// <summary>
	/// アニメーター取得用	
	/// </summary>
	private Animator anim;
	
	/// <summary>
	/// 再度回転するかどうか
	/// </summary>
	private bool kaiten_s_f;
	
	/// <summary>
	/// tureならアニメを停止する
	/// </summary>
	private bool stop_f;
	private float speed_s;
	/// <summary>
	/// ランダムでスピードを設定する
	/// </summary>
	private float ran;
	private int ran_sentaku;
	/// <summary>
	/// 当たった得点を入れる。
	/// </summary>
	private int score_hit;
	private DragRigidbody DragRigidbody;
	/// <summary>
	/// 宝箱マスター呼び出し用
	/// </summary>
	private takara_master takara_master;
	private GameObject i4pos;
	
	/// <summary>
	/// // 得点表示エフェクト設定
	/// </summary>
	public GameObject text_all;
	private TextMesh label;
	private System.Collections.Generic.List<Transform> txt_list = new System.Collections.Generic.List<Transform>();	
	/// <summary>
	/// Counts the labels filled so far. With more than eight children under text_all, the ninth
	/// read of tokuten would be out of range.
	/// </summary>
	private int i;
	private score_total score_t;
	
	/// <summary>
	/// 歯車が表示された時のエフェクト
	/// </summary>
	public GameObject item_s4;
	private GameObject item_s4_i;
	public GameObject item_s4_2;	
	private GameObject item_s4_2i;	
	private float ran1=0.003f;
	private float ran2=0.0029f;
	private float ran3=0.0039f;
	private float ran4=0.00369f;
	private float ran5=0.00355f;
	private float ran6=0.00343f;
	private float ran7=0.0033f;
	private float ran8=0.0031f;

	/// <summary>
	/// Score for each tier, filled in Start; index n holds the score used when ran_sentaku is n+1.
	/// </summary>
	private int[] tokuten=new int[8];
	
	// Use this for initialization
	void Start () {
		//はじめに取得する
		anim = GetComponent<Animator>();
		//宝箱のマスター呼び出し
		takara_master=GameObject.Find("takara").GetComponent<takara_master>();	
		score_t=GameObject.Find("score").GetComponent<score_total>();	
		//得点を代入する
		tokuten[0]=1;
		tokuten[1]=10;
		tokuten[2]=50;
		tokuten[3]=100;
		tokuten[4]=150;				
		tokuten[5]=200;		
		tokuten[6]=250;
		tokuten[7]=1000;

		// Each child label gets the next tier score in child order, so the first child shows 1 and
		// the eighth shows 1000.
		foreach (Transform child in text_all.transform) {
	    	loop_bone(child);
		}		
	}	
	
	/// <summary>
	/// 得点にあった数値を代入する。
	/// </summary>
	void loop_bone(Transform child_n){
        txt_list.Add(child_n);
		label=child_n.GetComponent<TextMesh>();
		label.text=tokuten[i].ToString();	
		i=i+1;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// ランダムに回転を止めて得点を設定する
	/// </summary>
	void FixedUpdate(){
		
		// この時だけスピードを落とす。
		if(stop_f){
			// Each physics step lowers the speed by ran, stopping at 0. With ran1 = 0.003 from speed 1
			// that is about 333 steps, about 6.7 s at a 0.02 s fixed step.
			anim.speed=anim.speed>ran?anim.speed-ran:0f;
			// Runs on every physics step while slowing, not only at the stop.
			this.DragRigidbody.score_item4h();
			
			// もし0になったら
			if(anim.speed==0){
				// 宝箱マスター
				this.takara_master.charas[5]=2;
				// Clearing stop_f first keeps this block from running again on later steps while
				// rotzero is pending.
				stop_f=false;
				DragRigidbody.item4_posfix=0;
				DragRigidbody.score_scal=new Vector3(0.4f,0.3f,0.4f);	
				DragRigidbody.score_color=1;	
				// 得点表示生成
				item_s4_i=(GameObject)Instantiate(item_s4);
				string str=score_hit.ToString();
				// Passes the chosen score, its text and the scale and colour set just above to the
				// character's score display.
				DragRigidbody.i_score(score_hit,str,DragRigidbody.score_scal,DragRigidbody.score_color);
				DragRigidbody.c_mochi=6;
				DragRigidbody.de_fuk();				
				// チェックリアリース
				DragRigidbody.release_syori();	
				// 回転する
				Invoke("rotzero", 1f);
			}
		}

	}
	
	/// <summary>
	/// Runs one second after the stop: speed goes back to 1, obj_mot_end is cleared, the character
	/// returns the item and "fw" is turned on.
	/// </summary>
	void rotzero(){
		anim.speed=1;
		// 最初の位置に戻す。
		score_t.obj_mot_end=false;
		DragRigidbody.mot_item_modoshi();
		anim.SetBool("fw",true);		
	}
	
	/// <summary>
	/// Picks the DragRigidbody by score_t.jiji_baba: 0 searches tag jiji_main and 1 searches
	/// ochi_main. With several tagged objects the last one found is kept, and any other value
	/// leaves the previous reference.
	/// </summary>
	void ochi_s(){
		if(score_t.jiji_baba==0){
			foreach(var n in GameObject.FindGameObjectsWithTag("jiji_main")){
				this.DragRigidbody = n.transform.gameObject.GetComponent<DragRigidbody>();
				i4pos=n;
			}
		}else if(score_t.jiji_baba==1){
			foreach(var n in GameObject.FindGameObjectsWithTag("ochi_main")){
				this.DragRigidbody = n.transform.gameObject.GetComponent<DragRigidbody>();
				i4pos=n;
			}
		}
	}
	
	/// <summary>
	/// 回転リストの得点計算
	/// </summary>
	public void kaiten_i4(){
		ochi_s();
		// The integer Random.Range excludes its upper bound, giving 1 to 8, so every branch below
		// can be chosen; for example 8 gives score 1000 with ran 0.0031.
		ran_sentaku=Random.Range(1,9);
		//素早くなるほど得点が高い
		if(ran_sentaku==1){
			score_hit=tokuten[0];
			ran=ran1;
		}else if(ran_sentaku==2){
			score_hit=tokuten[1];
			ran=ran2;
		}else if(ran_sentaku==3){
			score_hit=tokuten[2];
			ran=ran3;
		}else if(ran_sentaku==4){
			score_hit=tokuten[3];
			ran=ran4;
		}else if(ran_sentaku==5){
			score_hit=tokuten[4];
			ran=ran5;
		}else if(ran_sentaku==6){
			score_hit=tokuten[5];
			ran=ran6;	
		}else if(ran_sentaku==7){
			score_hit=tokuten[6];
			ran=ran7;
		}else if(ran_sentaku==8){
			score_hit=tokuten[7];	
			ran=ran8;			
		}		
		anim.SetBool("kaiten_st",true);
		anim.speed=1;
		item_s4_2i=(GameObject)Instantiate(item_s4_2);	
		// Slowdown starts only after one second at full speed, when stop_flo sets stop_f.
		Invoke("stop_flo",1f);
	}
	
	private void stop_flo(){
		stop_f=true;
	}
	
	private void saisyo(){
		anim.SetBool("kaiten_st",false);
	}
	void LateUpdate () {
		
	}
	
	private void re_fw(){
		anim.SetBool("fw",false);
	}

}
