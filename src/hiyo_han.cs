/*
 * Two buttons, men and wemen. A click calls hiyo_men or hiyo_wemen on hiyoko_m only when flick_f
 * is 0 and jyoutai is 1. flick_f is set to 2 first, so further clicks are ignored while it stays
 * 2.
 */
using UnityEngine;
using DanielLochner.Assets.SimpleScrollSnap;

public class hiyo_han : MonoBehaviour
{
	public hiyoko_m hiyoko_m;

	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnClick ()
	{
		if (this.transform.name == "men" && hiyoko_m.flick_f == 0 && hiyoko_m.jyoutai == 1) {
			hiyoko_m.flick_f = 2;
			hiyoko_m.hiyo_men ();	
		}

		if (this.transform.name == "wemen" && hiyoko_m.flick_f == 0 && hiyoko_m.jyoutai == 1) {
			hiyoko_m.flick_f = 2;
			hiyoko_m.hiyo_wemen ();	
		}
	}
}
