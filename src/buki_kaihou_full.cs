/*
 * On scene start, finds the score_total on the object named "score" and tests four stage and
 * weapon flag sets in order. For the first set that matches, it shows ui, sets that set's
 * yari_unagashi flag to 1 in score_total and PlayerPrefs, sets main_tuto_rock to 0 and sets
 * rock_b.
 */
using UnityEngine;

public class buki_kaihou_full : MonoBehaviour
{
	private score_total score_t;

	public GameObject ui;

	void Start ()
	{
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		kensaku ();
	}

	void kensaku ()
	{
		// At most one branch fires per start. For example, with st2_rock and st4_rock both 1 and
		// both weapons at 0, this start handles set 1. The next start handles set 2, because
		// yari_unagashi1 is already 1.
		if (score_t.st2_rock == 1 && score_t.buki1_rock == 0 && score_t.yari_unagashi1 == 0) {
			ui.SetActive (true);	
			score_t.yari_unagashi1 = 1;
			score_t.main_tuto_rock = 0;
			score_t.rock_b = true;
			PlayerPrefs.SetInt ("yari_unagashi1", score_t.yari_unagashi1);
		} else if (score_t.st4_rock == 1 && score_t.buki2_rock == 0 && score_t.yari_unagashi2 == 0) {
			ui.SetActive (true);	
			score_t.yari_unagashi2 = 1;
			score_t.main_tuto_rock = 0;
			score_t.rock_b = true;
			PlayerPrefs.SetInt ("yari_unagashi2", score_t.yari_unagashi2);
		} else if (score_t.st6_rock == 1 && score_t.buki3_rock == 0 && score_t.yari_unagashi3 == 0) {
			ui.SetActive (true);	
			score_t.yari_unagashi3 = 1;
			score_t.main_tuto_rock = 0;
			score_t.rock_b = true;
			PlayerPrefs.SetInt ("yari_unagashi3", score_t.yari_unagashi3);
		} else if (score_t.st8_rock == 1 && score_t.buki4_rock == 0 && score_t.yari_unagashi4 == 0) {
			ui.SetActive (true);	
			score_t.yari_unagashi4 = 1;
			score_t.main_tuto_rock = 0;
			score_t.rock_b = true;
			PlayerPrefs.SetInt ("yari_unagashi4", score_t.yari_unagashi4);
		}
	}

	void Update ()
	{
	}


}
