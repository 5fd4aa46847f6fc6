/*
 * Shows a price on this object's UILabel, chosen by the object's name. saidai sums st1_1 to st7_1
 * and saidai2 also adds st8_1. The label then shows 30% of saidai or 70% or 90% of saidai2, each
 * rounded to the nearest int.
 */
using UnityEngine;
//最終装備価格
public class ending_nedan : MonoBehaviour
{
	private score_total score_total;
	//文字
	private UILabel label;

	private int saidai;

	private int saidai2;

	private int keka1;
	private int keka2;

	private double keka1w;
	private double keka2w;

	private float keka1f;
	private float keka2f;

	private int skeka1;
	private int skeka2;
	
	private double skeka1w;
	private double skeka2w;
	
	private float skeka1f;
	private float skeka2f;


	void Start ()
	{
		score_total = GameObject.Find ("score").GetComponent<score_total> ();
		label = this.GetComponent<UILabel> ();
		saidai = score_total.st1_1 + score_total.st2_1 + score_total.st3_1 + score_total.st4_1 + score_total.st5_1 + score_total.st6_1 + score_total.st7_1;	
		saidai2 = score_total.st1_1 + score_total.st2_1 + score_total.st3_1 + score_total.st4_1 + score_total.st5_1 + score_total.st6_1 + score_total.st7_1 + score_total.st8_1;	

		// Worked example: with saidai 1000, 1000 × 0.30 = 300, so keka1 is 300. With saidai2 1234,
		// 1234 × 0.70 = 863.8, so skeka1 is 864, and 1234 × 0.90 = 1110.6, so skeka2 is 1111.
		keka1w = saidai * 0.30;
		keka1f = (float)keka1w;
		keka1 = Mathf.RoundToInt (keka1f);	

		skeka1w = saidai2 *0.70;
		skeka1f = (float)skeka1w;
		skeka1 = Mathf.RoundToInt (skeka1f);

		skeka2w = saidai2 *0.90;
		skeka2f = (float)skeka2w;
		skeka2 = Mathf.RoundToInt (skeka2f);	

		// Each value serves two names: end_nedan1 and end_nedan2_1 show keka1, end_nedan2_2 and
		// end_nedan3_1 show skeka1, and end_nedan3_2 and end_nedan4 show skeka2. Any other name
		// leaves the label text unchanged.
		if (this.transform.name == "end_nedan1") {
			label.text = keka1.ToString ();
		} else if (this.transform.name == "end_nedan2_1") {
			label.text = keka1.ToString ();
		} else if (this.transform.name == "end_nedan2_2") {
			label.text = skeka1.ToString ();
		} else if (this.transform.name == "end_nedan3_1") {
			label.text = skeka1.ToString ();
		} else if (this.transform.name == "end_nedan3_2") {
			label.text = skeka2.ToString ();
		} else if (this.transform.name == "end_nedan4") {
			label.text = skeka2.ToString ();
		}
	}

	

	void Update ()
	{
		
	}

	

}
