/*
 * Makes exactly one of five spear objects active: the one whose index matches score_t.soubi_f. It
 * runs once at Start and again each time henkou is called.
 */
using UnityEngine;

public class soubi_c_yari : MonoBehaviour {

	public GameObject yari0;
	public GameObject yari1;
	public GameObject yari2;
	public GameObject yari3;
	public GameObject yari4;

	
	score_total score_t;
	


	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total> ();
			henkou ();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A soubi_f value outside 0 to 4 leaves all five objects as they were. The method is public,
	/// so it can be run again to refresh the display after soubi_f changes.
	/// </summary>
	public void henkou()
	{
		if (score_t.soubi_f == 0) {
			hen(true,false,false,false,false);
		} else if (score_t.soubi_f == 1) {
			hen(false,true,false,false,false);
		} else if (score_t.soubi_f == 2) {
			hen(false,false,true,false,false);
		} else if (score_t.soubi_f == 3) {
			hen(false,false,false,true,false);
		} else if (score_t.soubi_f == 4) {
			hen(false,false,false,false,true);
		}

	}
	void hen(bool y0,bool y1,bool y2,bool y3,bool y4)
	{
		yari0.SetActive (y0);
		yari1.SetActive (y1);
		yari2.SetActive (y2);
		yari3.SetActive (y3);
		yari4.SetActive (y4);

	}
}
