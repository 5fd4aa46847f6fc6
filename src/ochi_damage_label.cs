/*
 * Shows score_total.ochi_damege in a UILabel: Start zeroes the value and prints it, and Update
 * takes one snapshot, then rewrites the text only when the value changes.
 */
using UnityEngine;

public class ochi_damage_label : MonoBehaviour {
	
	UILabel label;

	score_total score_t;

	float old_score;

	bool cahara_f;
	
	// Use this for initialization
	void Start () {

		label = transform.GetComponent <UILabel>();

		score_t = GameObject.Find("score").GetComponent <score_total>();

		score_t.ochi_damege = 0;

		label.text = score_t.ochi_damege.ToString();

	}
	
	// Update is called once per frame
	void Update () {

		if(!cahara_f){cahara_f = true; old_score = score_t.ochi_damege;}

		if(old_score != score_t.ochi_damege){

			label.text = score_t.ochi_damege.ToString();
			old_score = score_t.ochi_damege;


		}





	}

}
