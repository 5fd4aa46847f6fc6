/*
 * Handles one tutorial panel, branching by its GameObject name, t1 to t10. A click plays s_se and
 * runs end_t once, which hides the panel's hand in tuto_m and starts the "end" animation. delete_o
 * moves the tutorial to its next step and destroys the panel.
 */
using UnityEngine;
using System.IO;          //API2.0Å¨JsonpˆÏŽgpB       
using System.Text;        //API2.0Å¨JsonpˆÏŽgpB       
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tuto_maim_f : MonoBehaviour {
	public tuto_m tuto_m;
	private bool ones;
	//ƒQ[ƒ€ƒOƒŠƒbƒh‚ð¶¬‚·‚éêŠ
	protected Animator anim;
	private score_total score_t;
	public GameObject s_se;
	private GameObject se_i;

	// Use this for initialization
	void Start () {
		//Œ»Ý‚ÌƒLƒƒƒ‰ƒNƒ^[‚ÉŒ‡øƒAƒ^ƒb(¶)‚ÉƒAƒ^ƒb‚·‚éƒAƒjƒ[ƒVƒ‡ƒ“‚ðŽæ“¾‚µ‚Äanim
		anim = GetComponent<Animator> ();
		score_t = GameObject.Find ("score").GetComponent<score_total> ();

	}

	// Update is called once per frame
	void Update () {
	}
	public void end_t(){
		anim.SetBool ("end", true);
		// Only t3, t4 and t7 to t10 have hands; other names skip this.
		if (transform.name == "t3") {
			tuto_m.handt3_f ();
		} else if (transform.name == "t4") {
			tuto_m.handt4_f ();
		}else if (transform.name == "t7") {
			tuto_m.handt7_f ();
		}else if (transform.name == "t8") {
			tuto_m.handt8_f ();
		}
		else if (transform.name == "t9") {
			tuto_m.handt9_f ();
		}
		else if (transform.name == "t10") {
			tuto_m.handt10_f ();
		}
		Invoke ("end_f", 0.05f);
	}
	void end_f(){
		anim.SetBool ("men", false);
	}
	//ƒAƒjƒ[ƒVƒ‡ƒ“Žèt‚ÅŒÄ‚Ño‚·ƒƒ\ƒbƒhB
	void delete_o(){
		//ˆø”‚Å“n‚³‚ê‚½ƒOƒŠƒbƒhƒIƒuƒWƒFƒNƒg‚ðÁ‚·
		//‚±‚±‚ÅŽ©•ª‚ðÁ‚µ‚Ä‚é
		if (transform.name == "t1") {
			tuto_m.n2 ();

		} else if (transform.name == "t2") {
			score_t.main_tuto_rock = 1;
			tuto_m.n3 ();
		} else  if (transform.name == "t7") {
			tuto_m.n8 ();
		} else if (transform.name == "t8") {
			tuto_m.n9 ();
		} else if (transform.name == "t9") {
			tuto_m.n10 ();
		} else if (transform.name == "t10") {
			score_t.main_tuto_rock = 1;
			score_t.main_takara_rock = 1;
			score_t.rock_b = false;
			score_t.main_tuto = 100;
			PlayerPrefs.SetInt ("main_tuto", 100);
			PlayerPrefs.SetInt ("main_tuto_rock", 1);
			PlayerPrefs.SetInt ("main_takara_rock", 1);
		}
			Destroy (gameObject);
	}
	void OnClick() {
		if (ones == false) {
			ones = true;
			se_i = Instantiate (s_se) as GameObject;
			end_t ();
		}
	}
}
