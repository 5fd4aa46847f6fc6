/*
 * Covers the map screen: stage panels, material counts and prices, buying stages with gold, repair
 * timers, prompts, tutorials and level-based spawns. F builds a full_m whose ten child-object
 * fields are filled by reflection, and S reads their active flags in a fixed order into a
 * ten-character string. The panel state of a stage is therefore one pattern. Each fact seeds
 * PlayerPrefs or static score fields before Run, then checks both the score fields and what was
 * saved to PlayerPrefs.
 */
using System;
using UnityEngine;
using Xunit;

public class MapTests : Play
{
	/// <summary>
	/// Off makes an object that starts inactive, and B reads a bool parameter from the component's
	/// Animator.
	/// </summary>
	static GameObject Off (string n) { var g = Obj (n); g.SetActive (false); return g; }
	static bool A (GameObject g) => g.activeSelf;
	static bool A (Component c) => c.gameObject.activeSelf;
	static bool B (Component c, string b) => c.GetComponent<Animator> ().GetBool (b);
	/// <summary>
	/// Unlike the On in EquipTests, this On adds a component of type T to c's object and returns
	/// it.
	/// </summary>
	static T On<T> (Component c) where T : Component => c.gameObject.AddComponent<T> ();
	static T An<T> (string n) where T : Component { var g = Obj (n); g.AddComponent<Animator> (); return g.AddComponent<T> (); }
	/// <summary>
	/// Set looks up a public field by name; a missing name makes GetField return null and the call
	/// throw.
	/// </summary>
	static void Set (object o, string f, object v) => o.GetType ().GetField (f).SetValue (o, v);

	static full_m F (string n)
	{
		var f = Add<full_m> (n);
		// Each field gets an object of the same name, and the order here matches the order S
		// reads.
		foreach (var p in "st_base_t st_base_f sozai kane rock menu menu_hate succes kan timmer".Split ()) Set (f, p, Obj (p));
		return f;
	}

	static string S (full_m f)
	{
		var s = "";
		// The order is st_base_t, st_base_f, sozai, kane, rock, menu, menu_hate, succes, kan,
		// timmer; for example "1000010100" means st_base_t, menu and succes are active.
		foreach (var g in new[] { f.st_base_t, f.st_base_f, f.sozai, f.kane, f.rock, f.menu, f.menu_hate, f.succes, f.kan, f.timmer }) s += A (g) ? 1 : 0;
		return s;
	}

	[Fact]
	public void PanelsShowSavedState ()
	{
		var p = new full_m[6];
		// Stage i + 1 is saved with rock value i, so st1 to st6 cover the values 0 to 5. Value 0
		// must show st_base_f, rock and menu_hate, and value 4 must show st_base_f, kane, menu and
		// timmer.
		for (int i = 0; i < 6; i++) { PlayerPrefs.SetInt ("st" + (i + 1) + "_rock", i); p[i] = F ("stt" + (i + 1)); }
		Run ();
		Assert.Equal (4, score.st5_rock);
		Assert.Equal (new[] { "0100101000", "1011010000", "1000010100", "1000010010", "0101010001", "1000111100" }, Array.ConvertAll (p, S));
		p[0].keisan (1);
		Assert.Equal ("1010010000", S (p[0]));
	}

	[Fact]
	public void MaterialCountSetsPrice ()
	{
		// A saved count of 45 must appear in the label and give a price of 450.
		PlayerPrefs.SetInt ("st3_m", 45);
		var b = Add<UILabel> ("bunbo3"); On<sozai_hyouji> (b);
		var n = Add<UILabel> ("nedan3"); On<monney> (n);
		Run ();
		Assert.Equal (45, score.st3_m);
		Assert.Equal ("45", b.text);
		Assert.Equal (450, score.kai3);
		Assert.Equal ("450", n.text);
	}

	[Fact]
	public void PriceScalesAndRoundsHalfToEven ()
	{
		var n = Add<UILabel> ("nedan1"); var m = On<monney> (n);
		score.o_st1_m = 40;
		// Each tuple is a material count and its expected price with o_st1_m at 40. start_hyouji
		// is called directly so every case is priced again without a new Run.
		foreach (var (c, k) in new[] { (5, 12), (3, 8), (0, 0) }) {
			score.st1_m = c; m.start_hyouji ();
			Assert.Equal (k, score.kai1);
			Assert.Equal (k + "", n.text);
		}
	}

	/// <summary>
	/// n[^1] is the last character of the name, so "kane_b3" builds stage stt3. score_point is set
	/// before Run so the component starts with that balance.
	/// </summary>
	gold_kau G (string n, int pay)
	{
		var q = Off ("seikou"); q.AddComponent<ui_quest> ();
		var g = Add<gold_kau> (n);
		g.full_m = F ("stt" + n[^1]); g.seikou = q; g.tarinai = Off ("tarinai"); g.se = Prefab ("se");
		score.score_point = pay;
		Run ();
		return g;
	}

	[Fact]
	public void GoldUnlocksStage ()
	{
		// A price of 300 out of 500 points must leave 200, set st3_rock to 2 and save both. It
		// must also show seikou with quest number 4 and spawn the se prefab.
		score.kai3 = 300;
		var g = G ("kane_b3", 500);
		Click (g);
		Assert.Equal (200, score.score_point);
		Assert.Equal (200, PlayerPrefs.GetInt ("score_point"));
		Assert.Equal (2, score.st3_rock);
		Assert.Equal (2, PlayerPrefs.GetInt ("st3_rock"));
		Assert.True (A (g.seikou));
		Assert.False (A (g.tarinai));
		Assert.Equal (4, g.seikou.GetComponent<ui_quest> ().bangou);
		Assert.Equal ("1000010100", S (g.full_m));
		Assert.NotNull (GameObject.Find ("se(Clone)"));
	}

	[Fact]
	public void GoldShortfallTakesNothing ()
	{
		// 99 points against a price of 100 must show tarinai and save nothing (the sum is zero).
		// The second click with exactly 100 succeeds, so an equal balance is enough.
		score.kai1 = 100;
		var g = G ("kane_b1", 99);
		Click (g);
		Assert.True (A (g.tarinai));
		Assert.False (A (g.seikou));
		Assert.Equal (99, score.score_point);
		Assert.Equal (0, score.st1_rock + PlayerPrefs.GetInt ("st1_rock") + PlayerPrefs.GetInt ("score_point"));
		Assert.Equal (0, g.seikou.GetComponent<ui_quest> ().bangou);
		Assert.Equal ("0100101000", S (g.full_m));
		score.score_point = 100;
		Click (g);
		Assert.Equal (0, score.score_point);
		Assert.Equal (2, PlayerPrefs.GetInt ("st1_rock"));
		// rock and menu_hate stay active after buying, so this differs from the "1000010100" a
		// freshly loaded stage with value 2 shows.
		Assert.Equal ("1000101100", S (g.full_m));
	}

	/// <summary>
	/// The start time is saved as a Ticks string ago minutes in the past. The sozai_hyouji is
	/// disabled so its own Start never runs, and any text on its label must come through the timer.
	/// </summary>
	tes_timer T (int on, int ago, int st = 2)
	{
		PlayerPrefs.SetInt ("st" + st + "_rock", 4); PlayerPrefs.SetInt ("t_timer_on" + st, on);
		PlayerPrefs.SetString ("startDateTime" + st, DateTime.Now.AddMinutes (-ago).Ticks + "");
		var t = On<tes_timer> (Add<UILabel> ("time" + st));
		t.full_m = F ("stt" + st);
		var z = On<sozai_hyouji> (Add<UILabel> ("bunbo" + st)); z.enabled = false; t.sozai_hyouji = z;
		Run ();
		return t;
	}

	[Fact]
	public void RepairTimerStartsAndResumes ()
	{
		// Contains(text, "9:59 10:00") accepts either value, which allows for a tick. A timer flag
		// of 0 with an old start time must restart the count and save a start time from the last
		// nine seconds.
		var t = T (0, 60);
		Assert.Contains (t.GetComponent<UILabel> ().text, "9:59 10:00");
		Assert.Equal (1, PlayerPrefs.GetInt ("t_timer_on2"));
		Assert.InRange (long.Parse (PlayerPrefs.GetString ("startDateTime2")), DateTime.Now.AddSeconds (-9).Ticks, DateTime.Now.Ticks);
		Assert.Equal ("0101010001", S (t.full_m));
		// With a start four minutes back, a new timer must resume at 5:59 or 6:00, which is 10:00
		// minus 4 minutes.
		PlayerPrefs.SetString ("startDateTime2", DateTime.Now.AddMinutes (-4).Ticks + "");
		var l = Add<UILabel> ("time2"); On<tes_timer> (l);
		Run ();
		Assert.Contains (l.text, "5:59 6:00");
		Assert.Equal (4, score.st2_rock);
	}

	[Fact]
	public void RepairTimerExpiryReopensStage ()
	{
		// Stage 1, started 4 minutes ago, must still run with rock 4. Stage 2, started 11 minutes
		// ago, must read 0:00, reset its rock to 1, clear its timer flag and show the saved
		// material count 7.
		PlayerPrefs.SetInt ("st2_m", 7);
		var r = T (1, 4, 1);
		var t = T (1, 11);
		Assert.Contains (r.GetComponent<UILabel> ().text, "5:59 6:00");
		Assert.Equal (4, score.st1_rock);
		Assert.Equal (4, PlayerPrefs.GetInt ("st1_rock"));
		Assert.Equal ("0:00", t.GetComponent<UILabel> ().text);
		Assert.Equal (1, score.st2_rock);
		Assert.Equal (1, PlayerPrefs.GetInt ("st2_rock"));
		Assert.Equal (0, PlayerPrefs.GetInt ("t_timer_on2"));
		Assert.Equal ("1011010000", S (t.full_m));
		Assert.Equal ("7", t.sozai_hyouji.GetComponent<UILabel> ().text);
	}

	[Fact]
	public void WeaponPromptOpensOnceAndCloses ()
	{
		// After 0.04 s the prompt must be shown and yari_unagashi1 saved. A click sets toji and
		// main_tuto_rock and clears rock_b; toji clears by 0.3 s, and the ui hides by 0.6 s.
		score.st2_rock = score.st4_rock = score.main_tuto_rock = 1;
		var u = Off ("ui"); u.AddComponent<Animator> (); var b = u.AddComponent<buki_un> ();
		Add<buki_kaihou_full> ("bk").ui = u;
		Run (0.04f);
		Assert.True (A (u));
		Assert.Equal (1, PlayerPrefs.GetInt ("yari_unagashi1"));
		Assert.Equal (0, score.yari_unagashi2 + score.main_tuto_rock);
		Assert.True (score.rock_b);
		Click (b);
		Assert.True (B (b, "toji"));
		Assert.Equal (1, score.main_tuto_rock);
		Assert.False (score.rock_b);
		Run (0.3f);
		Assert.False (B (b, "toji"));
		Assert.True (A (u));
		Run (0.3f);
		Assert.False (A (u));
	}

	[Fact]
	public void QuestPopupClosesAndGivesReward ()
	{
		// Quest number 5 must reveal prise5 only and record item_f5 in score and PlayerPrefs after
		// the 0.6 s close.
		var q = An<ui_quest> ("seikou"); q.bangou = 5; q.prise5 = Off ("p5"); q.prise2 = Off ("p2");
		Run ();
		Click (q);
		Assert.True (B (q, "toji"));
		Run (0.3f);
		Assert.False (B (q, "toji"));
		Run (0.3f);
		Assert.False (A (q));
		Assert.True (A (q.prise5));
		Assert.False (A (q.prise2));
		Assert.Equal (1, score.item_f5);
		Assert.Equal (1, PlayerPrefs.GetInt ("item_f5"));
	}

	[Fact]
	public void AdButtonRecordsSlot ()
	{
		Add<PlacementExample> ("PlacementExample");
		var d = Add<douga> ("douga6");
		Run ();
		// Console output is captured around the click so the printed text can be checked for the
		// AppLovin mention.
		var o = Console.Out; var w = new System.IO.StringWriter (); Console.SetOut (w);
		Click (d);
		Console.SetOut (o);
		Assert.Equal (6, score.douga_on);
		Assert.True (score.tap_action);
		Assert.Contains ("AppLovin", w + "");
	}

	[Fact]
	public void AllClearShowsCrown ()
	{
		PlayerPrefs.SetInt ("all_cler", 1);
		var c = Add<ochi_all_cler> ("oc"); c.oukan1 = Off ("o1"); c.oukan2 = Obj ("o2");
		Run ();
		Assert.Equal (1, score.all_cler);
		Assert.True (A (c.oukan1));
		Assert.False (A (c.oukan2));
	}

	[Fact]
	public void MapUiFollowsQuestType ()
	{
		score.quest_type = 1;
		var u = Add<ui_m> ("ui"); u.ui1 = Obj ("u1"); u.ui2 = Off ("u2");
		Run ();
		Assert.False (A (u.ui1));
		Assert.True (A (u.ui2));
	}

	[Fact]
	public void MainTutorialSteps ()
	{
		// The array has 11 entries so t[i] matches field ti; t[0] stays unused. Each step is wired
		// by name into tuto_m, and the step flow is driven by setting score.main_tuto to 2, 4, 8,
		// 12 and 14.
		var m = Add<tuto_m> ("tuto"); var se = m.s_se = Prefab ("se");
		var t = new tuto_maim_f[11];
		for (int i = 1; i < 11; i++) {
			t[i] = An<tuto_maim_f> ("t" + i); t[i].tuto_m = m; t[i].s_se = se;
			t[i].gameObject.SetActive (false); Set (m, "t" + i, t[i].gameObject);
		}
		foreach (var h in "3 4 7 81 82 83 9 10".Split ()) Set (m, "handt" + h, Off ("h" + h));
		Run ();
		Assert.True (score.rock_b);
		Assert.False (A (t[1]));
		Run (0.8f);
		Assert.True (A (t[1]));
		Click (t[1]);
		Assert.True (B (t[1], "end"));
		Send (t[1], "delete_o");
		// Unity's overloaded == reports a destroyed object as null, which is how the removal of
		// the step is checked.
		Assert.True (t[1] == null);
		Assert.True (A (t[2]));
		score.main_tuto = 2; Run (0.6f);
		Assert.True (A (t[3]) && A (m.handt3));
		score.main_tuto = 4; Run (0.6f);
		Assert.True (B (t[3], "end") && A (t[4]));
		Assert.False (A (m.handt3));
		score.main_tuto = 8; Run ();
		Assert.True (A (t[5]));
		score.main_tuto = 12; Run (0.04f);
		Assert.True (A (t[6]));
		Assert.Equal (1, score.main_takara_rock);
		// From 14 the manager must move main_tuto on to 16 within 1.1 s and start step 7.
		score.main_tuto = 14; Run (1.1f);
		Assert.Equal (16, score.main_tuto);
		Assert.True (B (t[6], "end") && A (t[7]));
		for (int i = 7; i < 10; i++) { Send (t[i], "delete_o"); Run (0.6f); Assert.True (A (t[i + 1])); }
		Send (t[10], "delete_o");
		Assert.Equal (100, PlayerPrefs.GetInt ("main_tuto"));
		Assert.Equal (2, PlayerPrefs.GetInt ("main_tuto_rock") + PlayerPrefs.GetInt ("main_takara_rock"));
		Assert.False (score.rock_b);
		Assert.True (t[10] == null);
	}

	ui_room_t R (string n)
	{
		var r = An<ui_room_t> (n); On<AudioSource> (r); r.next_sp = Off (n + "n");
		return r;
	}

	[Fact]
	public void RoomTutorialSteps ()
	{
		// After the three clicks the four tutorial keys must add up to 4, and rock_b and rb2 must
		// be cleared. After 0.8 s z and its objects must be hidden, a's next object hidden and z's
		// next object and the arrow shown.
		var a = R ("tu04"); var z = R ("tu10");
		z.room_b = Off ("rb"); z.blz = Obj ("bz"); z.blz2 = Obj ("bz2");
		var b = Add<tuto_b> ("tb"); b.room_b = Off ("rb2");
		var y = Add<yajirushi> ("y"); y.yajiru = Off ("ya");
		Add<tuto> ("tu");
		Run ();
		Assert.Equal (1, score.tuto_f);
		Assert.True (A (z.room_b) && A (b.room_b) && score.rock_b);
		Click (a); Click (z); Click (b);
		Assert.True (B (z, "lvup_e"));
		Assert.False (score.rock_b || A (b.room_b));
		Assert.Equal (4, PlayerPrefs.GetInt ("tuto_a") + PlayerPrefs.GetInt ("tuto_f") + PlayerPrefs.GetInt ("tuto_c") + PlayerPrefs.GetInt ("tuto_s"));
		Run (0.8f);
		Assert.False (B (z, "lvup_e") || A (z) || A (z.room_b) || A (z.blz) || A (z.blz2) || A (a.next_sp));
		Assert.True (A (a) && A (z.next_sp) && A (y.yajiru));
	}

	[Fact]
	public void TrainingSpawnsCharaForLevel ()
	{
		// At level 4 both components must spawn the fifth or fourth variant (c5 and g4) and not
		// the first.
		score.chara_lv = 4;
		var a = Add<tre3_hyouji> ("tr"); a.ch1 = Prefab ("c1"); a.ch5 = Prefab ("c5");
		var b = Add<tre3_hyouji2> ("tr2"); b.jiji_g1 = Prefab ("g1"); b.jiji_g4 = Prefab ("g4");
		Run ();
		Assert.NotNull (GameObject.Find ("c5(Clone)"));
		Assert.Null (GameObject.Find ("c1(Clone)"));
		Assert.Equal ("g4(Clone)", b.jiji_g_i.name);
		Assert.Null (GameObject.Find ("g1(Clone)"));
	}
}
