using UnityEngine;

/// <summary>
/// On "takara"; one slot per item.
/// </summary>
public class takara_master : MonoBehaviour {

	public int[] charas = new int[10];
}
