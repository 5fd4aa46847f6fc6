/*
 * Shows the shared score object's ste count in this object's UILabel, rewriting the text only when
 * the count changes.
 */
using UnityEngine;

public class hatukaku_label : MonoBehaviour {
	score_total score_t;
	UILabel label;
	int old_hatu;

	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		label = transform.GetComponent<UILabel>();
		// Start sets the shared counter to zero, so the count restarts at 0 whenever this label
		// starts.
		score_t.ste = 0;
		old_hatu = score_t.ste;
		label.text = score_t.ste.ToString ();
	}

	void Update () {
		if (old_hatu != score_t.ste) {
			label.text = score_t.ste.ToString ();
			old_hatu = score_t.ste;
		}
	}
}
