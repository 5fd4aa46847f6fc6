/*
 * Popup closed by a single click. Start instantiates se. OnClick, guarded by ones, sets the
 * animator's end flag. 0.05 s later, end_f activates k3, calls hiyoko_m.st_k3 and clears the men
 * flag.
 */
using UnityEngine;

public class hiyo_setumei : MonoBehaviour
{
	protected Animator anim;
	public hiyoko_m hiyoko_m;
	bool ones;
	public GameObject k3;
	public GameObject se;
	GameObject se_i;
	void Start ()
	{
		anim = GetComponent<Animator> ();
		se_i = GameObject.Instantiate (se);	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void end_t ()
	{
		anim.SetBool ("end", true);	
		Invoke ("end_f", 0.05f);
	}

	void end_f ()
	{
		k3.SetActive(true);
		hiyoko_m.st_k3 ();
		anim.SetBool ("men", false);
	}

	void delete_o ()
	{
		Destroy (gameObject);	
	}

	void OnClick ()
	{
		// ones is never reset here, so only the first click on this instance starts the closing
		// sequence.
		if (ones == false) {
			ones = true;
			end_t ();
		}
	}
}
