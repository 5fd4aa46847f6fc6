/*
 * Runs a tap-the-target minigame on nine hole positions. st_k3 steps through the k3, k2, k1 and
 * start_p displays a second apart, then starts tuti_sicle. That loop spawns an object each second
 * through haichi and unidashi, claiming one of the flags p1 to p9, which tutinoko_c.end clears
 * again. Update raycasts clicks: an "ochi_main" hit adds combo-weighted points to score_total and
 * PlayerPrefs, while a "jiji_main" hit resets the combo and, through ngg and fail_f, halts
 * spawning and reruns the countdown.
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

public class tutinoko_m : MonoBehaviour {
	private Ray ray;                                // Rayiòüj‚Ì•Ï”‚ðì‚èAê—p‚Ì•Ï”ray‚ðì‚é
	private RaycastHit hit;                         // RaycastHitiÕ“Ë”»’èj‚Ì•Ï”‚ðì‚é
	public GameObject k3;
	public GameObject k2;
	public GameObject k1;
	public GameObject start_p;
	public GameObject failed;
	private int start_t;
	/// <summary>
	/// ng is true while the failed state is shown. It ends every tuti_sicle loop and blocks further
	/// "jiji_main" penalties until k3_f clears it.
	/// </summary>
	public bool ng;
	public GameObject pos1_1;
	public GameObject pos1_2;
	public GameObject pos1_3;
	public GameObject pos2_1;
	public GameObject pos2_2;
	public GameObject pos2_3;
	public GameObject pos3_1;
	public GameObject pos3_2;
	public GameObject pos3_3;
	//ƒ{ƒ^ƒ“‚É—h‚ç‚¢‚à‚Ì(ƒAƒjƒ[ƒVƒ‡ƒ“‚³‚¹‚é‚â‚Â)
	public Camera mainCamera;            //ƒƒCƒ“ƒJƒƒ‚ðÝ’èB
	public GameObject tutinoko;
	public GameObject scoreTextTemplate;
	public UILabel t_b_combo_t;
	public UILabel t_combo_t;
	/// <summary>
	/// t_b_combo is the best combo, loaded from and saved to PlayerPrefs under "t_b_combo". t_combo
	/// is the current run of hits, zeroed in Start and by a "jiji_main" hit.
	/// </summary>
	private int t_b_combo;
	private int t_combo;
	private GameObject tutinoko_i;
	/// <summary>
	/// p1 to p9 mark holes 1 to 9 as occupied; haichi sets them and tutinoko_c.end clears them.
	/// </summary>
	public bool p1;
	public bool p2;
	public bool p3;
	public bool p4;
	public bool p5;
	public bool p6;
	public bool p7;
	public bool p8;
	public bool p9;
	/// <summary>
	/// ones lets the extra fast spawn loop start at most once per round; k3_f resets it.
	/// </summary>
	private int ones;
	List<Vector3> pos_list = new List<Vector3> ();
	private int ran;
	/// <summary>
	/// hoikaku counts scored hits since the last countdown; at 10 it triggers the second spawn
	/// loop.
	/// </summary>
	public int hoikaku;
	private float sucsess;
	private score_total score_t;
	public GameObject se;
	public GameObject c_se;
	public GameObject f_se;
	private GameObject se_i;
	private bool ones_tuti;
	void Start () {
		t_b_combo = PlayerPrefs.GetInt ("t_b_combo");
		t_b_combo_t.text = t_b_combo.ToString();
		t_combo = 0;
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		// Order matters: indexes 0 to 8 must match hole numbers 1 to 9 as used by unidashi.
		pos_list.Add(pos1_1.transform.position);
		pos_list.Add(pos1_2.transform.position);
		pos_list.Add(pos1_3.transform.position);
		pos_list.Add(pos2_1.transform.position);
		pos_list.Add(pos2_2.transform.position);
		pos_list.Add(pos2_3.transform.position);
		pos_list.Add(pos3_1.transform.position);
		pos_list.Add(pos3_2.transform.position);
		pos_list.Add(pos3_3.transform.position);
		sucsess = 1;
		Time.timeScale = sucsess;
	}
	public void st_k3(){
		se_i = Instantiate (c_se) as GameObject;
		Invoke ("k3_f", 1f);
	}
	/// <summary>
	/// Each round begins by resetting the hit count, the failed flag and the fast-loop guard. Each
	/// following step hides one display and shows the next a second later, so spawning starts three
	/// seconds after k3_f.
	/// </summary>
	void k3_f(){
		hoikaku = 0;
		ng = false;
		ones = 0;
		k3.SetActive (false);
		k2.SetActive (true);
		Invoke ("k2_f", 1f);
	}
	void k2_f(){
		k2.SetActive (false);
		k1.SetActive (true);
		Invoke ("k1_f", 1f);
	}
	void k1_f(){
		k1.SetActive (false);
		start_p.SetActive (true);
		Invoke ("ks_f", 1f);
	}
	void ks_f(){
		start_p.SetActive (false);
		start_t = 1;
		StartCoroutine ("tuti_sicle", 1f);
	}
	void ngg(){
		sucsess = 1;
		Time.timeScale = sucsess;
		// Setting ng ends the spawn loops at their next check. fail_f hides the failed display two
		// seconds later, shows k3 and, a second after that, reruns the countdown from k3_f.
		ng = true;
		failed.SetActive (true);
		Invoke ("fail_f", 2f);
	}
	void fail_f(){
		failed.SetActive (false);
		se_i = Instantiate (c_se) as GameObject;
		Invoke ("k3_f", 1f);
		k3.SetActive (true);
	}
	IEnumerator  tuti_sicle(float time){
		// Each pass spawns one object and then waits time seconds. Once 10 hits are reached, a
		// second copy runs at 0.5 seconds alongside this one, so spawns come about three times as
		// often: one per second plus two per second.
		while (ng == false) {
			StartCoroutine ("haichi");
			yield return new WaitForSeconds(time);  
			if (hoikaku >= 10 && ones == 0) {
				ones = 1;
				StartCoroutine ("tuti_sicle", 0.5f);
			}
			yield return 0;
		}
	}
	IEnumerator haichi(){
		// Range(1,10) gives 1 to 9, one for each hole.
		ran = UnityEngine.Random.Range(1,10);
		if (ran == 1 && p1 == false) {
			p1 = true;
			unidashi (1);
		} else if (ran == 1 && p1 == true) {
			// If the hole is taken, a fresh haichi draws again next frame; with every hole full it
			// keeps trying each frame.
			yield return 0;
			StartCoroutine ("haichi");
		} else if (ran == 2 && p2 == false) {
			p2 = true;
			unidashi (2);
		} else if (ran == 2 && p2 == true) {
			yield return 0;
			StartCoroutine ("haichi");
		} else if (ran == 3 && p3 == false) {
			p3 = true;
			unidashi (3);
		} else if (ran == 3 && p3 == true) {
			yield return 0;
			StartCoroutine ("haichi");
		} else if (ran == 4 && p4 == false) {
			p4 = true;
			unidashi (4);
		} else if (ran == 4 && p4 == true) {
			yield return 0;
			StartCoroutine ("haichi");
		} else if (ran == 5 && p5 == false) {
			p5 = true;
			unidashi (5);
		} else if (ran == 5 && p5 == true) {
			yield return 0;
			StartCoroutine ("haichi");
		} else if (ran == 6 && p6 == false) {
			p6 = true;
			unidashi (6);
		} else if (ran == 6 && p6 == true) {
			yield return 0;
			StartCoroutine ("haichi");
		} else if (ran == 7 && p7 == false) {
			p7 = true;
			unidashi (7);
		} else if (ran == 7 && p7 == true) {
			yield return 0;
			StartCoroutine ("haichi");
		} else if (ran == 8 && p8 == false) {
			p8 = true;
			unidashi (8);
		} else if (ran == 8 && p8 == true) {
			yield return 0;
			StartCoroutine ("haichi");
		} else if (ran == 9 && p9 == false) {
			p9 = true;
			unidashi (9);
		} else if (ran == 9 && p9 == true) {
			yield return 0;
			StartCoroutine ("haichi");
		}
			
		yield return 0;
	}
	void unidashi(int po) {
		tutinoko_i = Instantiate (tutinoko) as GameObject;
		// Hole number po lands at its own position, pos_list[po-1].
		tutinoko_i.transform.position = pos_list[po-1];
		tuti_top a = tutinoko_i.GetComponent<tuti_top> ();
		a.posi = po;
	}
	void Update () {
		// Only the frame the left button goes down is handled, and only colliders with a rigidbody
		// within 500 units of mainCamera count.
		if (Input.GetMouseButtonDown (0)) {
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);// ŽnŽÖ•ûŒü‚Ìù‚ð¶¬
			if ( !Physics.Raycast (mainCamera.ScreenPointToRay (Input.mousePosition), out hit, 500) ){                   // Õ“Ë”»’è‚Æ—LŒøŠú‹——£‚Ìƒ`ƒFƒbƒN
				return;		
			} else if (!hit.rigidbody){                                        // —LŒøŠú‹——£“à‚ÉColliderˆÈŠO‚Ì•¨‘Ì‚ªÕ“Ëˆ—“n‚³‚ê‚½ê‡‚Í‰½‚à‚µ‚È‚¢
				return;
			} else if (hit.rigidbody.tag == "ochi_main") {
				hoikaku = hoikaku + 1;
				// Disabling the collider stops the same object from scoring twice.
				hit.rigidbody.GetComponent<Collider> ().enabled = false;
				GameObject scoreTextObject = Instantiate (scoreTextTemplate) as GameObject;
				TextMesh scoreText = scoreTextObject.transform.GetComponent<TextMesh> ();
				t_combo = t_combo + 1;
				t_combo_t.text = t_combo.ToString();
				// The best combo is saved the moment the current run passes it.
				if (t_b_combo < t_combo) {
					t_b_combo = t_combo;
					PlayerPrefs.SetInt ("t_b_combo", t_b_combo);
					t_b_combo_t.text = t_b_combo.ToString();
				}
				// Points rise in combo tiers of ten. Hits 1 to 5 give 5, 6 to 15 give 10, 16 to 25
				// give 13, and from the 116th hit on each gives 50. For example, the 30th hit in a
				// row adds 16.
				if (t_combo <= 5) {
					scoreText.text = "+5";
					score_t.score_point = score_t.score_point + 5;
				} else if (t_combo >= 6 && t_combo <= 15) {
					scoreText.text = "+10";
					score_t.score_point = score_t.score_point + 10;
				} else if (t_combo >= 16 && t_combo <= 25) {
					scoreText.text = "+13";
					score_t.score_point = score_t.score_point + 13;
				} else if (t_combo >= 26 && t_combo <= 35) {
					scoreText.text = "+16";
					score_t.score_point = score_t.score_point + 16;
				} else if (t_combo >= 36 && t_combo <= 45) {
					scoreText.text = "+20";
					score_t.score_point = score_t.score_point + 20;
				} else if (t_combo >= 46 && t_combo <= 55) {
					scoreText.text = "+25";
					score_t.score_point = score_t.score_point + 25;
				} else if (t_combo >= 56 && t_combo <= 65) {
					scoreText.text = "+30";
					score_t.score_point = score_t.score_point + 30;
				} else if (t_combo >= 66 && t_combo <= 75) {
					scoreText.text = "+33";
					score_t.score_point = score_t.score_point + 33;
				} else if (t_combo >= 76 && t_combo <= 85) {
					scoreText.text = "+36";
					score_t.score_point = score_t.score_point + 36;
				} else if (t_combo >= 86 && t_combo <= 95) {
					scoreText.text = "+40";
					score_t.score_point = score_t.score_point + 40;
				} else if (t_combo >= 96 && t_combo <= 105) {
					scoreText.text = "+43";
					score_t.score_point = score_t.score_point + 43;
				} else if (t_combo >= 106 && t_combo <= 115) {
					scoreText.text = "+46";
					score_t.score_point = score_t.score_point + 46;
				} else if (t_combo >= 116) {
					scoreText.text = "+50";
					score_t.score_point = score_t.score_point + 50;
				}

				// The running total is saved after every hit, not only at the end.
				PlayerPrefs.SetInt("score_point",score_t.score_point);
				//‚ ‚Ä‚Î‚Ü‚Éƒ^[ƒQƒbƒg‚ÌÀ•W‚ðContainer‚Ì‘O•û‚ÉÝ’è
				scoreTextObject.transform.position = new Vector3 (hit.point.x - 0.2f, hit.point.y, -3f);
				se_i = Instantiate (se) as GameObject;
			} else if (hit.rigidbody.tag == "jiji_main" && ng == false) {
				se_i = Instantiate (f_se) as GameObject;
				t_combo = 0;
				t_combo_t.text = t_combo.ToString();
				ngg();
			}
		}
	}
}
