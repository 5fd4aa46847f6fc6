using UnityEngine;

/// <summary>
/// When this camera's Animation stops, it activates the next camera and disables itself.
/// </summary>
public class NextCamera : MonoBehaviour {

	public GameObject nextCamera;
	private bool isEnd;

	// Use this for initialization
	void Start () {
		
		isEnd = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(isEnd == false && !GetComponent<Animation>().isPlaying)
		{
			// The flag stops a second handoff.
			isEnd = true;
		    nextCamera.SetActive(true);
			this.gameObject.SetActive(false);
		}
	}
}
