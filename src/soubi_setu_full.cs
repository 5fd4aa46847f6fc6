/*
 * Closes a popup on click by setting the Animator bool "lvup_e" and deactivating itself half a
 * second later. The "no_gold" object also clears soubi_m.no_g; other objects close only while no_g
 * is false and clear soubi_m.page_f.
 */
using UnityEngine;

public class soubi_setu_full : MonoBehaviour {
	score_total score_t;
	protected Animator anim;
	bool b_rock;
	bool b_rock2;
	public soubi_m soubi_m;
	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total> ();
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
	if (transform.name == "no_gold") {
						outobj ();
				} else {
						// b_rock blocks repeat clicks during the half-second close; dest resets
						// it.
						if (!b_rock) {
						 
								if (!soubi_m.no_g) {
										b_rock = true;
										outobj ();
								}
						}
				}
	
	}
	void dest()
	{
		b_rock = false;
		if (transform.name == "no_gold") {
						soubi_m.no_g = false;
					gameObject.SetActive (false);
				} else {
				
				soubi_m.page_f=false;
				gameObject.SetActive (false);
		}
	}

	public void outobj()
	{
		anim.SetBool ("lvup_e", true);
		Invoke ("dest", .5f);
	}


	}
