using UnityEngine;

/// <summary>
/// An enemy's attack power, taken off the character's life on a hit.
/// </summary>
public class zako_kougeki : MonoBehaviour {

	public int kougeki;
}
