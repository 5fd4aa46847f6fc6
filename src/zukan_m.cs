using UnityEngine;

/// <summary>
/// The picture book; page_f keeps one detail page open at a time.
/// </summary>
public class zukan_m : MonoBehaviour {

	public bool page_f;
}
