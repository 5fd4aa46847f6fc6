/*
 * Stores its parent object in oya when it starts. Update does nothing.
 */
using UnityEngine;

public class hip_col : MonoBehaviour {

	public GameObject oya;

	void Start () {
		oya = gameObject.transform.parent.gameObject;
	}
	
	void Update () {
	
	}
}
