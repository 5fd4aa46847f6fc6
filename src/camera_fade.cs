using UnityEngine;

/// <summary>
/// The boss objects the boss camera watches.
/// </summary>
public class camera_fade : MonoBehaviour {

	public GameObject boss_obj;
	public GameObject boss_obj2;
}
