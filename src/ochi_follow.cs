/*
 * Keeps the character's life and the flags that end the stage. A raised hit flag costs
 * kougeki_zako life in the next Update. Life at or below 0 then ends the stage as a failure, and
 * shibou makes that happen once. kime_end_on ends the stage as a completion, and ochi_timmer stops
 * its countdown on game_end and raises time_ui itself. The other methods spawn hit prefabs or
 * toggle the slow camera.
 */
using UnityEngine;

/// <summary>
/// The stage character: its life, hits, end-of-stage flags, hit effects and slow-motion camera.
/// </summary>
public class ochi_follow : MonoBehaviour {

	public int shibou;
	public int kougeki_zako;
	public bool game_end;
	public bool time_ui;
	public bool fail_ui;
	public bool comp_ui;
	public bool start_ui;
	public bool odm_hit;
	public bool odm_hit_m;
	public bool odm_hit_l;
	/// <summary>
	/// キャラのライフ
	/// </summary>
	public int life = 100;
	/// <summary>
	/// 壁に当たっている
	/// </summary>
	public bool kabe;
	//ヒットエフェクトのプレハブ
	public GameObject hit_s_eff;
	public GameObject hit_m_eff;
	public GameObject hit_l_eff;
	private GameObject eff_i;
	/// <summary>
	/// スロー用カメラ
	/// </summary>
	public GameObject slo_cam;
	protected Animator anim;

	void Start () {
		anim = GetComponent<Animator> ();
		start_ui = true;
		Invoke ("start_ui_f", 2f);
	}

	void start_ui_f () {
		start_ui = false;
	}

	void Update () {
		// Each size costs the same kougeki_zako, and only once per frame however many flags are
		// set; with life 100 and kougeki_zako 30, life is at -20 after four hits.
		if (odm_hit || odm_hit_m || odm_hit_l) {
			odm_hit = false;
			odm_hit_m = false;
			odm_hit_l = false;
			life = life - kougeki_zako;
		}
		if (life <= 0 && shibou == 0) {
			shibou = 1;
			game_end = true;
			fail_ui = true;
		}
	}

	public void col_true () {
		kabe = true;
	}

	public void col_false () {
		kabe = false;
	}

	public void hit_s_eff_start () {
		eff_i = Instantiate (hit_s_eff) as GameObject;
		eff_i.transform.position = transform.position;
	}

	public void hit_m_eff_start () {
		eff_i = Instantiate (hit_m_eff) as GameObject;
		eff_i.transform.position = transform.position;
	}

	public void hit_l_eff_start () {
		eff_i = Instantiate (hit_l_eff) as GameObject;
		eff_i.transform.position = transform.position;
	}

	public void kime_end_on () {
		game_end = true;
		comp_ui = true;
	}

	public void slo_cam_on () {
		slo_cam.SetActive (true);
	}

	public void slo_cam_off () {
		slo_cam.SetActive (false);
	}

	/// <summary>
	/// 必殺技
	/// </summary>
	public void ochi_sp () {
		anim.SetBool ("sp", true);
		// Sets "sp" only for 0.1 s, a short pulse for the animator to catch.
		Invoke ("ochi_sp_f", 0.1f);
	}

	void ochi_sp_f () {
		anim.SetBool ("sp", false);
	}
}
