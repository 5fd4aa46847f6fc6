using UnityEngine;
using Novel;

public class CanvasLog : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	/// <summary>
	/// Only the Canvas is turned off, so the object and this script stay active.
	/// </summary>
	public void closeLog()
	{
		StatusManager.enableEventClick = true;
		NovelSingleton.GameManager.nextOrder ();
		GameObject obj = GameObject.Find ("CanvasLog");	
		obj.GetComponent<Canvas>().enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
