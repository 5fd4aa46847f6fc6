using UnityEngine;

public class ochi_boss_ui : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Removes this banner object entirely.
	/// </summary>
	private void dess(){
		Destroy(this.gameObject);
	}
}
