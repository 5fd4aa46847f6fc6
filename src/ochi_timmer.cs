using UnityEngine;

/// <summary>
/// Counts down the stage's time limit; at 0 the character's stage ends on time.
/// </summary>
public class ochi_timmer : MonoBehaviour {

	public int hatukaku_over;
	/// <summary>
	/// 制限時間（秒）
	/// </summary>
	public float seigen = 60f;
	ochi_follow ochi_follow;
	private bool cahara_f;
	chara_hyouji chara_hyouji;

	void Start () {
		chara_hyouji = GameObject.Find ("cam_top").GetComponent<chara_hyouji> ();
	}

	void Update () {
		// 最初に一回だけキャラを取得
		if (!cahara_f) {
			cahara_f = true;
			this.ochi_follow = chara_hyouji.chara_m.GetComponent<ochi_follow> ();
		}
		if (this.ochi_follow.game_end == false) {
			seigen = seigen - Time.deltaTime;
			if (seigen <= 0) {
				seigen = 0;
				this.ochi_follow.time_ui = true;
				this.ochi_follow.game_end = true;
			}
		}
	}
}
