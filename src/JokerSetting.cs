/*
 * Holds an aspect ratio and background colour that also apply in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]

public class JokerSetting : MonoBehaviour {
	
	public Vector2 aspect = new Vector2(4,3);
	public Color32 backgroundColor = Color.black;
	// Use this for initialization
	void Start () {
	
	}
}
