/*
 * Instantiates one of the prefabs h01–h08 after a delay and keeps it attached to a character found
 * by tag. Each huki method refreshes ochi and ochi2 through ochi_kensaku and starts umidashi.
 * umidashi spawns the instance into hu_i, scales it and turns on following. Update and FixedUpdate
 * then move it, and del_huki or h_42 remove it.
 */
using UnityEngine;
using System.Collections;

public class hukidashi_m : MonoBehaviour {
	public GameObject h01;
	public GameObject h02;
	public GameObject h03;
	public GameObject h04;
	public GameObject h05;
	public GameObject h06;
	public GameObject h07;
	public GameObject h08;

	GameObject hu_i;
	GameObject ochi;
	GameObject ochi2;
	bool huki_pos;
	public int r_l;
	public int pos;
	public float pos_f;
	public int hu6first;
	hukidashi_t6 hukidashi_t6;
	public bool hukidashi_f;
	public bool cansel_totyuu;
	public bool hukidashi_tff;
	AudioSource audioSource;
	score_total score_t;

	void Start () {
		audioSource = gameObject.GetComponent<AudioSource> ();
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
	}
	
	void Update () {
		if (hu_i == null) {

		} else {
			// pos 1 and 2 offset hu_i along x by pos_f from the character root, and 3 and 4 do the
			// same from its Hips child. With pos 0, only FixedUpdate places it.
			if (pos == 1) {
				hu_i.transform.position = new Vector3 (ochi.transform.position.x + pos_f, ochi.transform.position.y, ochi.transform.position.z);
			} else if (pos == 2) {
				hu_i.transform.position = new Vector3 (ochi.transform.position.x - pos_f, ochi.transform.position.y, ochi.transform.position.z);
			} else if (pos == 3) {
				hu_i.transform.position = new Vector3 (ochi2.transform.position.x + pos_f, ochi2.transform.position.y, ochi2.transform.position.z);
			} else if (pos == 4) {
				hu_i.transform.position = new Vector3 (ochi2.transform.position.x - pos_f, ochi2.transform.position.y, ochi2.transform.position.z);
			}
		}
	}

	void FixedUpdate () {
		// While huki_pos is set, hu_i snaps to the character root each physics step; with pos 1–4,
		// Update overrides this every frame.
		if (huki_pos) {
			if (hu_i == null) {
				return;
			}
			if (ochi == null) {
				return;
			}
			hu_i.transform.position = ochi.transform.position;
		}
	}

	public void huki1(){
		ochi_kensaku ();
		// Resetting r_l puts this instance on the character root. huki5, huki7, huki2 and huki3
		// keep the current r_l instead.
		r_l = 0;
		StartCoroutine (umidashi (1f, h01, r_l));
	}
	public void huki5(){
		ochi_kensaku ();
		StartCoroutine (umidashi (1f, h05, r_l));
	}
	public void huki8(){
		ochi_kensaku ();
		r_l = 0;
		StartCoroutine (umidashi (1f, h08, r_l));
	}
	public void huki6(){
		ochi_kensaku ();
		r_l = 0;
		StartCoroutine (umidashi(1f,h06, r_l));
	}
	public void huki7(){
		ochi_kensaku ();
		// A zero wait still defers the spawn by one frame.
		StartCoroutine (umidashi (0f, h07, r_l));
	}

	public void huki2(){
		ochi_kensaku ();
		StartCoroutine (umidashi (1f, h02, r_l));
	}
	
	public void huki3(){
		ochi_kensaku ();
		// Stopping the audio pairs with the Play in del_huki.
		audioSource.GetComponent<AudioSource> ().Stop ();
		StartCoroutine (umidashi (1f, h03, r_l));
	}
	
	public void huki4(){
		ochi_kensaku ();
		r_l = 0;
		audioSource.GetComponent<AudioSource> ().Stop ();
		StartCoroutine (umidashi (1f, h04, r_l));
	}

	IEnumerator umidashi(float time,GameObject ob,int r_l_f){
		yield return new WaitForSeconds (time);
		// A set cansel_totyuu drops this one spawn and clears the flag. huki_dashi clears it again
		// two seconds later.
		if (cansel_totyuu) {
			cansel_totyuu = false;
			Invoke ("huki_dashi",2f);
			yield break;
		}
		hukidashi_tff = false;
		hu_i = Instantiate (ob) as GameObject;
		hukidashi_f = true;
		pos = r_l_f;
		if (hu_i == null) {
			yield break;
		}     
		// If no tagged character was found, the new instance is removed at once through del_huki.
		if (ochi == null) {
			del_huki();
		}else{
			if (r_l_f == 0) {
				hu_i.transform.position = ochi.transform.position;
			}
			// Scale grows with distance from z = 0. For example, z = -10 gives 1 + |-1.1| = 2.1.
			float ocni_z = 1f + Mathf.Abs(ochi.transform.position.z * 0.11f);
			hu_i.transform.FindChild("hu_scal").gameObject.transform.localScale = new Vector3(ocni_z,ocni_z,1f);
			huki_pos = true;
			// hu6first goes from 0 to 1 in h_6on, then to 2 here on the first spawn. This caches
			// hukidashi_t6, so later h_6on calls reuse it instead of spawning.
			if(hu6first == 1){
				hu6first = 2;
				hukidashi_t6 = hu_i.GetComponent<hukidashi_t6>();
				hukidashi_t6.huki_on = true;
			}
		}
	}

	void huki_dashi(){
		cansel_totyuu = false;
	}

	public void h_4(){
		hukidashi_t a = hu_i.GetComponent<hukidashi_t>();
		a.h_4t ();
	}

	/// <summary>
	/// Unlike h_4, stops following first and destroys the instance 0.8 seconds after h_4t runs.
	/// </summary>
	public void h_42(){
		pos = 0;
		huki_pos = false;
		if (hu_i == null) {

		} else {
			hukidashi_t a = hu_i.GetComponent<hukidashi_t> ();
			a.h_4t ();
			Invoke ("del_huki", 0.8f);
		}
	}

	public void h_6on(){
		if (hu6first == 0) {
			hu6first = 1;
			huki6 ();
		} else if (hu6first == 2) {
			hukidashi_t6.huki_on = true;
			hukidashi_t6.res();
		}
	}

	public void h_6off(){
		// Needs hu6first to have reached 2, because hukidashi_t6 is only assigned in umidashi.
		hukidashi_t6.del_on = true;
	}

	public void del_huki(){
		if (hu_i == null) {

		} else {
			pos = 0;
			huki_pos = false;
			hukidashi_f = false;
			// Matched by clone name, so only instances of those two prefabs run bgm_des and
			// restart this object's audio.
			if (hu_i.name == "hukidashi_top3(Clone)" || hu_i.name == "hukidashi_top4(Clone)") {
				hukidashi_t a = hu_i.GetComponent<hukidashi_t> ();
				a.bgm_des ();
				audioSource.GetComponent<AudioSource> ().Play ();
			}
			Destroy (hu_i);
		}
	}

	void ochi_kensaku(){
		string x = "jiji_main";
		// jiji_baba 1 searches tag ochi_main; 0 or any other value searches jiji_main.
		if (score_t.jiji_baba == 0) {
			x = "jiji_main";
		} else if (score_t.jiji_baba == 1) {
			x = "ochi_main";
		}
		GameObject[] gameObject = GameObject.FindGameObjectsWithTag (x);
		// With several tagged objects the last one returned wins; with none, ochi and ochi2 keep
		// their previous values.
		foreach (GameObject go in gameObject) {
			ochi = go;
			ochi2 = go.transform.FindChild("Hips").gameObject;
		}
	}
}
