/*
 * Spawns a formation of twelve enemies as children of this object. Start calls haic only when
 * score_total.buttle_tuto is 1. haic picks one of the eight prefabs from st_lv, and haichi clones
 * that prefab twelve times at fixed spots.
 */
using UnityEngine;

public class ene_toujyou : MonoBehaviour
{
	public GameObject ene1;
	public GameObject ene2;
	public GameObject ene3;
	public GameObject ene4;
	public GameObject ene5;
	public GameObject ene6;
	public GameObject ene7;
	public GameObject ene8;

	GameObject ene_i;

	private score_total score_t;

	void Start ()
	{
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		if(score_t.buttle_tuto==1){
			haic ();
		}
	}

	/// <summary>
	/// An st_lv outside 1 to 8 spawns nothing. Each call adds twelve more children and removes
	/// none.
	/// </summary>
	public void haic ()
	{
		if (score_t.st_lv == 1) {
			haichi (ene1);
		} else if (score_t.st_lv == 2) {
			haichi (ene2);
		} else if (score_t.st_lv == 3) {
			haichi (ene3);
		} else if (score_t.st_lv == 4) {
			haichi (ene4);
		} else if (score_t.st_lv == 5) {
			haichi (ene5);
		} else if (score_t.st_lv == 6) {
			haichi (ene6);
		} else if (score_t.st_lv == 7) {
			haichi (ene7);
		} else if (score_t.st_lv == 8) {
			haichi (ene8);
		}


	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	void haichi (GameObject ene_o)
	{
		
		// a runs from 0 to 11 inclusive, so there are twelve clones. The rows are z = 10 with five
		// enemies at x = -4 to 4 in steps of 2, z = 12 with five enemies at x = -4.5 to 3.5 in
		// steps of 2, and z = 14 with two enemies at x = -1.5 and 0.5.
		for (int a = 0; a <=11; a++) {
			ene_i = GameObject.Instantiate (ene_o);
			// position is set in world space after parenting, so the formation lands at these
			// coordinates whatever this object's transform is.
			ene_i.transform.parent = transform;
			if (a == 0) {
				ene_i.transform.position = new Vector3 (0f, 0f, 10f);	
			} else if (a == 1) {
				ene_i.transform.position = new Vector3 (2f, 0f, 10f);		
			} else if (a == 2) {
				ene_i.transform.position = new Vector3 (-2f, 0f, 10f);		
			} else if (a == 3) {
				ene_i.transform.position = new Vector3 (4f, 0f, 10f);		
			} else if (a == 4) {
				ene_i.transform.position = new Vector3 (-4f, 0f, 10f);		
			} else if (a == 5) {
				ene_i.transform.position = new Vector3 (-0.5f, 0f, 12f);		
			} else if (a == 6) {
				ene_i.transform.position = new Vector3 (3.5f, 0f, 12f);		
			} else if (a == 7) {
				ene_i.transform.position = new Vector3 (1.5f, 0f, 12f);		
			} else if(a==8){
				ene_i.transform.position = new Vector3 (-4.5f, 0f, 12f);		
			}else if(a==9){
				ene_i.transform.position = new Vector3 (-2.5f, 0f, 12f);		
			}else if(a==10){
				ene_i.transform.position = new Vector3 (-1.5f, 0f, 14f);		
			}else if(a==11){
				ene_i.transform.position = new Vector3 (0.5f, 0f, 14f);		
			}
		}     

	}
}
