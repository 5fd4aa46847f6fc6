/*
 * Spawns one of four prefabs at scene start according to score_total.chara_lv, read from the
 * object named "score".
 */
using UnityEngine;
using System.IO;          //API2.0Å¨JsonpˆÏŽgpB       
using System.Text;        //API2.0Å¨JsonpˆÏŽgpB       
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tre3_hyouji2 : MonoBehaviour {
	private score_total score_t;
	public GameObject jiji_g1;
	public GameObject jiji_g2;
	public GameObject jiji_g3;
	public GameObject jiji_g4;
	public GameObject jiji_g_i;
	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		// Levels 1 to 4 map to jiji_g1 through jiji_g4. Level 0 or anything above 4 spawns
		// nothing, and jiji_g_i then keeps its earlier value.
		if (score_t.chara_lv == 1) {
			print ("aaaaaaaaaaaaaaaaaaaaaaaaaaa");
			jiji_g_i = Instantiate (jiji_g1) as GameObject;
		} else if (score_t.chara_lv == 2) {
			jiji_g_i = Instantiate (jiji_g2) as GameObject;
		} else if (score_t.chara_lv == 3) {
			jiji_g_i = Instantiate (jiji_g3) as GameObject;
		} else if (score_t.chara_lv == 4) {
			jiji_g_i = Instantiate (jiji_g4) as GameObject;
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
