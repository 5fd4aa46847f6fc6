using UnityEngine;

/// <summary>
/// The boss: its HP display, the rock it drops and its line.
/// </summary>
public class zako : MonoBehaviour {

	public GameObject hp_obj;
	public GameObject rock;
	/// <summary>
	/// セリフのプレハブ
	/// </summary>
	public GameObject serihu;
	private GameObject serihu_i;

	/// <summary>
	/// 岩を落とす
	/// </summary>
	public void ochi_rock_kaijyo () {
		rock.SetActive (true);
	}

	public void start_v () {
		serihu_i = Instantiate (serihu) as GameObject;
	}
}
