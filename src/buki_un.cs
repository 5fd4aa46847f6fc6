/*
 * Click handler for a popup. A click sets main_tuto_rock back to 1, clears rock_b and plays the
 * "toji" animation. After 0.2 s it resets the animation flag, and after 0.5 s it hides this
 * object.
 */
using UnityEngine;

public class buki_un : MonoBehaviour
{

	public GameObject se;
	GameObject se_i;

	private score_total score_t;
	//アニメ用
	protected Animator anim;
	//チャンチャンしないように
	private bool ones;
	// Use this for initialization
	void Start ()
	{
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update ()
	{
	}

	void OnClick ()
	{
		// ones stays true from the first click until keshi runs 0.5 s later, so taps made while
		// the popup closes are ignored.
		if (ones == false) {
			ones = true;
			score_t.main_tuto_rock = 1;
			score_t.rock_b = false;
			anim.SetBool ("toji", true);
			Invoke ("toji2", 0.2f);
			Invoke ("keshi", 0.5f);
			// These are the same conditions as in buki_kaihou_full. Each one requires
			// yari_unagashiN to be 0, so any branch that matches saves 0 under that key.
			if (score_t.st2_rock == 1 && score_t.buki1_rock == 0 && score_t.yari_unagashi1 == 0) {
				PlayerPrefs.SetInt ("yari_unagashi1", score_t.yari_unagashi1);
			} else if (score_t.st4_rock == 1 && score_t.buki2_rock == 0 && score_t.yari_unagashi2 == 0) {
				PlayerPrefs.SetInt ("yari_unagashi2", score_t.yari_unagashi2);
			} else if (score_t.st6_rock == 1 && score_t.buki3_rock == 0 && score_t.yari_unagashi3 == 0) {
				PlayerPrefs.SetInt ("yari_unagashi3", score_t.yari_unagashi3);
			} else if (score_t.st8_rock == 1 && score_t.buki4_rock == 0 && score_t.yari_unagashi4 == 0) {
				PlayerPrefs.SetInt ("yari_unagashi4", score_t.yari_unagashi4);
			}
		}
	}

	void toji2 ()
	{
		anim.SetBool ("toji", false);
	}

	void keshi ()
	{
		ones = false;
		score_t.rock_b = false;
		// ones is reset before the object is deactivated, so clicks work again if the popup is
		// shown later.
		this.gameObject.SetActive (false);
	}
}
