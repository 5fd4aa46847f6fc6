/*
 * Spawns one character prefab at scene start, picked by the chara_lv value of the score_total
 * component on the object named "score".
 */
using UnityEngine;
using System.IO;          //API2.0Å¨JsonpˆÏŽgpB       
using System.Text;        //API2.0Å¨JsonpˆÏŽgpB       
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tre3_hyouji : MonoBehaviour {
	public GameObject ch1;
	public GameObject ch5;
	public GameObject ch6;
	public GameObject ch7;
	public GameObject ch8_1;
	public GameObject ch8_2;
	private jiji_mot1 jiji_mot1;
	private GameObject chara_m;
	private score_total score_t;
	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		// Levels 0 through 3 all share ch1, and levels 4 to 8 map one each to ch5, ch6, ch7, ch8_1
		// and ch8_2; any other level spawns nothing and leaves chara_m null.
		if (score_t.chara_lv == 0 || score_t.chara_lv == 1 || score_t.chara_lv == 2 || score_t.chara_lv == 3) {
			chara_m = Instantiate (ch1) as GameObject;

		} else if (score_t.chara_lv == 4) {
			chara_m = Instantiate (ch5) as GameObject;

		} else if (score_t.chara_lv == 5) {
			chara_m = Instantiate (ch6) as GameObject;
		} else if (score_t.chara_lv == 6) {
			chara_m = Instantiate (ch7) as GameObject;

		} else if (score_t.chara_lv == 7) {
			chara_m = Instantiate (ch8_1) as GameObject;

		} else if (score_t.chara_lv == 8) {
			chara_m = Instantiate (ch8_2) as GameObject;

		}
	}

	// Update is called once per frame
	void Update () {
	}
}
