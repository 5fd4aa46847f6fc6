/*
 * Drives the main tutorial as a state machine on score_total.main_tuto. Update polls for even
 * values and bumps each to the next odd one before acting, so every step fires once. The panels'
 * tuto_maim_f scripts call back into the public n methods as each panel closes. Most steps show
 * one of the panels t1 to t10, play s_se and, through han, show a hand object half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;          //API2.0Å¨JsonpˆÏŽgpB       
using System.Text;        //API2.0Å¨JsonpˆÏŽgpB       
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tuto_m : MonoBehaviour {
	private score_total score_t;
	//ƒ`ƒ…[ƒgƒŠƒAƒ‹
	public GameObject t1;
	public GameObject t2;
	public GameObject t3;
	public GameObject t4;
	public GameObject t5;
	public GameObject t6;
	public GameObject t7;
	public GameObject t8;
	public GameObject t9;
	public GameObject t10;

	public GameObject handt3;
	public GameObject handt4;
	public GameObject handt7;
	public GameObject handt81;
	public GameObject handt82;
	public GameObject handt83;
	public GameObject handt9;
	public GameObject handt10;
	public GameObject s_se;
	private GameObject se_i;

	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		// Only main_tuto 0 starts the tutorial; rock_b is held true until the t10 panel clears it.
		if (score_t.main_tuto == 0) {
			score_t.rock_b = true;
			Invoke ("st_tuto", 0.7f);
		}
	}
	void st_tuto(){
		t1.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
	}
	// Update is called once per frame
	void Update () {
		//³‰ð‚Ì•”‰®‚ð’T‚¹£‚¾‚æ£‚¿‚å‚¤‚¿‚å‚¤‚¹‚ñ‚¾‚¢¥
		if (score_t.main_tuto == 2) {
			score_t.main_tuto = 3;
			n32 ();

		}
		if (score_t.main_tuto == 4) {
			score_t.main_tuto = 5;
			n4 ();
			// Step 4 schedules t4 half a second out and closes t3 at once.
			tuto_maim_f t_maim = t3.GetComponent<tuto_maim_f> ();
			t_maim.end_t ();
		}
		if (score_t.main_tuto == 6) {
			score_t.main_tuto = 7;

			tuto_maim_f t_maim = t4.GetComponent<tuto_maim_f> ();
			t_maim.end_t ();

		}
		if (score_t.main_tuto == 8) {
			score_t.main_tuto = 9;
			n5 ();
		}
		if (score_t.main_tuto == 10) {
			score_t.main_tuto = 11;
			tuto_maim_f t_maim = t5.GetComponent<tuto_maim_f> ();
			t_maim.end_t ();

		}
		if (score_t.main_tuto == 12) {
			score_t.main_tuto = 13;
			// main_takara_rock is set to 1 for the t6 step and back to 0 at step 14.
			score_t.main_takara_rock = 1;
			n6 ();
		}
		// 14 becomes 15, and the next check in the same Update turns 15 into 16, so n7 runs in the
		// same frame. t6 is closed only if it is still showing.
		if (score_t.main_tuto == 14) {
			score_t.main_tuto = 15;
			score_t.main_takara_rock = 0;
			if(t6.activeSelf == true){
				tuto_maim_f t_maim = t6.GetComponent<tuto_maim_f> ();
				t_maim.end_t ();
			}
		
		}
		if (score_t.main_tuto == 15) {
			score_t.main_tuto = 16;
			n7 ();
		}
	}
	public void n2(){
		t2.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;

	}
	public void n3(){
		// 1 is an odd value that Update ignores, so the tutorial waits here until main_tuto
		// becomes 2.
		score_t.main_tuto = 1;
	}


	void n32(){
		t3.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
		StartCoroutine ("han", handt3);
	}
	public void n4(){
		Invoke ("n42",0.5f);
	}
	void n42(){
		t4.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
		StartCoroutine ("han", handt4);
	}
	void n5(){
		t5.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
	}
	void n6(){
		t6.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
	}
	public void n7(){
		Invoke ("n72",1f);
	}
	void n72(){
		score_t.main_tuto_rock = 0;
		t7.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
		StartCoroutine ("han", handt7);
		}
	public void n8(){
		Invoke ("n82",0.5f);
	}
	void n82(){
		t8.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
		StartCoroutine ("han", handt81);
		StartCoroutine ("han", handt82);
		StartCoroutine ("han", handt83);
	}
	public void n9(){
		Invoke ("n92",0.5f);
	}
	void n92(){
		t9.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
		StartCoroutine ("han", handt9);
	}
	public void n10(){
		Invoke ("n102",0.5f);
	}
	void n102(){
		t10.SetActive (true);
		se_i = Instantiate (s_se) as GameObject;
		StartCoroutine ("han", handt10);

	}

	/// <summary>
	/// Each call enables its hand after 0.5 seconds; n82 runs three at once for the three t8 hands.
	/// </summary>
	IEnumerator han(GameObject handd){
		yield return new WaitForSeconds(0.5f);         
		handd.SetActive (true);
	}
	/// <summary>
	/// The handt*_f methods hide the hands; tuto_maim_f.end_t calls them when the matching panel
	/// closes.
	/// </summary>
	public void handt3_f(){
		handt3.SetActive (false);
	}
	public void handt4_f(){
		handt4.SetActive (false);
	}
	public void handt7_f(){
		handt7.SetActive (false);
	}
	public void handt8_f(){
		handt81.SetActive (false);
		handt82.SetActive (false);
		handt83.SetActive (false);
	}
	public void handt9_f(){
		handt9.SetActive (false);
	}
	public void handt10_f(){
		handt10.SetActive (false);
	}


}
