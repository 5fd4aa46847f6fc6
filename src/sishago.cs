using UnityEngine;

public class sishago : MonoBehaviour {
	float keka1_dob;
	int keka2_dob;

	// Use this for initialization
	void Start () {
	// Mathf.RoundToInt rounds halves to the nearest even number, so 10.5 prints 10, not 11.
	keka1_dob=10.5f;
	int a=Mathf.RoundToInt(keka1_dob);
		print (a);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
