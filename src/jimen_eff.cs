/*
 * A ground effect object that destroys itself three seconds after Start. Its private methods each
 * switch one of five effect objects on, or one of four collision objects on or off, and none of
 * them are called within this class.
 */
using UnityEngine;

public class jimen_eff : MonoBehaviour {

	public GameObject eff1;
	public GameObject eff2;
	public GameObject eff3;
	public GameObject eff4;
	public GameObject eff5;

	public GameObject colg1;
	public GameObject colg2;
	public GameObject colg3;
	public GameObject colg4;

	// Use this for initialization
	void Start () {
		// The lifetime is fixed at three seconds whichever effects or colliders were switched on.
		Invoke("desss",3);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	private void eff1_f(){
		eff1.SetActive(true);	
	}
	private void eff2_f(){
		eff2.SetActive(true);	
	}
	private void eff3_f(){
		eff3.SetActive(true);	
	}
	private void eff4_f(){
		eff4.SetActive(true);	
	}
	private void eff5_f(){
		eff5.SetActive(true);	
	}
	void desss(){
		Destroy(gameObject);
	}
	
	// コリジョン
	private void col1(){
		colg1.SetActive(true);
	}
	// コリジョン
	private void col2(){
		colg2.SetActive(true);			
	}
	// コリジョン
	private void col3(){
		colg3.SetActive(true);		
	}	
	// コリジョン
	private void col4(){	
		colg4.SetActive(true);
	}

	private void col1f(){
		colg1.SetActive(false);
	}
	private void col2f(){
		colg2.SetActive(false);			
	}
	private void col3f(){
		colg3.SetActive(false);		
	}	
	private void col4f(){	
		colg4.SetActive(false);
	}
}
