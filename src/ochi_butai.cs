/*
 * Spawns enemies on a stage until master_kosu have been defeated. Start counts the existing
 * children as already spawned. Each huriwake call counts one defeat and, while defeats stay within
 * the remaining quota, spawns a replacement a second later near the b_pos child nearest the
 * character. When defeats reach master_kosu it ends the stage through ochi_follow, while slo keeps
 * its own count and briefly slows time for the last one.
 */
using UnityEngine;

public class ochi_butai : MonoBehaviour {
	
	/// <summary>
	/// 落ちものの枚数,中で確認して人数になっていたら終了する。
	/// </summary>
	/// <value>The master kosu.</value>
	public int master_kosu = 20;
	
	/// <summary>
	/// 歯車で取ったとき、人数を親に送る
	/// masterとの親と現状をとり人数を計算する
	/// </summary>
	private int master_kosu_naibu;
	
	/// <summary>
	/// 左右交互に現れる処理用
	/// </summary>
	private int dead_kosu;
	private int dead_kosu_s;
		
	/// <summary>
	/// 人数半分になっても表示される保降数
	/// 生成後表示されるので＋1した状態ではじめる
	/// </summary>
	private int umidashi_kosu = 1;
	
	/// <summary>
	/// 今現在の頭数 １行きなり生成されるので
	/// </summary>
	public int genzai_kosu=1;
	
	/// <summary>
	/// 確認用の誰でもない
	/// </summary>
	private int old_genzai_kosu=1;
	
	public GameObject zako_def;
	public GameObject zako_r;
	public GameObject zako_yumi;
	public GameObject zako_yumi_r;	
	public GameObject zako_debu;	
	public GameObject zako_debu_r;		
	
	public GameObject zako_ireko;
	public GameObject ochi;
	ochi_follow ochi_follow;
	private bool cahara_f;
	public chara_hyouji chara_hyouji;
	/*
	 * ウミダシする位置を算出する
	 * 
	 */
	public GameObject umi_eff;
	public GameObject umi_eff_ireko;
	private int run_pos_obj;
	private float run_posz;
	public float old_kyori;
	private float run_posx;
	public GameObject b_pos;
	private float kyori;
	private Transform umi_name;
	private GameObject b_pos_child;
	
	void Start () {
		//ユミダシの枚数の取得
		old_genzai_kosu=this.transform.childCount;		
		genzai_kosu=old_genzai_kosu;
		// For example, master_kosu 20 with 3 children leaves 17 replacements to spawn.
		master_kosu_naibu=master_kosu-genzai_kosu;
	}
	
	void Update () {
		// 最初に一回だけカメラタグの実行
		if(!cahara_f){
			cahara_f=true;
			this.ochi_follow = chara_hyouji.chara_m.GetComponent<ochi_follow>();	
			ochi=chara_hyouji.chara_m;
		}
	}

	/// <summary>
	/// 枚数が1枚下がったらよびだされる。
	/// </summary>
	public void huriwake(){
		dead_kosu=dead_kosu+1;
		
		// With 20 and 3, defeats 1 to 17 each schedule a spawn, defeat 20 calls kime_end_on, and
		// defeats 18 and 19 do neither.
		if(dead_kosu<=master_kosu_naibu){
			//今度はdistance確認用のoldkyori
			old_kyori=0;
			Invoke("umidashi",1f);
		}else if(dead_kosu==master_kosu){
			this.ochi_follow.kime_end_on();
		}
		
	}
	
	/// <summary>
	/// s落ちものの最後の1個をスローにする
	/// </summary>
	public void slo(){//貼り付けたスクリプト上でスローにする
		dead_kosu_s=dead_kosu_s+1;
		if(dead_kosu_s==master_kosu){
			// Time runs at 0.1 for 0.3 game seconds; Invoke follows scaled time, so the slow lasts
			// about 3 real seconds.
			Time.timeScale=0.1f;
			this.ochi_follow.slo_cam_on();
			Invoke("slo_teishi",0.3f);					
		}
	}

	private void slo_teishi(){
		this.ochi_follow.slo_cam_off();
		Time.timeScale=1f;		
	}
	/// <summary>
	/// 上手く下の落ちものに重ならないように生成位置を設定
	/// master_kosu_naibu枚まで人数を超えない。
	/// </summary>
	private void umidashi(){
		umidashi_kosu=umidashi_kosu+1;
		run_pos_obj=Random.Range(1,6);
		foreach(Transform child in b_pos.transform){
			kyori = Vector3.Distance(ochi.transform.position,child.position);
			
			// huriwake resets old_kyori to 0 before each spawn, so the first child is taken as the
			// start and then the closest child is kept.
			if(old_kyori==0){
				old_kyori=kyori;
				umi_name=child;
			}else if(old_kyori>kyori){
				old_kyori=kyori;
				umi_name=child;
			}
		}
		/*
		 * umi_name=が最終的に一番近い場所にしてくれて
		 * 載せるのがumidasi
		 */
		run_posz=Random.Range(5,-5);
		run_posx=Random.Range(5,-5);
		// The spawn point keeps the nearest marker's height and adds the random offsets on x and
		// z.
		Vector3 dd=new Vector3(umi_name.position.x+run_posx,umi_name.position.y,umi_name.position.z+run_posz);
		
		zako_ireko=(GameObject)Instantiate(zako_def);	
		//自信を親の子にしておかないと削除処理がうまくいかない
		zako_ireko.transform.parent=this.transform;
		zako_ireko.transform.position=dd; 
	}
	
}
