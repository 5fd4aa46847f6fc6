/*
 * Drives a cannon item. syoujyun plays a left or right launch animation chosen by the sign of
 * p_obj's x and sets the speech bubble side in hukidashi_m. Two seconds later col_on enables the
 * collider and tap mode. While hit_mode is set, holding the mouse over this object runs eff, which
 * spawns the blast effect and sound. Then 0.2 s later hasya scores through the character's
 * DragRigidbody, flags item use in score_total for two seconds and sends the animation back to
 * "fw".
 */
using UnityEngine;

public class item5_mot : MonoBehaviour {
	
	private Animator anim;
	private Ray ray;
	private RaycastHit hit;
	private GameObject obj;
	private DragRigidbody DragRigidbody;
	/// <summary>
	/// プレハブ取得用
	/// </summary>
	public GameObject p_obj;
	public GameObject taihou_eff;
	private GameObject eff_i;
	/// <summary>
	/// エフェクトポジション
	/// </summary>
	public GameObject eff_pos;
	/// <summary>
	/// 大砲発射のときだけにtrue
	/// </summary>
	public bool taihou;
	private score_total score_t;
	private hukidashi_m hukidashi_m;
	private takara_master takara_master;
	/// <summary>
	/// タッチして発射するモード
	/// </summary>
	public bool hit_mode;
	public GameObject v_se;
	private GameObject v_se_i;
	public bool hasya_tai;
	private int jiji_baba;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		this.hukidashi_m = GameObject.Find("hukidashi_m").GetComponent<hukidashi_m>();
		this.takara_master = GameObject.Find("takara").GetComponent<takara_master>();	
		score_t=GameObject.Find("score").GetComponent<score_total>();		
	}
	
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame the button is held, but hit_mode is cleared on the first
		// hit, so eff runs once per enable.
		if(hit_mode&&Input.GetKey(KeyCode.Mouse0)){
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		hit=new RaycastHit();
			if(Physics.Raycast(ray, out hit)){
				obj=hit.collider.gameObject;
				// Matching is by name only, so any collider with this object's name triggers the
				// launch.
				if(obj.name==this.transform.name){
					hit_mode=false;
					// 自身の発射時のエフェクト
					eff();
					// コリジョン を消す
					col_fal();
				}
			}		
		}
	}
	
	/// <summary>
	/// 順番は変えられない　全置きまる
	/// </summary>
	/// <returns>The syoujyun.</returns>
	/// <param name="r_l">R l.</param>
	public int syoujyun(int r_l){
		Invoke("col_on",2f);
		// x above 0 selects return 2 with bubble side 4 and "item05_r"; zero or below selects 3
		// with side 3 and "item05_l". The r_l argument is overwritten, so only the return value
		// carries the side.
		if(p_obj.transform.position.x>0){
			r_l=2;
			hukidashi_m.r_l=4;
			hukidashi_m.pos_f=0.5f;
			hukidashi_m.huki7();
			anim.SetBool("item05_r",true);
			return r_l;
		}else{
			r_l=3;
			hukidashi_m.r_l=3;		
			hukidashi_m.pos_f=0.5f;	
			hukidashi_m.huki7();	
			anim.SetBool("item05_l",true);
			return r_l;
		}
	}
	
	/// <summary>
	/// Cols the on.
	/// </summary>
	public void col_on(){
		hit_mode=true;
		transform.GetComponent<Collider>().enabled=true;
	}
	/// <summary>
	/// コリジョンを無効にする
	/// </summary>
	public void col_fal(){
		hit_mode=false;
		transform.GetComponent<Collider>().enabled=false;
	}
	
	
	// 最初のエフェクト
	public void eff(){
		eff_i=(GameObject)Instantiate(taihou_eff);	
		eff_i.transform.position=eff_pos.transform.position; 	
		v_se_i=(GameObject)Instantiate(v_se);	
		Invoke("hasya",0.2f); 	
	}
	
	// 大砲発射 そのあとすぐに爆発するように設定
	public void hasya(){
		hasya_tai=true;
		Invoke("hasha_f_f",1f);
		hukidashi_m.del_huki();
		// Must run before the DragRigidbody calls below, since it sets the reference they use.
		ochi_kensaku();
		DragRigidbody.score_item5h();
		DragRigidbody.release_syori();
		DragRigidbody.mot_item_modoshi();
		// This is the class's own jiji_baba set by ochi_kensaku, inverted from score_t.jiji_baba:
		// a score value of 0 makes it 1, which sets item5use_jiji.
		if(jiji_baba==0){
			score_t.item5use_baba=true;
		}else if(jiji_baba==1){
			score_t.item5use_jiji=true;
		}
		this.takara_master.charas[6]=2;	
		Invoke("fw_return2",0.5f);
		// item5_fau clears both use flags two seconds after firing.
		Invoke("item5_fau",2f);
	}
	private void item5_fau(){
		score_t.item5use_jiji=false;
		score_t.item5use_baba=false;
	}
	private void hasha_f_f(){
		hasya_tai=false;
	}
	
	
	/// <summary>
	/// // 最初の位置に戻す。。
	/// </summary>
	private void fw_return(){
		anim.SetBool("fw",false);	
	}
	
	
	/// <summary>
	/// Runs half a second after firing, clearing both launch directions and playing "fw".
	/// </summary>
	private void fw_return2(){
		anim.SetBool("item05_l",false);	
		anim.SetBool("item05_r",false);	
		anim.SetBool("fw",true);	
	}	
	
	
	/// <summary>
	/// 落ちものを検索
	/// </summary>
	private void ochi_kensaku(){
		if(score_t.jiji_baba==0){
			print("ojioji");
			foreach(var n in GameObject.FindGameObjectsWithTag("jiji_main")){
				this.DragRigidbody = n.transform.gameObject.GetComponent<DragRigidbody>();
				jiji_baba=1;
			}
		}else if(score_t.jiji_baba==1){
			foreach(var n in GameObject.FindGameObjectsWithTag("ochi_main")){
				this.DragRigidbody = n.transform.gameObject.GetComponent<DragRigidbody>();
				jiji_baba=0;
			}
		}
	}
	
	
	void LateUpdate(){
		
	}
}
