/*
 * On start, reads score_total.ending and shows the pair of ending objects for that value. It then
 * records the ending as seen by setting ending_1 to ending_4 to 1 in score_total and PlayerPrefs.
 * For values 1 to 3 it also sets and saves maou_end, kami_end or wakai_end. Any value outside 0 to
 * 3 shows and saves nothing.
 */
using UnityEngine;

public class ending_maneger : MonoBehaviour {

	public GameObject e_tei_end;
	public GameObject tei_end_moij;

	public GameObject e_kami_end;
	public GameObject kami_end_moij;
	public GameObject e_maou_end;
	public GameObject maou_end_moij;
	public GameObject e_wakai_end;
	public GameObject wakai_end_moij;

	private score_total score_total;

	void Start () {
		score_total = GameObject.Find ("score").GetComponent<score_total> ();
		// The saved index is always one more than score_total.ending. For example, ending 1 shows
		// the maou pair and sets ending_2, and ending 2 shows the kami pair and sets ending_3.
		if (score_total.ending == 0) {
			e_tei_end.SetActive(true);
			tei_end_moij.SetActive(true);
			score_total.ending_1 = 1;
			PlayerPrefs.SetInt("ending_1",score_total.ending_1);
		}else if (score_total.ending == 1) {
			e_maou_end.SetActive(true);
			maou_end_moij.SetActive(true);
			score_total.ending_2 = 1;
			score_total.maou_end = 1;
			PlayerPrefs.SetInt("maou_end",1);
			PlayerPrefs.SetInt("ending_2",score_total.ending_2);
		}else if (score_total.ending == 2) {
			e_kami_end.SetActive(true);
			kami_end_moij.SetActive(true);
			score_total.ending_3 = 1;
			score_total.kami_end = 1;
			PlayerPrefs.SetInt("kami_end",1);
			PlayerPrefs.SetInt("ending_3",score_total.ending_3);
		}else if (score_total.ending == 3) {
			e_wakai_end.SetActive(true);
			wakai_end_moij.SetActive(true);
			score_total.wakai_end = 1;
			PlayerPrefs.SetInt("wakai_end",1);
			score_total.ending_4 = 1;
			PlayerPrefs.SetInt("ending_4",score_total.ending_4);
		}
	}
		
	
	void Update () {
		
	}
}
