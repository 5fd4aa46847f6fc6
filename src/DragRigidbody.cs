/*
 * Adds points to the shared "score" object and saves the new total, spawns a text prefab at the
 * character's position, sets the Rigidbody's velocity for the wheel hold and the cannon launch,
 * and asks the bubble object for the bubble c_mochi names. Each call looks its helper up by name
 * again, so "score" or "hukidashi_m" must exist when it runs. release_syori resets the hold flag
 * and the bubble choice.
 */
using UnityEngine;

/// <summary>
/// On the falling character; item scoring, the wheel hold, the cannon launch and its speech
/// bubble.
/// </summary>
public class DragRigidbody : MonoBehaviour {

	public int item4_posfix;
	public int score_color;
	/// <summary>
	/// どの吹き出しを出すか 1〜8
	/// </summary>
	public int c_mochi;
	public Vector3 score_scal;
	/// <summary>
	/// 点数表示のプレハブ（TextMesh）
	/// </summary>
	public GameObject score_text;
	private GameObject score_text_i;
	private score_total score_t;
	private hukidashi_m hukidashi_m;

	/// <summary>
	/// 点数を加えて保存し、表示する
	/// </summary>
	public void i_score (int score, string text, Vector3 scale, int color) {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		score_t.score_point = score_t.score_point + score;
		// Stored under the same key that score_total.load reads back in Awake, so the total
		// survives a restart.
		PlayerPrefs.SetInt ("score_point", score_t.score_point);
		score_text_i = Instantiate (score_text) as GameObject;
		score_text_i.transform.position = transform.position;
		score_text_i.GetComponent<TextMesh> ().text = text;
		score_text_i.transform.localScale = scale;
		score_color = color;
	}

	/// <summary>
	/// 歯車で止める
	/// </summary>
	public void score_item4h () {
		item4_posfix = 1;
		GetComponent<Rigidbody> ().velocity = Vector3.zero;
	}

	/// <summary>
	/// 大砲で飛ばす
	/// </summary>
	public void score_item5h () {
		GetComponent<Rigidbody> ().velocity = new Vector3 (0f, 20f, 10f);
	}

	public void de_fuk () {
		this.hukidashi_m = GameObject.Find ("hukidashi_m").GetComponent<hukidashi_m> ();
		// Any value outside 1–8, such as the 0 left by release_syori, shows no bubble.
		if (c_mochi == 1) {
			hukidashi_m.huki1 ();
		} else if (c_mochi == 2) {
			hukidashi_m.huki2 ();
		} else if (c_mochi == 3) {
			hukidashi_m.huki3 ();
		} else if (c_mochi == 4) {
			hukidashi_m.huki4 ();
		} else if (c_mochi == 5) {
			hukidashi_m.huki5 ();
		} else if (c_mochi == 6) {
			hukidashi_m.huki6 ();
		} else if (c_mochi == 7) {
			hukidashi_m.huki7 ();
		} else if (c_mochi == 8) {
			hukidashi_m.huki8 ();
		}
	}

	public void release_syori () {
		item4_posfix = 0;
		c_mochi = 0;
	}

	public void mot_item_modoshi () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		score_t.obj_mot_end = true;
	}
}
