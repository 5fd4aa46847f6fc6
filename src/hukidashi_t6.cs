using UnityEngine;

/// <summary>
/// Speech bubble 6; del_on hides its bubble and clears both flags, res shows it again.
/// </summary>
public class hukidashi_t6 : MonoBehaviour {

	public bool huki_on;
	public bool del_on;
	/// <summary>
	/// 吹き出しの子
	/// </summary>
	public GameObject huki;

	void Update () {
		if (del_on) {
			huki.SetActive (false);
			del_on = false;
			huki_on = false;
		}
	}

	public void res () {
		huki.SetActive (true);
	}
}
