/*
 * Closes a quest panel on click and gives out its reward. OnClick plays the "toji" animation, and
 * timed Invoke calls clear that flag after 0.2 s. After 0.5 s they hide the panel and apply the
 * reward chosen by bangou. The "score" object's score_total holds the reward flags and the rock_b
 * flag this panel releases.
 */
using UnityEngine;

public class ui_quest : MonoBehaviour {

	protected Animator anim;
	private score_total score_t;
	public GameObject eff;
	private GameObject eff_i;
	/// <summary>
	/// Blocks repeat clicks from the first click until keshi clears it.
	/// </summary>
	private bool ones=false;
	public GameObject prise2;
	public GameObject prise3;
	public GameObject prise4;
	public GameObject prise5;
	public GameObject prise6;
	public GameObject prise7;
	public GameObject prise8;
	public int bangou=0;
	//音
	public GameObject se;
	private GameObject se_i;
	

	// Use this for initialization
	void Start () {
			score_t = GameObject.Find("score").GetComponent<score_total>();
			anim =GetComponent<Animator>();

			// Only an object named "atume" spawns the effect and sound prefabs.
			if(transform.name=="atume"){
			//エフェクトと音生成
			eff_i = Instantiate(eff) as GameObject;
			se_i= Instantiate(se) as GameObject;
			}
	}
	
	void OnClick () {
		if (!ones) {
			ones=true;
			anim.SetBool("toji",true);//表示中にもう一度押されたら戻る
			Invoke ("toji2",0.2f);//onがtrueの間0.5秒はボタンを押しても反応しない、処理が同時にくるバグを防ぐ
			Invoke ("keshi",0.5f);
			Invoke ("pri",0.5f);
			}
	}

	private void keshi(){//一定時間後にdisactiveにする
		ones=false;
			score_t.rock_b = false;
			gameObject.SetActive(false);
	}

	private void toji2(){//待機状態に戻る
		anim.SetBool("toji",false);
	}

	private void pri(){//報酬を配る

		// Values 2 to 8 each show their prize, set the matching item flag to 1 and save it to
		// PlayerPrefs under the same key; any other bangou gives nothing.
		if(bangou==2){
		prise2.SetActive(true);
		score_t.item_f2 = 1;
		PlayerPrefs.SetInt("item_f2",score_t.item_f2);
		}else if(bangou==3){
		prise3.SetActive(true);
		score_t.item_f3 = 1;
		PlayerPrefs.SetInt("item_f3",score_t.item_f3);
		}else if(bangou==4){
		prise4.SetActive(true);
		score_t.item_f4 = 1;
		PlayerPrefs.SetInt("item_f4",score_t.item_f4);
		}else if(bangou==5){
		prise5.SetActive(true);
		score_t.item_f5 = 1;
		PlayerPrefs.SetInt("item_f5",score_t.item_f5);
		}else if(bangou==6){
		prise6.SetActive(true);
		score_t.item_f6 = 1;
		PlayerPrefs.SetInt("item_f6",score_t.item_f6);
		}else if(bangou==7){
		prise7.SetActive(true);
		score_t.item_f7 = 1;
		PlayerPrefs.SetInt("item_f7",score_t.item_f7);
		}else if(bangou==8){
		prise8.SetActive(true);
		score_t.item_f8 = 1;
		PlayerPrefs.SetInt("item_f8",score_t.item_f8);
		}
	}
}
