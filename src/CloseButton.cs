using UnityEngine;
using Novel;

public class CloseButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// A click already taken by the UI is ignored once, and the flag is cleared.
	/// </summary>
	void OnMouseDown()
	{
		if (StatusManager.inUiClick) {
			StatusManager.inUiClick = false;
			return;
		}
		if (StatusManager.FlagSkiiping) {
			StatusManager.FlagSkiiping = false;
		}
		
		// The message is hidden without advancing the script; the next click shows it again.
		StatusManager.nextClickShowMessage = true;
		NovelSingleton.GameView.hideMessageWithoutNextOrder (0.0f);		
	}

}
