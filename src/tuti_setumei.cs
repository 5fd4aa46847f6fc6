/*
 * A one-click instruction panel that plays its sound effect on appearing and, once dismissed,
 * shows k3 and has tutinoko_m begin its k3, k2, k1 countdown.
 */
using UnityEngine;
using System.IO;          //API2.0Å¨JsonpˆÏŽgpB       
using System.Text;        //API2.0Å¨JsonpˆÏŽgpB       
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tuti_setumei : MonoBehaviour {
	//ƒQ[ƒ€ƒOƒŠƒbƒh‚ð¶¬‚·‚éêŠ
	protected Animator anim;
	public tutinoko_m tutinoko_m;
	private bool ones;
	public GameObject k3;
	public GameObject se;
	private GameObject se_i;
	// Use this for initialization
	void Start () {
		//Œ»Ý‚ÌƒLƒƒƒ‰ƒNƒ^[‚ÉŒ‡øƒAƒ^ƒb(¶)‚ÉƒAƒ^ƒb‚·‚éƒAƒjƒ[ƒVƒ‡ƒ“‚ðŽæ“¾‚µ‚Äanim
		anim = GetComponent<Animator> ();
		se_i = Instantiate (se) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void end_t(){
		anim.SetBool ("end", true);
		// end_f runs 0.05 seconds after "end" is set: it shows k3, starts the countdown through
		// tutinoko_m.st_k3 and clears "men".
		Invoke ("end_f", 0.05f);
	}
	void end_f(){
		k3.SetActive (true);
		tutinoko_m.st_k3 ();
		anim.SetBool ("men", false);
	}
	//ƒAƒjƒ[ƒVƒ‡ƒ“Žèt‚ÅŒÄ‚Ño‚·ƒƒ\ƒbƒhB
	void delete_o(){
		Destroy (gameObject);
	}
	void OnClick() {
		// ones lets only the first click count, so the countdown is started once.
		if (ones == false) {
			ones = true;
			end_t ();
		}
	}
}
