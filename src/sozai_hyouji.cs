/*
 * Loads one of eight st_m counts from PlayerPrefs into score_total and shows it on this object's
 * UILabel. The count is picked by object name, "bunbo1" to "bunbo8".
 */
using UnityEngine;

public class sozai_hyouji : MonoBehaviour {
	UILabel label;
	score_total score_t;
	

	// Use this for initialization
	void Start () {

		start_hyouji();
	 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The method is public so tes_timer can run it again after a countdown ends, reloading the
	/// stored count. It looks up score and the label on every call, so it works even if called
	/// before Start. A key that was never saved reads as 0 through PlayerPrefs.GetInt. Any other
	/// object name changes neither the label nor score_total.
	/// </summary>
	public void start_hyouji()
	{
		score_t = GameObject.Find("score").GetComponent<score_total> ();
		label = transform.GetComponent<UILabel>();
		if (transform.name == "bunbo1") {
			score_t.st1_m=PlayerPrefs.GetInt("st1_m");
			label.text = score_t.st1_m.ToString ();
		} else if (transform.name == "bunbo2") {
			score_t.st2_m=PlayerPrefs.GetInt("st2_m");
			label.text = score_t.st2_m.ToString ();
		} else if (transform.name == "bunbo3") {
			score_t.st3_m=PlayerPrefs.GetInt("st3_m");
			label.text = score_t.st3_m.ToString ();
		} else if (transform.name == "bunbo4") {
			score_t.st4_m=PlayerPrefs.GetInt("st4_m");
			label.text = score_t.st4_m.ToString ();
		} else if (transform.name == "bunbo5") {
			score_t.st5_m=PlayerPrefs.GetInt("st5_m");
			label.text = score_t.st5_m.ToString ();
		} else if (transform.name == "bunbo6") {
			score_t.st6_m=PlayerPrefs.GetInt("st6_m");
			label.text = score_t.st6_m.ToString ();
		} else if (transform.name == "bunbo7") {
			score_t.st7_m=PlayerPrefs.GetInt("st7_m");
			label.text = score_t.st7_m.ToString ();
		} else if (transform.name == "bunbo8") {
			score_t.st8_m=PlayerPrefs.GetInt("st8_m");
			label.text = score_t.st8_m.ToString ();
		}
	}
}
