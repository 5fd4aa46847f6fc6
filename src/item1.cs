using UnityEngine;

public class item1 : MonoBehaviour {
	
	public GameObject oya;
	private Vector3 n_pos;
	// Use this for initialization
	void Start () {
		// Unparented so that it copies only oya's position, never its rotation or scale.
		transform.parent=null;
		transform.rotation=Quaternion.Euler(0,0,0);
	}
	
	// Update is called once per frame
	void Update () {
		if(oya!=null){
			n_pos=oya.transform.position;
			transform.position=n_pos;
		}
	}
}
