using UnityEngine;

public class prise : MonoBehaviour {
	public GameObject kozukai;
	public GameObject jiji;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Called by name, with no caller in this class. Object prise1 shows kozukai, and any other
	/// name shows jiji.
	/// </summary>
	void tugi()
	{
		if(transform.name=="prise1"){
				kozukai.SetActive(true);


		}else{
			jiji.SetActive(true);
		}
	}
}
