/*
 * Purchase button for a stage, named kane_b1 to kane_b8. A click instantiates se, sets rock_b, and
 * calls keisan to check whether score_point covers that stage's kai cost. On success keisan
 * deducts and saves the balance, saves the stage state as 2, and refreshes the full_m slot.
 * OnClick then sets st_rock to 2 in score_total, and seikou_t shows seikou and clears that stage's
 * t_timer_on flag. For stages 1 to 7, ui_quest.bangou also gets the next stage number when that
 * stage's item_f flag is 0.
 */
using UnityEngine;

public class gold_kau : MonoBehaviour {
	public GameObject tarinai;
	public GameObject seikou;
	private score_total score_t;
	public full_m full_m;
	private int keisan_k;
	private ui_quest ui_quest;
	public GameObject se;
	GameObject se_i;
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();	
		ui_quest = seikou.GetComponent<ui_quest> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick () {
		// se is cloned on every click, even when the object's name matches no stage.
		se_i = GameObject.Instantiate (se);	
		if (this.transform.name == "kane_b1") {
			// rock_b is set before the cost check, so it stays true even when the balance is
			// short.
			score_t.rock_b = true;
			bool kaiho = keisan (score_t.kai1,"st1_rock");
			if(kaiho == true){
				score_t.st1_rock = 2;
				seikou_t ();
				// bangou gets the next stage's number. For example, buying stage 1 while item_f2
				// is 0 sets it to 2. kane_b8 has no such step.
				if(score_t.item_f2==0){
					ui_quest.bangou=2;
				}
			}
		}else if (this.transform.name == "kane_b2") {
			score_t.rock_b = true;
			bool kaiho = keisan (score_t.kai2,"st2_rock");
			if(kaiho == true){
				score_t.st2_rock = 2;
				seikou_t ();
				if(score_t.item_f3==0){
					ui_quest.bangou=3;
				}
			}
		}else if (this.transform.name == "kane_b3") {
			score_t.rock_b = true;
			bool kaiho = keisan (score_t.kai3,"st3_rock");
			if(kaiho == true){
				score_t.st3_rock = 2;
				seikou_t ();
				if(score_t.item_f4==0){
					ui_quest.bangou=4;
				}
			}
		}else if (this.transform.name == "kane_b4") {
			score_t.rock_b = true;
			bool kaiho = keisan (score_t.kai4,"st4_rock");
			if(kaiho == true){
				score_t.st4_rock = 2;
				seikou_t ();
				if(score_t.item_f5==0){
					ui_quest.bangou=5;
				}
			}
		}else if (this.transform.name == "kane_b5") {
			score_t.rock_b = true;
			bool kaiho = keisan (score_t.kai5,"st5_rock");
			if(kaiho == true){
				score_t.st5_rock = 2;
				seikou_t ();
				if(score_t.item_f6==0){
					ui_quest.bangou=6;
				}
			}
		}else if (this.transform.name == "kane_b6") {
			score_t.rock_b = true;
			bool kaiho = keisan (score_t.kai6,"st6_rock");
			if(kaiho == true){
				score_t.st6_rock = 2;
				seikou_t ();
				if(score_t.item_f7==0){
					ui_quest.bangou=7;
				}
			}
		}else if (this.transform.name == "kane_b7") {
			score_t.rock_b = true;
			bool kaiho = keisan (score_t.kai7,"st7_rock");
			if(kaiho == true){
				score_t.st7_rock = 2;
				seikou_t ();
				if(score_t.item_f8==0){
					ui_quest.bangou=8;
				}
			}
		}else if (this.transform.name == "kane_b8") {
			score_t.rock_b = true;
			bool kaiho = keisan (score_t.kai8,"st8_rock");
			if(kaiho == true){
				score_t.st8_rock = 2;
				seikou_t ();
			}
		}

	}

	void seikou_t ()
	{
		// The timer flag is cleared both in score_total and in PlayerPrefs, so a stored timer
		// state for that stage no longer applies after the purchase.
		seikou.SetActive (true);
		if (this.transform.name == "kane_b1") {
			score_t.t_timer_on1 = 0;
			PlayerPrefs.SetInt ("t_timer_on1", 0);
		} else if (this.transform.name == "kane_b2") {
			score_t.t_timer_on2 = 0;
			PlayerPrefs.SetInt ("t_timer_on2", 0);
		} else if (this.transform.name == "kane_b3") {
			score_t.t_timer_on3 = 0;
			PlayerPrefs.SetInt ("t_timer_on3", 0);
		} else if (this.transform.name == "kane_b4") {
			score_t.t_timer_on4 = 0;
			PlayerPrefs.SetInt ("t_timer_on4", 0);
		} else if (this.transform.name == "kane_b5") {
			score_t.t_timer_on5 = 0;
			PlayerPrefs.SetInt ("t_timer_on5", 0);
		} else if (this.transform.name == "kane_b6") {
			score_t.t_timer_on6 = 0;
			PlayerPrefs.SetInt ("t_timer_on6", 0);
		} else if (this.transform.name == "kane_b7") {
			score_t.t_timer_on7 = 0;
			PlayerPrefs.SetInt ("t_timer_on7", 0);
		} else if (this.transform.name == "kane_b8") {
			score_t.t_timer_on8 = 0;
			PlayerPrefs.SetInt ("t_timer_on8", 0);
		}
	}

	/// <summary>
	/// Commits the purchase only when score_point minus kisa0 is zero or more. For example,
	/// score_point 500 with kisa0 300 saves 200 and returns true. With kisa0 600 the result is
	/// -100, so tarinai is shown, nothing is saved and it returns false.
	/// </summary>
	bool keisan (int kisa0,string save_rock)
	{
		keisan_k = score_t.score_point - kisa0;
		bool ret_o = false;
		if (keisan_k<0) {
			tarinai.SetActive (true);
			ret_o = false;
			return ret_o;
		}
		// A balance equal to the cost passes: 300 - 300 = 0 is allowed.
		if (keisan_k >= 0) {
			PlayerPrefs.SetInt ("score_point", keisan_k);
			score_t.score_point = keisan_k;
			PlayerPrefs.SetInt (save_rock, 2);
			// Stage 1 gets display state 5 and every other stage gets 2, but PlayerPrefs stores 2
			// in both cases.
			if( save_rock== "st1_rock"){
				full_m.keisan (5);	
			}else{
				full_m.keisan (2);	
			}
			ret_o = true;
			return ret_o;
		}
		return ret_o;
	}
}
