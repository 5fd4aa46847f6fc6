using UnityEngine;

/// <summary>
/// Activates its own object once, on the first frame it is updated.
/// </summary>
public class tuto : MonoBehaviour {

	bool tu01;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (tu01==false)
		{
			tu01=true;
			this.gameObject.SetActive(true);
		}
	}
}
