using UnityEngine;
using System.IO;          //API2.0Å¨JsonpˆÏŽgpB       
using System.Text;        //API2.0Å¨JsonpˆÏŽgpB       
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ui_m : MonoBehaviour {
	public GameObject ui1;
	public GameObject ui2;
	private score_total score_t;

	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		// quest_type 0 shows ui1; any other value shows ui2.
		if (score_t.quest_type == 0) {
			ui1.SetActive (true);
			ui2.SetActive (false);
		} else {
			ui1.SetActive (false);
			ui2.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
