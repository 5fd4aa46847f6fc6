using UnityEngine;
using Novel;

public class sinario : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Starts the story scene as soon as this object starts.
	Novel.NovelSingleton.StatusManager.callJoker("wide/scene1","");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
}
