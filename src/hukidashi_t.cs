using UnityEngine;

/// <summary>
/// Cycles speech bubbles 1, 2, 3, then back to 1, each on a delay. Bubble 4 is shown only through
/// h_4t, which stops the cycle.
/// </summary>
public class hukidashi_t : MonoBehaviour {
	
	public GameObject s_1;			// 吹き出しの子1用 
	public GameObject s_2;			// 吹き出しの子2用 
	public GameObject s_3;			// 吹き出しの子3用 
	public GameObject s_4;			// 吹き出しの子4用 
	public GameObject bgm;			// BGMプレハブ音源
	protected Animator anim;		// アニメーター取得用 
	private GameObject bgm_i;
	/// <summary>
	/// キャンセルインボーク用
	/// </summary>
	private int count;
	
	/// <summary>
	/// voic1〜4は、その子が表示された時、何秒遅らせるかを設定する
	/// </summary>
	public float voi1=3f;
	public float voi2=5f;
	public float voi3=5f;	
	public float voi4=5f;	
	
	void Start () {
		anim = GetComponent<Animator>();
		
		// 吹き出し1を所得する 
		s_1.SetActive(true);
	
		// Invoke finds flo1_t by its name string, so renaming the method silently stops the cycle.
		Invoke("flo1_t",voi1); // 遅延を入れて1スタート
		count=0;
		// BGM is optional. Without a prefab no instance is created, and bgm_des has nothing to
		// remove.
		if(bgm==null){
			
		}else{
			// BGM音源を生成する
			bgm_i=(GameObject)Instantiate(bgm);	
		}
	}
	
	/// <summary>
	/// フロート1をtrueにして子１を表示をする
	/// </summary>
	private void flo1_t(){			
		anim.SetBool("flo1",true);
	}
	/// <summary>
	/// フロート１をfalseにして子１を非表示にする
	/// </summary>
	private void flo1_f(){			
		anim.SetBool("flo1",false);
	}

	/// <summary>
	/// 0の時、吹き出し2を表示
  	/// 1の時、吹き出し3を表示
  	/// 2の時、吹き出し4を表示
  	/// </summary>
	private void hyouji(){
		// 吹き出しを切り替える
		if(count==0){
			// count picks the delay and the next bubble: 0 waits voi2 and shows bubble 2, 1 waits
			// voi3 and shows 3, 2 waits voi4 and shows 1.
			Invoke("flo1_t",voi2); // 遅延を入れて1スタート
			h_1();			
		}else if(count==1){
			Invoke("flo1_t",voi3); // 遅延を入れて1スタート
			h_2();			
		}else if(count==2){
			Invoke("flo1_t",voi4); // 遅延を入れて1スタート
			h_3();			
		}
	}
	
	/// <summary>
	/// 吹き出し2を表示にする。
	/// </summary>
	private void h_1(){
		count=1;
		s_1.SetActive(false);
		s_2.SetActive(true);	
	}
	/// <summary>
	/// 吹き出し3を表示にする。
	/// </summary>
	private void h_2(){
		count=2;
		s_2.SetActive(false);
		s_3.SetActive(true);	
	}
	/// <summary>
	/// 吹き出し1を表示にする。
	/// </summary>
	private void h_3(){
		// Resetting to 0 lets the next hyouji call use voi2 again, which closes the loop.
		count=0;
		s_3.SetActive(false);
		s_1.SetActive(true);	
	}
	
	// 吹き出しBGMを削除する
	public void bgm_des(){
		Destroy(bgm_i);
	}
	
	/// <summary>
	/// 吹き出し４を表示する。
	/// </summary>
	public void h_4t(){
		// Cancelling the pending flo1_t keeps the cycle from raising flo1 again once bubble 4 is
		// up.
		CancelInvoke("flo1_t");
		s_1.SetActive(false);
		s_2.SetActive(false);
		s_3.SetActive(false);
		s_4.SetActive(true);	
		anim.SetBool("hu4",true);		
	}
	/// <summary>
	/// /アニメーションを終了する。
	/// </summary>
	private void h_4f(){
		anim.SetBool("hu4",false);				
	}
}
