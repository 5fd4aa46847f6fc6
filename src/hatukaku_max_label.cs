/*
 * Writes ochi_timmer.hatukaku_over into the label once, on the first Update after Start.
 */
using UnityEngine;

public class hatukaku_max_label : MonoBehaviour {

	public ochi_timmer ochi_timmer;
	UILabel label;
	bool ones;

	void Start () {
		label = transform.GetComponent<UILabel>(); 
	}

	void Update () {
		if (ones == false) {
			ones = true;
			label.text = ochi_timmer.hatukaku_over.ToString();
		}
	}
}
