/*
 * Keeps this object on oya's position each frame after detaching it from its parent.
 */
using UnityEngine;

public class item5 : MonoBehaviour {
	
	public GameObject oya;
	private Vector3 n_pos;
	
	void Start () {
		transform.parent=null;
	}
	
	void Update () {
		n_pos=oya.transform.position;
		transform.position=n_pos;
	}
}
