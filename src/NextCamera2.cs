using UnityEngine;

/// <summary>
/// Like NextCamera, but it spawns a copy of the prefab and destroys itself.
/// </summary>
public class NextCamera2 : MonoBehaviour {

	public GameObject nextCamera;
	private GameObject next;	
	private bool isEnd;
	// Use this for initialization
	void Start () {
		
		isEnd = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(isEnd == false && !GetComponent<Animation>().isPlaying)
		{
			isEnd = true;
			next = (GameObject)Instantiate(nextCamera);
			// A destroyed object stops updating, so only one copy is created.
			Destroy(this.gameObject);
		}
	}
}
