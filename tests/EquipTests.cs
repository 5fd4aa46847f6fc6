/*
 * Drives the equipment, collection and ending screens through the Play helpers. Each fact seeds
 * static score fields, builds objects and wires them into component fields, then calls Run. It
 * then clicks, presses or sends messages and checks active flags, label text, score fields and
 * PlayerPrefs. G makes numbered objects, W stores them in numbered fields by reflection, and On
 * compares activeSelf flags with a string of 1s and 0s, so most expectations read as bit patterns
 * in array order. M and D build the shared equip fixture, and Cut builds a cutscene fixture that
 * the last fact uses twice.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class EquipTests : Play
{
	/// <summary>
	/// Each call to M reassigns these arrays, so they always refer to the most recent fixture.
	/// </summary>
	GameObject[] y, s, t, f;

	/// <summary>
	/// Objects are named p plus their index, so G("s", 5) yields s0 to s4; on sets each object's
	/// starting activeSelf.
	/// </summary>
	static GameObject[] G(string p, int n, bool on = true) => Enumerable.Range(0, n).Select(i => { var g = Obj(p + i); g.SetActive(on); return g; }).ToArray();
	/// <summary>
	/// The field name is p followed by i + b, so with b = 1 g[0] goes into kou_t1, not kou_t0.
	/// GetField returns null for a name that does not exist, so SetValue then throws.
	/// </summary>
	static void W(object c, string p, GameObject[] g, int b = 0) { for (int i = 0; i < g.Length; i++) c.GetType().GetField(p + (i + b)).SetValue(c, g[i]); }
	/// <summary>
	/// Each object adds 1 if activeSelf is set, else 0, in argument order; "0100" means only the
	/// second of four is active.
	/// </summary>
	static void On(string p, params GameObject[] g) => Assert.Equal(p, string.Concat(g.Select(x => x.activeSelf ? 1 : 0)));
	static bool Col(GameObject g) => g.GetComponent<BoxCollider>().enabled;

	/// <summary>
	/// soubi and yari fields are numbered from 0, and kou_t and kou_f from 1. Only the yari objects
	/// get a BoxCollider, so Col may only be called on y.
	/// </summary>
	soubi_m M()
	{
		var m = Add<soubi_m>("soubi_m");
		W(m, "soubi", s = G("s", 5));
		W(m, "kou_t", t = G("t", 4), 1);
		W(m, "kou_f", f = G("f", 4), 1);
		W(m, "yari", y = G("y", 5));
		foreach (var g in y) g.AddComponent<BoxCollider>();
		return m;
	}

	static soubi_setu_full D(string n, soubi_m m)
	{
		var d = Add<soubi_setu_full>(n);
		d.gameObject.AddComponent<Animator>();
		d.soubi_m = m;
		return d;
	}

	[Fact]
	public void EquipSlotsShowLockAttackPriceAndEquippedSpear()
	{
		// With these seeds the checks below expect index 2 to be active in s and cy, and only the
		// lock objects of slots 1 and 3 to be shown ("01010").
		score.soubi_f = 2; score.buki2_rock = 1; score.st8_rock = 1;
		var m = M();
		var d = D("setu", m); d.gameObject.SetActive(false);
		// All five slots share these three objects as buy_b, soubi_b and soubi_t_b, so On(..., b)
		// shows which of the three buttons is visible.
		var b = G("b", 3, false);
		var k = Add<UILabel>("k"); var p = Add<UILabel>("p");
		var sl = Enumerable.Range(0, 5).Select(i => {
			var x = Add<soubi_full>("s_take" + i);
			x.setu = d.gameObject; x.rock = G("r", 1, false)[0]; x.soubi_m = m;
			x.buy_b = b[0]; x.soubi_b = b[1]; x.soubi_t_b = b[2]; x.kougeki_r = k; x.nedan_l = p;
			return x;
		}).ToArray();
		var c = Add<soubi_c_yari>("c"); var cy = G("cy", 5); W(c, "yari", cy);
		Run();
		On("00100", s); On("00100", cy);
		On("0100", t); On("1011", f);
		On("01010", sl.Select(x => x.rock).ToArray());
		// Slot 1 is one of the locked slots, and clicking it leaves the dialog hidden; slot 2
		// opens it with only b[2] shown.
		Click(sl[1]); Run();
		On("0", d.gameObject);
		Click(sl[2]); Run();
		On("1", d.gameObject); On("001", b);
		Assert.Equal("30 300", k.text + " " + p.text);
		// While the dialog is open no spear collider may be enabled; after d is clicked and 0.6 s
		// pass, all must be enabled again.
		Assert.DoesNotContain(y, Col);
		// This click happens while the dialog is open, and the attack label must keep slot 2's
		// value.
		Click(sl[4]);
		Assert.Equal("30", k.text);
		Click(d); Run(0.6f);
		On("0", d.gameObject);
		Assert.False(m.page_f);
		Assert.All(y, g => Assert.True(Col(g)));
		Click(sl[4]); Run();
		Assert.Equal("50 1000", k.text + " " + p.text);
		On("101", b);
		Click(d); Run(0.6f);
		// No Run separates the close from this click, and slot 0 must still show 10 and 0 with the
		// buy and equip buttons.
		Click(sl[0]);
		Assert.Equal("10 0", k.text + " " + p.text);
		On("110", b);
	}

	[Fact]
	public void NoGoldPanelMustCloseBeforeTheDialog()
	{
		var m = M();
		// Both flags start set, so the first click on d must keep the dialog and page_f. Only
		// after the no_gold panel is clicked, which clears no_g, does a click on d close it.
		m.page_f = m.no_g = true;
		var d = D("setu", m); var n = D("no_gold", m);
		Run();
		Click(d); Run(0.6f);
		On("1", d.gameObject);
		Assert.True(m.page_f);
		Click(n); Run(0.6f);
		On("01", n.gameObject, d.gameObject);
		Assert.False(m.no_g);
		Click(d); Run(0.6f);
		On("0", d.gameObject);
		Assert.False(m.page_f);
	}

	[Fact]
	public void CollectionShowsUnlockedCharactersAndReachedEndings()
	{
		// The s00/h00 pattern "1001" expects jiji2 to show s00 and jiji3 to show h00. Only the
		// click on e[1] opens a page (pg[1]); e[0] sets no page_f, and e[2] after it leaves "010".
		score.jiji3 = 1; score.ending_2 = 1;
		var z = Add<zukan_m>("zukan");
		var e = new[] { "jiji2", "jiji3", "jiji1" }.Select(n => {
			var j = Add<zukan_full>(n); j.zukan_m = z;
			Obj("s00", j.gameObject); Obj("h00", j.gameObject).SetActive(false);
			return j;
		}).ToArray();
		var pg = G("pg", 3, false); e[0].setu2 = pg[0]; e[1].setu3 = pg[1]; e[2].setu1 = pg[2];
		var r = new[] { "end1", "end2" }.Select(n => {
			var x = Add<end_rock>(n); x.rock = Obj("rk"); x.u_rock = Obj("u");
			x.gameObject.AddComponent<BoxCollider>();
			return x;
		}).ToArray();
		Run();
		On("1001", e.Take(2).SelectMany(j => new[] { j.transform.FindChild("s00").gameObject, j.transform.FindChild("h00").gameObject }).ToArray());
		Click(e[0]);
		Assert.False(z.page_f);
		Click(e[1]); Click(e[2]);
		On("010", pg);
		Assert.True(z.page_f);
		// end1 must show its lock and keep its collider disabled, while end2 shows u_rock and has
		// its collider enabled.
		On("1001", r[0].rock, r[0].u_rock, r[1].rock, r[1].u_rock);
		Assert.False(Col(r[0].gameObject));
		Assert.True(Col(r[1].gameObject));
	}

	/// <summary>
	/// N gives every label an ending_nedan, and T joins label texts with single spaces for one
	/// comparison.
	/// </summary>
	static UILabel[] N(params string[] n) => n.Select(x => { var l = Add<UILabel>(x); l.gameObject.AddComponent<ending_nedan>(); return l; }).ToArray();
	static string T(UILabel[] l) => string.Join(" ", l.Select(x => x.text));

	[Fact]
	public void EndingSceneRevealsSavesAndPricesTheEnding()
	{
		// With ending 2 the checks expect only g[4] and g[5] shown, and ending_3 and kami_end set
		// in both score and PlayerPrefs.
		score.ending = 2;
		var em = Add<ending_maneger>("em"); var g = G("e", 8, false);
		em.e_tei_end = g[0]; em.tei_end_moij = g[1]; em.e_maou_end = g[2]; em.maou_end_moij = g[3];
		em.e_kami_end = g[4]; em.kami_end_moij = g[5]; em.e_wakai_end = g[6]; em.wakai_end_moij = g[7];
		var l = N("end_nedan1", "end_nedan2_1", "end_nedan2_2", "end_nedan3_1", "end_nedan3_2", "end_nedan4");
		Run();
		On("00001100", g);
		// Multiplying the four values means one assert needs every one of them nonzero.
		Assert.Equal(1, score.ending_3 * score.kami_end * PlayerPrefs.GetInt("ending_3") * PlayerPrefs.GetInt("kami_end"));
		Assert.Equal(0, score.ending_1 + score.ending_2 + score.ending_4 + PlayerPrefs.GetInt("ending_1"));
		Assert.Equal("420 420 1260 1260 1620 1620", T(l));
	}

	[Fact]
	public void EndingPricesRoundHalvesToEven()
	{
		// Reflection sets st2_1 to st8_1 to zero (i runs from 2 to 8), so only st1_1 = 15 is
		// nonzero when the three labels are priced.
		for (int i = 2; i < 9; i++) score.GetType().GetField("st" + i + "_1").SetValue(score, 0);
		score.st1_1 = 15;
		var l = N("end_nedan1", "end_nedan3_1", "end_nedan4");
		Run();
		Assert.Equal("4 10 14", T(l));
	}

	/// <summary>
	/// The ending component sits on the same object as the Animator, and Mot starts that Animator's
	/// end_mot2 state.
	/// </summary>
	static ending E(string n) { var e = Add<Animator>(n).gameObject.AddComponent<ending>(); return e; }
	static void Mot(ending e) => e.GetComponent<Animator>().Play("end_mot2");

	[Fact]
	public void EndingChainsOrLoadsAtEndMot2AndTouchSpeedsIt()
	{
		var nx = G("nx", 1, false)[0];
		var ten = E("ten"); ten.next = nx;
		var b = E("bad");
		Run();
		// Holding a press must raise the animator speed to 5, and releasing it must bring the
		// speed back to 1.
		EngineHost.Press(0, 0); Run();
		Assert.Equal(5f, b.GetComponent<Animator>().speed);
		EngineHost.Release(); Run();
		Assert.Equal(1f, b.GetComponent<Animator>().speed);
		// ten has a next object, so finishing end_mot2 must activate nx, hide ten and load no
		// level. bad has none and must load "clear", or "ochi_zukan_end" when end_zukan is set.
		Mot(ten); Run(0.4f);
		On("10", nx, ten.gameObject);
		Assert.Equal("", Application.loadedLevelName);
		Mot(b); Run(0.4f);
		Assert.Equal("clear", Application.loadedLevelName);
		score.end_zukan = true;
		b = E("bad"); Run(); Mot(b); Run(0.4f);
		Assert.Equal("ochi_zukan_end", Application.loadedLevelName);
	}

	GameObject[] cm;
	GameObject ik, bl;

	/// <summary>
	/// Only cam1 (cm[0]) starts active. cam1 to cam6 and serihu1 to serihu5 are filled by W with
	/// base 1, and the ch001 prefab gets body and hair children before the run must clone it.
	/// </summary>
	void Cut()
	{
		score.chara_lv = 3;
		var ch = Prefab("ch001"); ch.AddComponent<Animator>(); Obj("hair", Obj("body", ch));
		var c = Add<ochi_chara_hyouji_ending>("cut");
		c.ch001 = ch; c.ieyasu = Add<Animator>("ieyasu").gameObject;
		W(c, "cam", cm = G("cam", 6, false), 1); cm[0].SetActive(true);
		W(c, "serihu", G("se", 5, false), 1);
		c.ikumou = ik = G("ik", 1, false)[0]; c.black = bl = G("bl", 1, false)[0];
		Run();
		Assert.NotNull(GameObject.Find("ch001(Clone)"));
	}

	[Fact]
	public void EndingCutsceneChainsCutsVoicesAndLoadsResult()
	{
		Cut();
		// A quick tap within 0.5 s must load nothing. 2.4 s later cam2 must replace cam1.
		EngineHost.Press(0, 0); EngineHost.Release(); Run(0.5f);
		Assert.Equal("", Application.loadedLevelName);
		Run(2.4f);
		On("01", cm[0], cm[1]);
		// Thread.Sleep spends three seconds of wall-clock time, not Run time, before the release
		// that must load ochi_result.
		Thread.Sleep(3000);
		EngineHost.Release(); Run(0.4f);
		Assert.Equal("ochi_result", Application.loadedLevelName);
		// Loading "ending" again and rebuilding the fixture starts the second half from a fresh
		// cutscene.
		Application.LoadLevel("ending");
		Cut();
		var v = Add<ochi_ending_voice>("voice");
		// The prefabs v1 to v4 go into fields b1 to b4, and each message vb1 to vb4 must clone its
		// own prefab.
		W(v, "b", Enumerable.Range(1, 4).Select(i => Prefab("v" + i)).ToArray(), 1);
		for (int i = 1; i < 5; i++) { Send(v, "vb" + i); Assert.NotNull(GameObject.Find("v" + i + "(Clone)")); }
		foreach (var n in new[] { "prise1", "prise2" }) {
			var p = Add<prise>(n); p.kozukai = G("kz", 1, false)[0]; p.jiji = G("jj", 1, false)[0];
			Send(p, "tugi");
			// tugi must show kozukai for prise1 and jiji for prise2.
			On(n == "prise1" ? "10" : "01", p.kozukai, p.jiji);
		}
		// At 14.5 s ikumou must be on and every checked camera and black off. After 5 s more black
		// is on but the level is still "ending", and after 2.5 s more it is ochi_result.
		Run(14.5f);
		On("1000001", ik, bl, cm[0], cm[1], cm[2], cm[3], cm[4]);
		Run(5f);
		On("1", bl);
		Assert.Equal("ending", Application.loadedLevelName);
		Run(2.5f);
		Assert.Equal("ochi_result", Application.loadedLevelName);
	}
}
