/*
 * Controls one spawned hole object. On start it reveals one of four child variants at random. end
 * releases the hole's occupied flag in tutinoko_m and then destroys the whole parent. The hole
 * number is read from the tuti_top on parent, whose posi tutinoko_m.unidashi sets at spawn.
 */
using System;
using UnityEngine;
using System.IO;          //API2.0Å¨JsonpˆÏŽgpB       
using System.Text;        //API2.0Å¨JsonpˆÏŽgpB       
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tutinoko_c : MonoBehaviour {
	public GameObject parent;
	private tuti_top tuti_top;
	private int ran;
	public GameObject tuti;
	public GameObject hebi;
	public GameObject kokeshi;
	public GameObject kinoko;
	private tutinoko_m tutinoko_m;
	public GameObject se;
	private GameObject se_i;
	void Start () {
		tuti_top = parent.GetComponent<tuti_top> ();
		tutinoko_m = GameObject.Find ("tutinoko_m").GetComponent<tutinoko_m> ();
		// Range(0,100) yields 0 to 99. Values 0–69 show tuti (70%), and hebi, kokeshi and kinoko
		// get 10% each, with kinoko taking 90–99.
		ran = UnityEngine.Random.Range(0,100);
		if (ran >= 0 && ran < 70) {
			tuti.SetActive(true);
		} else if (ran >= 70 && ran < 80) {
			hebi.SetActive(true);
		} else if (ran >= 80 && ran < 90) {
			kokeshi.SetActive (true);
		} else if (ran >= 90 && ran <= 100) {
			kinoko.SetActive (true);
		}
		se_i = Instantiate (se) as GameObject;
	}

	// Update is called once per frame
	void Update () {
	}
	void end(){
		// A posi outside 1 to 9 clears no flag, but parent is still destroyed.
		if (tuti_top.posi == 1) {
			tutinoko_m.p1 = false;
		} else if (tuti_top.posi == 2) {
			tutinoko_m.p2 = false;
		} else if (tuti_top.posi == 3) {
			tutinoko_m.p3 = false;
		} else if (tuti_top.posi == 4) {
			tutinoko_m.p4 = false;
		} else if (tuti_top.posi == 5) {
			tutinoko_m.p5 = false;
		} else if (tuti_top.posi == 6) {
			tutinoko_m.p6 = false;
		} else if (tuti_top.posi == 7) {
			tutinoko_m.p7 = false;
		} else if (tuti_top.posi == 8) {
			tutinoko_m.p8 = false;
		} else if (tuti_top.posi == 9) {
			tutinoko_m.p9 = false;
		}
			Destroy (parent);

	}
}
