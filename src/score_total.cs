/*
 * Keeps the game's progress, money, unlocks and flags on one object that outlives scene loads, so
 * scripts such as DragRigidbody and Program reach it by finding "score". Awake reads back a fixed
 * set of saved ints, and a key never saved reads as 0. Fields with initializers, the kai, buki and
 * stage-level fields, and all the bools are not in that set. They start from their initial or
 * Inspector values on each run.
 */
using UnityEngine;

/// <summary>
/// Holds the game's progress, money and flags on the "score" object across scenes; Awake reads
/// back every saved value.
/// </summary>
public class score_total : MonoBehaviour {

	//ステージ
	public int st_lv;
	public int ste;
	public int eve;
	public int quest_type;
	public int all_cler;
	public int syukai;
	public int tou_k;
	public int skip;
	public int load_s;
	public int douga_on;
	public int soubi_f;
	public int item_lock;
	public int buttle_tuto;
	public int st1_rock;
	public int st2_rock;
	public int st3_rock;
	public int st4_rock;
	public int st5_rock;
	public int st6_rock;
	public int st7_rock;
	public int st8_rock;

	//ステージごと
	public int st1_1 = 50;
	public int st1_2 = 100;
	public int st1_m;
	public int o_st1_m = 10;
	public int st2_1 = 100;
	public int st2_2 = 200;
	public int st2_m;
	public int o_st2_m = 20;
	public int st3_1 = 150;
	public int st3_2 = 300;
	public int st3_m;
	public int o_st3_m = 30;
	public int st4_1 = 200;
	public int st4_2 = 400;
	public int st4_m;
	public int o_st4_m = 40;
	public int st5_1 = 250;
	public int st5_2 = 500;
	public int st5_m;
	public int o_st5_m = 50;
	public int st6_1 = 300;
	public int st6_2 = 600;
	public int st6_m;
	public int o_st6_m = 60;
	public int st7_1 = 350;
	public int st7_2 = 700;
	public int st7_m;
	public int o_st7_m = 70;
	public int st8_1 = 400;
	public int st8_2 = 800;
	public int st8_m;
	public int o_st8_m = 80;

	//解放
	public int kai1;
	public int kai2;
	public int kai3;
	public int kai4;
	public int kai5;
	public int kai6;
	public int kai7;
	public int kai8;
	/// <summary>
	/// o_kaiN is 100n, from 100 for kai1 to 800 for kai8.
	/// </summary>
	public int o_kai1 = 100;
	public int o_kai2 = 200;
	public int o_kai3 = 300;
	public int o_kai4 = 400;
	public int o_kai5 = 500;
	public int o_kai6 = 600;
	public int o_kai7 = 700;
	public int o_kai8 = 800;

	//キャラ
	public int chara_lv;
	public int jiji_baba;
	public int jiji_money;
	/// <summary>
	/// jiji1 starts at 1 and, unlike jiji2 to jiji9, is not read back in load.
	/// </summary>
	public int jiji1 = 1;
	public int jiji2;
	public int jiji3;
	public int jiji4;
	public int jiji5;
	public int jiji6;
	public int jiji7;
	public int jiji8_1;
	public int jiji8_2;
	public int jiji9;
	public int ochi_damege;
	/// <summary>
	/// kougeki_p0 to kougeki_p4 rise in steps of 10, from 10 to 50.
	/// </summary>
	public int kougeki_p0 = 10;
	public int kougeki_p1 = 20;
	public int kougeki_p2 = 30;
	public int kougeki_p3 = 40;
	public int kougeki_p4 = 50;

	//武器
	public int buki1_rock;
	public int buki2_rock;
	public int buki3_rock;
	public int buki4_rock;
	/// <summary>
	/// The prices rise 100, 300, 600, 1000, so each gap is 100 larger than the one before.
	/// </summary>
	public int yari_nedan1 = 100;
	public int yari_nedan2 = 300;
	public int yari_nedan3 = 600;
	public int yari_nedan4 = 1000;
	public int yari_unagashi1;
	public int yari_unagashi2;
	public int yari_unagashi3;
	public int yari_unagashi4;

	//アイテム
	public int item_f2;
	public int item_f3;
	public int item_f4;
	public int item_f5;
	public int item_f6;
	public int item_f7;
	public int item_f8;

	//エンディング
	public int ending;
	public int ending_1;
	public int ending_2;
	public int ending_3;
	public int ending_4;
	public int kami_end;
	public int maou_end;
	public int wakai_end;

	//チュートリアル
	public int saisyo;
	public int main_tuto;
	public int main_tuto_rock;
	public int main_takara_rock;
	public int tuto_a;
	public int tuto_c;
	public int tuto_f;
	public int tuto_s;
	public int t_timer_on1;
	public int t_timer_on2;
	public int t_timer_on3;
	public int t_timer_on4;
	public int t_timer_on5;
	public int t_timer_on6;
	public int t_timer_on7;
	public int t_timer_on8;

	//その他
	public int score_point;
	public int sound_sw;

	//フラグ
	public bool rock_b;
	public bool tap_action;
	public bool end_zukan;
	public bool item5use_jiji;
	public bool item5use_baba;
	/// <summary>
	/// Raised by DragRigidbody.mot_item_modoshi. Like every bool here, it is never saved or loaded.
	/// </summary>
	public bool obj_mot_end;

	/// <summary>
	/// In Unity, Awake runs before any Start in the scene, so other scripts' Start methods already
	/// see the loaded values.
	/// </summary>
	void Awake () {
		// Keeps this object across scene loads, so the values in memory carry into the next scene
		// instead of being rebuilt from saved data.
		DontDestroyOnLoad (gameObject);
		load ();
	}

	/// <summary>
	/// 保存した値を読み込む
	/// </summary>
	private void load () {
		// Each key matches its field's name, and a misspelt key reads 0 with no error. A field
		// that should persist needs a line here, since this class only reads PlayerPrefs and never
		// writes them.
		chara_lv = PlayerPrefs.GetInt ("chara_lv");
		ending = PlayerPrefs.GetInt ("ending");
		ending_1 = PlayerPrefs.GetInt ("ending_1");
		ending_2 = PlayerPrefs.GetInt ("ending_2");
		ending_3 = PlayerPrefs.GetInt ("ending_3");
		ending_4 = PlayerPrefs.GetInt ("ending_4");
		item_f2 = PlayerPrefs.GetInt ("item_f2");
		item_f3 = PlayerPrefs.GetInt ("item_f3");
		item_f4 = PlayerPrefs.GetInt ("item_f4");
		item_f5 = PlayerPrefs.GetInt ("item_f5");
		item_f6 = PlayerPrefs.GetInt ("item_f6");
		item_f7 = PlayerPrefs.GetInt ("item_f7");
		item_f8 = PlayerPrefs.GetInt ("item_f8");
		jiji2 = PlayerPrefs.GetInt ("jiji2");
		jiji3 = PlayerPrefs.GetInt ("jiji3");
		jiji4 = PlayerPrefs.GetInt ("jiji4");
		jiji5 = PlayerPrefs.GetInt ("jiji5");
		jiji6 = PlayerPrefs.GetInt ("jiji6");
		jiji7 = PlayerPrefs.GetInt ("jiji7");
		jiji8_1 = PlayerPrefs.GetInt ("jiji8_1");
		jiji8_2 = PlayerPrefs.GetInt ("jiji8_2");
		jiji9 = PlayerPrefs.GetInt ("jiji9");
		jiji_money = PlayerPrefs.GetInt ("jiji_money");
		kami_end = PlayerPrefs.GetInt ("kami_end");
		main_takara_rock = PlayerPrefs.GetInt ("main_takara_rock");
		main_tuto = PlayerPrefs.GetInt ("main_tuto");
		main_tuto_rock = PlayerPrefs.GetInt ("main_tuto_rock");
		maou_end = PlayerPrefs.GetInt ("maou_end");
		saisyo = PlayerPrefs.GetInt ("saisyo");
		score_point = PlayerPrefs.GetInt ("score_point");
		sound_sw = PlayerPrefs.GetInt ("sound_sw");
		st1_rock = PlayerPrefs.GetInt ("st1_rock");
		st2_rock = PlayerPrefs.GetInt ("st2_rock");
		st3_rock = PlayerPrefs.GetInt ("st3_rock");
		st4_rock = PlayerPrefs.GetInt ("st4_rock");
		st5_rock = PlayerPrefs.GetInt ("st5_rock");
		st6_rock = PlayerPrefs.GetInt ("st6_rock");
		st7_rock = PlayerPrefs.GetInt ("st7_rock");
		st8_rock = PlayerPrefs.GetInt ("st8_rock");
		t_timer_on1 = PlayerPrefs.GetInt ("t_timer_on1");
		t_timer_on2 = PlayerPrefs.GetInt ("t_timer_on2");
		t_timer_on3 = PlayerPrefs.GetInt ("t_timer_on3");
		t_timer_on4 = PlayerPrefs.GetInt ("t_timer_on4");
		t_timer_on5 = PlayerPrefs.GetInt ("t_timer_on5");
		t_timer_on6 = PlayerPrefs.GetInt ("t_timer_on6");
		t_timer_on7 = PlayerPrefs.GetInt ("t_timer_on7");
		t_timer_on8 = PlayerPrefs.GetInt ("t_timer_on8");
		tuto_a = PlayerPrefs.GetInt ("tuto_a");
		tuto_c = PlayerPrefs.GetInt ("tuto_c");
		tuto_f = PlayerPrefs.GetInt ("tuto_f");
		tuto_s = PlayerPrefs.GetInt ("tuto_s");
		wakai_end = PlayerPrefs.GetInt ("wakai_end");
		yari_unagashi1 = PlayerPrefs.GetInt ("yari_unagashi1");
		yari_unagashi2 = PlayerPrefs.GetInt ("yari_unagashi2");
		yari_unagashi3 = PlayerPrefs.GetInt ("yari_unagashi3");
		yari_unagashi4 = PlayerPrefs.GetInt ("yari_unagashi4");
	}
}
