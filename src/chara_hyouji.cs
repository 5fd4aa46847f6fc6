using UnityEngine;

/// <summary>
/// On "cam_top"; holds the character the stage shows.
/// </summary>
public class chara_hyouji : MonoBehaviour {

	public GameObject chara_m;
}
