/*
 * Holds the equipment menu's shared state. At Start it shows the soubi marker matching soubi_f
 * and, for weapons 1 to 4, picks one object of each t/f pair by unlock value. While page_f is
 * true, Update turns off the five spear BoxColliders, and it turns them back on when page_f
 * clears. soubi_full sets page_f and soubi_setu_full clears it.
 */
using UnityEngine;

public class soubi_m : MonoBehaviour {
	score_total score_t;
	public GameObject soubi0;
	public GameObject soubi1;
	public GameObject soubi2;
	public GameObject soubi3;
	public GameObject soubi4;
	
	public GameObject kou_t1;
	public GameObject kou_f1;
	public GameObject kou_t2;
	public GameObject kou_f2;
	public GameObject kou_t3;
	public GameObject kou_f3;
	public GameObject kou_t4;
	public GameObject kou_f4;
	
	/// <summary>
	/// While no_g is true, the non-"no_gold" buttons in soubi_setu_full ignore clicks. Closing the
	/// "no_gold" object sets it back to false.
	/// </summary>
	public bool no_g;

	
	public GameObject yari0;
	public GameObject yari1;
	public GameObject yari2;
	public GameObject yari3;
	public GameObject yari4;

	public bool page_f;
	/// <summary>
	/// ones records whether the colliders are currently off, so kensa runs once per change of
	/// page_f instead of every frame.
	/// </summary>
	bool ones;




	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total> ();
		soubi_la ();
		kou_huriwake ();
	}

	void kensa(bool atai)
	{
		yari0.GetComponent<BoxCollider> ().enabled = atai;
		yari1.GetComponent<BoxCollider> ().enabled = atai;
		yari2.GetComponent<BoxCollider> ().enabled = atai;
		yari3.GetComponent<BoxCollider> ().enabled = atai;
		yari4.GetComponent<BoxCollider> ().enabled = atai;
	
	
	}
	
	// Update is called once per frame
	void Update () {
		if (page_f) {
			if(!ones){
				ones=true;
				kensa(false);
			}

		}
		if (!page_f) {
						if(ones){
				ones=false;
				kensa(true);
			}
				}
	}
	public void soubi_la()
	{
		if (score_t.soubi_f == 0) {
			sou(true,false,false,false,false);
		} else if (score_t.soubi_f == 1) {
			sou(false,true,false,false,false);
		} else if (score_t.soubi_f == 2) {
			sou(false,false,true,false,false);
		} else if (score_t.soubi_f == 3) {
			sou(false,false,false,true,false);
		} else if (score_t.soubi_f == 4) {
			sou(false,false,false,false,true);
		}
	}
	public void kou_huriwake(){
		kke (score_t.buki1_rock, kou_t1, kou_f1);
		kke (score_t.buki2_rock, kou_t2, kou_f2);
		kke (score_t.buki3_rock, kou_t3, kou_f3);
		kke (score_t.buki4_rock, kou_t4, kou_f4);

	}
	/// <summary>
	/// When huri is 1, a1 shows and a2 hides; when huri is 0, the reverse. Any other value leaves
	/// both as they were.
	/// </summary>
	void kke(int huri,GameObject a1,GameObject a2)
	{if(huri==0){
			a1.SetActive(false);
			a2.SetActive(true);
		}else if(huri==1){
			a1.SetActive(true);
			a2.SetActive(false);
	}
}
	void sou(bool y0,bool y1,bool y2,bool y3,bool y4)
	{
		soubi0.SetActive (y0);
		soubi1.SetActive (y1);
		soubi2.SetActive (y2);
		soubi3.SetActive (y3);
		soubi4.SetActive (y4);
		
	}
}
