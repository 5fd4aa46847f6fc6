/*
 * Loads the saved all_cler value into score_total and shows oukan1 when it is 1, otherwise oukan2.
 */
using UnityEngine;

public class ochi_all_cler : MonoBehaviour {

	private score_total score_t;
	
	public GameObject oukan1;
	public GameObject oukan2;
	
	// Use this for initialization
	void Start () {
		score_t=GameObject.Find("score").GetComponent<score_total>();	
		
		// A missing key reads as 0, which shows oukan2.
		score_t.all_cler=PlayerPrefs.GetInt("all_cler");	
		if(score_t.all_cler==1){
			oukan1.SetActive(true);
			oukan2.SetActive(false);			
		}else{
			oukan1.SetActive(false);	
			oukan2.SetActive(true);					
		}
	}
}
