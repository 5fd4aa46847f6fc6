/*
 * Computes and shows a scaled price for one of eight items, picked by the name of the object this
 * label sits on ("nedan1" to "nedan8"). It reads base values from the score_total component on the
 * object named "score", writes the scaled price back into that component's matching kai field, and
 * shows it on the sibling UILabel.
 */
using UnityEngine;

public class monney : MonoBehaviour {
	UILabel label;
	score_total score_t;
	float keisan_t;

	// Use this for initialization
	void Start () {

		start_hyouji();
	 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The price is the ratio of o_kai to o_st_m, multiplied by the current st_m and rounded to the
	/// nearest int. For example, o_kai1 = 100, o_st1_m = 4 and st1_m = 6 give 25 * 6 = 150. An
	/// object with any other name changes nothing.
	/// </summary>
	public void start_hyouji()
	{
		score_t = GameObject.Find("score").GetComponent<score_total> ();
		label = transform.GetComponent<UILabel>();


		if (transform.name == "nedan1") {
			// The casts make this a float division, so 3 / 2 gives 1.5 rather than 1.
			keisan_t = (float)score_t.o_kai1 / (float)score_t.o_st1_m;
			score_t.kai1 = Mathf.RoundToInt (keisan_t * score_t.st1_m);

			label.text = score_t.kai1.ToString ();
		} else if (transform.name == "nedan2") {
			keisan_t = (float)score_t.o_kai2 / (float)score_t.o_st2_m;
			score_t.kai2 = Mathf.RoundToInt (keisan_t * score_t.st2_m);
			label.text = score_t.kai2.ToString ();
		} else if (transform.name == "nedan3") {
			keisan_t = (float)score_t.o_kai3 / (float)score_t.o_st3_m;
			score_t.kai3 = Mathf.RoundToInt (keisan_t * score_t.st3_m);
			label.text = score_t.kai3.ToString ();
		} else if (transform.name == "nedan4") {
			keisan_t = (float)score_t.o_kai4 / (float)score_t.o_st4_m;
			score_t.kai4 = Mathf.RoundToInt (keisan_t * score_t.st4_m);
		
			label.text = score_t.kai4.ToString ();
		} else if (transform.name == "nedan5") {
			keisan_t = (float)score_t.o_kai5 / (float)score_t.o_st5_m;
			score_t.kai5 = Mathf.RoundToInt (keisan_t * score_t.st5_m);
			label.text = score_t.kai5.ToString ();
		} else if (transform.name == "nedan6") {
			keisan_t = (float)score_t.o_kai6 / (float)score_t.o_st6_m;
			score_t.kai6 = Mathf.RoundToInt (keisan_t * score_t.st6_m);
		
			label.text = score_t.kai6.ToString ();
		} else if (transform.name == "nedan7") {
			keisan_t = (float)score_t.o_kai7 / (float)score_t.o_st7_m;
			score_t.kai7 = Mathf.RoundToInt (keisan_t * score_t.st7_m);
			label.text = score_t.kai7.ToString ();
		} else if (transform.name == "nedan8") {
			keisan_t = (float)score_t.o_kai8 / (float)score_t.o_st8_m;
			score_t.kai8 = Mathf.RoundToInt (keisan_t * score_t.st8_m);
			label.text = score_t.kai8.ToString ();
		}


	}
}
