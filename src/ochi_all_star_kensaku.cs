/*
 * Holds a score_total field but does nothing at Start or per frame.
 */
using UnityEngine;

public class ochi_all_star_kensaku : MonoBehaviour {
	
	private score_total score_t;
	
	void Start () {
	}
	
	void Update () {
	
	}
}
