/*
 * Holds its starting offset from koshi on each physics step, with rotation fixed at 180 degrees of
 * yaw whatever koshi's rotation.
 */
using UnityEngine;

public class hp_bar : MonoBehaviour {

	Vector3 offset;
	public GameObject koshi;
	public GameObject bar;
	public float life_keisan;

	void Start () {
		offset = transform.position - koshi.transform.position;
	}
	
	void Update () {
	
	}

	void FixedUpdate () {
		transform.position = koshi.transform.position + offset;
		transform.rotation = Quaternion.Euler(0, 180, 0);
	}
}
