/*
 * Sets up one of four ending slots from its own name, end1 to end4. If the matching
 * score_total.ending_N is 1, the slot shows u_rock. Any other value shows rock and turns off the
 * slot's BoxCollider.
 */
using UnityEngine;

public class end_rock : MonoBehaviour
{

	public GameObject rock;
	public GameObject u_rock;

	private score_total score_total;

	void Start ()
	{
		score_total = GameObject.Find ("score").GetComponent<score_total> ();
		if (this.transform.name == "end1") {
			if (score_total.ending_1 == 1) {
				ro ();
			} else {
				u_ro ();
			}
		}

		if (this.transform.name == "end2") {
			if (score_total.ending_2 == 1) {
				ro ();
			} else {
				u_ro ();
			}
		}

		if (this.transform.name == "end3") {
			if (score_total.ending_3 == 1) {
				ro ();
			} else {
				u_ro ();
			}
		}

		if (this.transform.name == "end4") {
			if (score_total.ending_4 == 1) {
				ro ();
			} else {
				u_ro ();
			}
		}
	}

	void Update ()
	{
		
	}

	void ro ()
	{
		rock.SetActive (false);
		u_rock.SetActive (true);
	}

	void u_ro ()
	{
		rock.SetActive (true);
		u_rock.SetActive (false);
		// With the collider off, the slot takes no collider-based input while its ending flag is
		// not 1.
		GetComponent<BoxCollider> ().enabled = false;
	}
}
