/*
 * Pulses the in_w or out_w bool on f0's Animator for 0.05 seconds when a collider whose name
 * starts with "ba01" enters or leaves this trigger.
 */
using UnityEngine;

public class w_eff : MonoBehaviour {

	public GameObject f0;
	protected Animator anim;

	// Use this for initialization
	void Start () {
		anim =f0.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
		// IndexOf returning 0 means the name begins with "ba01", as in "ba01_a"; the same text
		// later in the name does not count.
		if(other.gameObject.name.IndexOf("ba01") == 0){
			in_w_t();
			}
	}

	void OnTriggerExit(Collider other) {
		if(other.gameObject.name.IndexOf("ba01") == 0){
			out_w_t();
			}
	}

	private void in_w_t(){
		anim.SetBool("in_w",true);
		Invoke ("in_w_f",0.05f);
	}

	private void in_w_f(){
		anim.SetBool("in_w",false);
	}

		private void out_w_t(){
		anim.SetBool("out_w",true);
		Invoke ("out_w_f",0.05f);
	}

	private void out_w_f(){
		anim.SetBool("out_w",false);
	}
}
