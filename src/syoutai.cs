using UnityEngine;

/// <summary>
/// On the troop beside ochi_butai; its enemy children report here when they are gone.
/// </summary>
public class syoutai : MonoBehaviour {

	ochi_butai ochi_butai;

	void Start () {
		ochi_butai = GetComponent<ochi_butai> ();
	}

	/// <summary>
	/// 子が一体減った
	/// </summary>
	public void child_keisan (string name) {
		ochi_butai.genzai_kosu = ochi_butai.genzai_kosu - 1;
		ochi_butai.slo ();
		ochi_butai.huriwake ();
	}
}
