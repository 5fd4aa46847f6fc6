/*
 * Trigger handler on part of a model. On contact with an object named yuka_col, it sets hit_yuka
 * on the root's return_model and clears both item5use flags in score_total.
 */
using UnityEngine;

public class hip_yuka_col : MonoBehaviour
{
	private return_model return_model;
	private score_total score_t;

	void Start ()
	{
		return_model = transform.root.gameObject.GetComponent<return_model> ();
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
	}
	
	void Update ()
	{
		
	}


	void OnTriggerEnter (Collider other)
	{
		if (other.name == "yuka_col") {
			// While hit_yuka stays true, later contacts with yuka_col change nothing.
			if (return_model.hit_yuka == false) {
				return_model.hit_yuka = true;
				if (score_t.item5use_jiji == true || score_t.item5use_baba == true) {
					score_t.item5use_jiji = false;
					score_t.item5use_baba = false;
				}
			}
		}
	}

}
