using UnityEngine;
using Xunit;

public class BattleTests : Play
{
	static GameObject Find (string n) { return GameObject.Find (n); }

	static GameObject Off (string n) { GameObject g = Obj (n); g.SetActive (false); return g; }

	/// <summary>
	/// The kougeki value is the amount the damage tests expect to come off life; the name of the
	/// object is what the scripts check, as with at_zako, wall or yuka_col.
	/// </summary>
	static Collider Col (string n, int k = 0)
	{
		GameObject g = Obj (n);
		g.AddComponent<zako_kougeki> ().kougeki = k;
		return g.AddComponent<Collider> ();
	}

	/// <summary>
	/// Sets a public instance field through reflection; GetField returns null for a name that is
	/// not a public field, and SetValue then throws.
	/// </summary>
	static void Set (object o, string f, object v) { o.GetType ().GetField (f).SetValue (o, v); }

	/// <summary>
	/// Builds the character with its three hit-effect prefabs and an inactive slo_cam, plus
	/// cam_top, whose chara_hyouji points at the character.
	/// </summary>
	static ochi_follow Stage ()
	{
		GameObject c = Obj ("chara");
		c.AddComponent<Animator> ();
		ochi_follow f = c.AddComponent<ochi_follow> ();
		f.hit_s_eff = Prefab ("hs");
		f.hit_m_eff = Prefab ("hm");
		f.hit_l_eff = Prefab ("hl");
		f.slo_cam = Off ("slo");
		Add<chara_hyouji> ("cam_top").chara_m = c;
		return f;
	}

	static m_ui UI ()
	{
		m_ui u = Add<m_ui> ("mui");
		u.fail_u = Off ("fu");
		u.comp_u = Off ("cu");
		u.start_u = Off ("su");
		u.time_u = Off ("tu");
		return u;
	}

	static ochi_dmhit DmHit (ochi_follow f)
	{
		ochi_dmhit h = Add<ochi_dmhit> ("dm");
		h.ochi_follow = f;
		h.v_dms = Prefab ("vs");
		h.v_dmm = Prefab ("vm");
		h.v_dml = Prefab ("vl");
		return h;
	}

	static void Hit (ochi_dmhit h, string n, int k) { Send (h, "OnTriggerEnter", Col (n, k)); }

	/// <summary>
	/// The kirimomi2 on zako_def points offset at the prefab itself; because Clone remaps any field
	/// that points inside the copied tree, each clone's offset points at that clone, while
	/// shibou_eff stays the shared prefab. The two points under b_pos sit at x 50 and at z 20.
	/// </summary>
	static ochi_butai Troop (int master)
	{
		GameObject b = Obj ("butai");
		ochi_butai o = b.AddComponent<ochi_butai> ();
		b.AddComponent<syoutai> ();
		o.master_kosu = master;
		o.chara_hyouji = Find ("cam_top").GetComponent<chara_hyouji> ();
		o.b_pos = Obj ("bpos");
		Obj ("p1", o.b_pos).transform.position = new Vector3 (50, 0, 0);
		Obj ("p2", o.b_pos).transform.position = new Vector3 (0, 0, 20);
		o.zako_def = Prefab ("zd");
		kirimomi2 k = o.zako_def.AddComponent<kirimomi2> ();
		k.offset = o.zako_def;
		k.shibou_eff = Prefab ("se");
		return o;
	}

	static void Kill (ochi_butai o) { Send (o.transform.FindChild ("zd(Clone)").GetComponent<kirimomi2> (), "des2"); }

	static DragRigidbody Jiji ()
	{
		GameObject j = Obj ("jiji", null, "jiji_main");
		Obj ("Hips", j);
		j.AddComponent<Rigidbody> ();
		DragRigidbody d = j.AddComponent<DragRigidbody> ();
		d.score_text = Prefab ("st");
		d.score_text.AddComponent<TextMesh> ();
		return d;
	}

	/// <summary>
	/// Fills h01 to h08 with the prefabs h1 to h8, each with a hu_scal child; h06's huki is its own
	/// hk child, which a clone remaps to the clone's own child.
	/// </summary>
	static hukidashi_m Huki ()
	{
		hukidashi_m m = Add<hukidashi_m> ("hukidashi_m");
		for (int i = 1; i < 9; i++) {
			GameObject p = Prefab ("h" + i);
			Obj ("hu_scal", p);
			Set (m, "h0" + i, p);
		}
		m.h06.AddComponent<hukidashi_t6> ().huki = Obj ("hk", m.h06);
		return m;
	}

	[Fact]
	public void Formation_PlacesTwelveOfTheLevelsPrefab ()
	{
		score.buttle_tuto = 1;
		score.st_lv = 3;
		ene_toujyou e = Add<ene_toujyou> ("ene");
		for (int i = 1; i < 9; i++) Set (e, "ene" + i, Prefab ("e" + i));
		Run ();
		// The numbers are x, z pairs, and n steps by two: five units at z 10, five at z 12 and two
		// at z 14 make twelve.
		float[] p = { 0, 10, 2, 10, -2, 10, 4, 10, -4, 10, -.5f, 12, 3.5f, 12, 1.5f, 12, -4.5f, 12, -2.5f, 12, -1.5f, 14, .5f, 14 };
		Assert.Equal (12, e.transform.childCount);
		int n = 0;
		foreach (Transform t in e.transform) {
			Assert.Equal ("e3(Clone)", t.name);
			Assert.Equal (new Vector3 (p [n], 0, p [n + 1]), t.position);
			n += 2;
		}
	}

	[Fact]
	public void HittingEnemies_RespawnThenLastDeathEndsInSlowMotion ()
	{
		ochi_follow f = Stage ();
		m_ui u = UI ();
		ochi_butai o = Troop (2);
		kirimomi_s k = Add<kirimomi_s> ("k", o.gameObject);
		Rigidbody rb = k.gameObject.AddComponent<Rigidbody> ();
		k.offset = k.gameObject;
		k.shibou_eff = o.zako_def.GetComponent<kirimomi2> ().shibou_eff;
		Run ();
		// After one frame k moves at 12 units per second toward negative z; 1.6 s later it is
		// gone, its death effect has been cloned and genzai_kosu reads 0.
		Assert.Equal (new Vector3 (0, 0, -12), rb.velocity);
		Run (1.6f);
		Assert.True (k == null);
		Assert.NotNull (Find ("se(Clone)"));
		Assert.Equal (0, o.genzai_kosu);
		Run (1.1f);
		// The replacement is expected within 5 of p2 (0, 0, 20), so it is not near p1 at x 50.
		Vector3 z = o.transform.FindChild ("zd(Clone)").position;
		Assert.InRange (z.x, -5, 5);
		Assert.InRange (z.z, 15, 25);
		Kill (o);
		// Killing the last enemy sets timeScale to 0.1 and shows slo_cam without waiting for a
		// frame; the complete panel follows a frame later, and both are undone within 4 s.
		Assert.Equal (.1f, Time.timeScale);
		Assert.True (f.slo_cam.activeSelf);
		Run ();
		Assert.True (u.comp_u.activeSelf);
		Run (4);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (f.slo_cam.activeSelf);
	}

	[Fact]
	public void HittingEnemies_QuotaRespawnsUntilSpentAndLastDeathEnds ()
	{
		ochi_follow f = Stage ();
		ochi_butai o = Troop (4);
		for (int i = 0; i < 2; i++) Object.Instantiate (o.zako_def).transform.parent = o.transform;
		Run ();
		// The first two kills are replaced, so two children remain; the third is not; the stage
		// goes on at normal speed while any enemy is left.
		foreach (int n in new[] { 2, 2, 1 }) {
			Kill (o);
			Run (1.1f);
			Assert.Equal (n, o.transform.childCount);
			Assert.False (f.game_end);
			Assert.Equal (1f, Time.timeScale);
		}
		// The fourth kill removes the last child and at once sets comp_ui and timeScale 0.1.
		Kill (o);
		Assert.True (f.comp_ui);
		Assert.Equal (.1f, Time.timeScale);
	}

	[Fact]
	public void TakingDamage_HitsCostLifeNextFrameAndWallIsTracked ()
	{
		ochi_follow f = Stage ();
		ochi_dmhit h = DmHit (f);
		Run ();
		// The small effects appear at once, but life drops only on the next frame, from 100 to 95.
		Hit (h, "at_zako", 5);
		Assert.NotNull (Find ("hs(Clone)"));
		Assert.NotNull (Find ("vs(Clone)"));
		Assert.Equal (100, f.life);
		Run ();
		Assert.Equal (95, f.life);
		Hit (h, "at_zako_m", 10);
		Run ();
		Hit (h, "at_zako_l", 20);
		Run ();
		// 100 - 5 - 10 - 20 = 65, and each tier of hit clones its own pair of effects.
		Assert.Equal (65, f.life);
		foreach (string n in new[] { "hm", "vm", "hl", "vl" }) Assert.NotNull (Find (n + "(Clone)"));
		// Entering a collider named wall sets kabe and leaving it clears kabe, with no frame
		// needed.
		Collider w = Col ("wall");
		Send (h, "OnTriggerEnter", w);
		Assert.True (f.kabe);
		Send (h, "OnTriggerExit", w);
		Assert.False (f.kabe);
	}

	[Fact]
	public void TakingDamage_LifeAtZeroFailsTheStage ()
	{
		ochi_follow f = Stage ();
		m_ui u = UI ();
		ochi_dmhit h = DmHit (f);
		Run ();
		// A hit of 60 leaves 40, so nothing fails; the next 40 brings life to exactly 0, which
		// sets shibou and game_end after one frame, and the fail panel, not the complete one,
		// shows a frame after that.
		Hit (h, "at_zako_l", 60);
		Run (.1f);
		Assert.Equal (0, f.shibou);
		Assert.False (u.fail_u.activeSelf);
		Hit (h, "at_zako", 40);
		Run ();
		Assert.Equal (1, f.shibou);
		Assert.True (f.game_end);
		Run ();
		Assert.True (u.fail_u.activeSelf);
		Assert.False (u.comp_u.activeSelf);
	}

	[Fact]
	public void SpecialGauge_FillsThenClickFiresSpecial ()
	{
		ochi_follow f = Stage ();
		hitu_gage g = Add<hitu_gage> ("gage");
		UISprite bar = g.gameObject.AddComponent<UISprite> ();
		g.sprite = Add<UISprite> ("spr");
		g.hitu_s = Off ("s");
		g.hitu_eff = Off ("e1");
		g.hitu_eff2 = Off ("e2");
		g.hitu_eff3 = Off ("e3");
		g.razer_kan = Prefab ("rk");
		g.razer_hatu = Prefab ("rh");
		Run ();
		// Each gage_up adds 0.008, which the bar's fillAmount and the sprite's alpha both show; a
		// click while the gauge is not full changes nothing.
		g.gage_up ();
		Assert.Equal (.008f, bar.fillAmount);
		Assert.Equal (.008f, g.sprite.color.a);
		Click (g);
		Assert.Equal (.008f, g.sp_gage);
		int i = 1;
		// i ends as the count of calls: 125 × 0.008 = 1.0, the full gauge that shows hitu_s.
		for (; i < 200 && !g.hitu_s.activeSelf; i++) g.gage_up ();
		Assert.Equal (125, i);
		Assert.True (g.hitu_eff3.activeSelf);
		Assert.NotNull (Find ("rk(Clone)"));
		// A click on a full gauge sets sp, empties the bar, hides the full-gauge objects and
		// clones rh; sp is cleared again within 0.12 s.
		Click (g);
		Animator a = f.GetComponent<Animator> ();
		Assert.True (a.GetBool ("sp"));
		Assert.Equal (0f, bar.fillAmount);
		Assert.False (g.hitu_s.activeSelf || g.hitu_eff3.activeSelf);
		Assert.NotNull (Find ("rh(Clone)"));
		Run (.12f);
		Assert.False (a.GetBool ("sp"));
	}

	[Fact]
	public void StageUI_StartPanelThenTimerRunsOutToTimeUp ()
	{
		ochi_follow f = Stage ();
		m_ui u = UI ();
		ochi_timmer t = Add<ochi_timmer> ("tm");
		t.seigen = 3;
		Run ();
		// The start panel is gone 2.1 s in; one second later seigen has reached 0, and the time-up
		// panel shows a frame after game_end is set.
		Assert.True (u.start_u.activeSelf);
		Run (2.1f);
		Assert.False (u.start_u.activeSelf);
		Assert.False (f.time_ui);
		Run (1);
		Assert.Equal (0f, t.seigen);
		Assert.True (f.game_end);
		Run ();
		Assert.True (u.time_u.activeSelf);
	}

	[Fact]
	public void Counters_ShowValuesWhenTheyChange ()
	{
		Stage ();
		score.ste = score.ochi_damege = 9;
		ochi_timmer t = Add<ochi_timmer> ("tm");
		t.hatukaku_over = 7;
		UILabel h = Add<UILabel> ("h"), m = Add<UILabel> ("m"), d = Add<UILabel> ("d");
		h.gameObject.AddComponent<hatukaku_label> ();
		m.gameObject.AddComponent<hatukaku_max_label> ().ochi_timmer = t;
		d.gameObject.AddComponent<ochi_damage_label> ();
		Run ();
		// The labels show score.ste, the timer's hatukaku_over and score.ochi_damege; the first
		// frame is expected to show 0 for both score values even though 9 was set above.
		Assert.Equal ("0|7|0", h.text + "|" + m.text + "|" + d.text);
		score.ste = 3;
		score.ochi_damege = 40;
		t.hatukaku_over = 8;
		Run ();
		// The max label keeps showing 7 after hatukaku_over becomes 8, while the other two labels
		// follow their values.
		Assert.Equal ("3|7|40", h.text + "|" + m.text + "|" + d.text);
	}

	[Fact]
	public void Boss_IntroShowsHpBarFollowsAndEmptySlotRefills ()
	{
		zako z = Add<zako> ("boss");
		z.hp_obj = Off ("hp");
		z.rock = Off ("rock");
		ochi_boss_cam c = Add<ochi_boss_cam> ("bcam");
		c.zako = z;
		c.boss_hyouji = Prefab ("bh");
		GameObject k = Obj ("koshi");
		k.transform.position = new Vector3 (1, 2, 3);
		hp_bar b = Add<hp_bar> ("bar");
		b.koshi = k;
		b.transform.position = new Vector3 (1, 4, 3);
		camera_fade cf = Add<camera_fade> ("cf");
		ochi_camera_boss_kanshi ks = Add<ochi_camera_boss_kanshi> ("ks");
		ks.camera_fade = cf;
		cf.boss_obj = ks.boss_obj = Obj ("b1");
		cf.boss_obj2 = ks.boss_obj2 = Obj ("b2");
		ks.boss_obj3 = Obj ("b3");
		// boss_hyouji is cloned between 0.4 and 0.6 s; at 3.25 s the rock shows but hp_obj does
		// not, and by 3.35 s hp_obj shows and the boss camera behaviour is gone.
		Run (.4f);
		Assert.Null (Find ("bh(Clone)"));
		Run (.2f);
		Assert.NotNull (Find ("bh(Clone)"));
		Run (2.65f);
		Assert.True (z.rock.activeSelf);
		Assert.False (z.hp_obj.activeSelf);
		Run (.1f);
		Assert.True (z.hp_obj.activeSelf);
		Assert.True (c == null);
		k.transform.position = new Vector3 (5, 0, 0);
		Object.Destroy (ks.boss_obj);
		Run ();
		// The bar keeps its offset of (0, 2, 0) from koshi: moving koshi to (5, 0, 0) puts the bar
		// at (5, 2, 0), turned 180 degrees about y.
		Assert.Equal (new Vector3 (5, 2, 0), b.transform.position);
		Assert.Equal (180f, b.transform.eulerAngles.y, 3);
		Assert.True (cf.boss_obj == null);
		// With tou_k at 1, the next frame hands boss_obj3 to camera_fade in place of the destroyed
		// object.
		score.tou_k = 1;
		Run ();
		Assert.Same (ks.boss_obj3, cf.boss_obj);
	}

	static Touch T (float x, TouchPhase p) { return new Touch { position = new Vector2 (x, 0), phase = p }; }

	[Fact]
	public void Cameras_FollowRotateZoomAndHandOff ()
	{
		ochi_follow f = Stage ();
		GameObject top = Find ("cam_top");
		top.transform.position = new Vector3 (0, 5, -10);
		top.AddComponent<CameraFollow> ();
		CameraController cc = Add<CameraController> ("cc");
		cc.transform.position = new Vector3 (0, 0, -10);
		NextCamera n1 = Add<NextCamera> ("n1");
		Animation a1 = n1.gameObject.AddComponent<Animation> ();
		n1.nextCamera = Off ("n1b");
		NextCamera2 n2 = Add<NextCamera2> ("n2");
		Animation a2 = n2.gameObject.AddComponent<Animation> ();
		n2.nextCamera = Prefab ("n3");
		a1.Play ();
		a2.Play ();
		Run ();
		f.transform.position = new Vector3 (10, 0, 0);
		// One touch with a MouseDrag event and Mouse X at 2 turns the controller 10 degrees about
		// y in a frame, and moves the top camera's x from 0 to 1 toward the character at x 10.
		EngineHost.SetTouches (new Touch ());
		EngineHost.Gui (cc.gameObject, EventType.MouseDrag);
		EngineHost.SetAxis ("Mouse X", 2);
		Run ();
		Assert.Equal (1f, top.transform.position.x, 3);
		Assert.Equal (10f, cc.transform.eulerAngles.y, 3);
		// Two touches that spread from 100 apart to 300 apart bring the controller from 10 units
		// from the origin to 9.
		EngineHost.SetTouches (T (0, TouchPhase.Began), T (100, TouchPhase.Began));
		Run ();
		EngineHost.SetTouches (T (0, TouchPhase.Moved), T (300, TouchPhase.Moved));
		Run ();
		Assert.Equal (9f, Vector3.Distance (cc.transform.position, Vector3.zero), 3);
		Run (5);
		Assert.Equal (new Vector3 (10, 5, -10), top.transform.position);
		Assert.True (n1.gameObject.activeSelf && n2);
		// Once the animations stop, n1 hides itself and shows its next camera, and n2 is destroyed
		// after cloning n3.
		a1.Stop ();
		a2.Stop ();
		Run ();
		Assert.False (n1.gameObject.activeSelf);
		Assert.True (n1.nextCamera.activeSelf);
		Assert.True (n2 == null);
		Assert.NotNull (Find ("n3(Clone)"));
	}

	[Fact]
	public void Items_WheelAwardsTierCannonFiresOthersFollow ()
	{
		DragRigidbody j = Jiji ();
		hukidashi_m hm = Huki ();
		takara_master tk = Add<takara_master> ("takara");
		item4 w = Add<item4> ("wheel");
		Animator an = w.gameObject.AddComponent<Animator> ();
		w.text_all = Obj ("txt");
		for (int i = 0; i < 8; i++) Obj ("t" + i, w.text_all).AddComponent<TextMesh> ();
		w.item_s4 = Prefab ("s4");
		w.item_s4_2 = Prefab ("s42");
		GameObject cam = Obj ("cam", null, "MainCamera");
		cam.AddComponent<Camera> ();
		cam.transform.position = new Vector3 (0, 0, -10);
		item5_mot c = Add<item5_mot> ("cannon");
		Animator ca = c.gameObject.AddComponent<Animator> ();
		c.gameObject.AddComponent<BoxCollider> ().enabled = false;
		c.p_obj = Obj ("p");
		c.p_obj.transform.position = new Vector3 (1, 0, 0);
		c.taihou_eff = Prefab ("te");
		c.eff_pos = Obj ("ep");
		c.eff_pos.transform.position = new Vector3 (0, 3, 0);
		c.v_se = Prefab ("vse");
		item8 i8 = Add<item8> ("i8");
		i8.transform.rotation = Quaternion.Euler (0, 90, 0);
		GameObject oya = Obj ("oya");
		item1 i1 = Add<item1> ("i1", oya);
		item5 i5 = Add<item5> ("i5", oya);
		i1.oya = i5.oya = oya;
		item3 i3 = Add<item3> ("i3");
		i3.eff = Off ("fx");
		Run ();
		Assert.Equal ("1000", w.text_all.transform.FindChild ("t7").GetComponent<TextMesh> ().text);
		w.kaiten_i4 ();
		Run (.9f);
		Assert.Equal (1f, an.speed);
		// Runs frames until charas[5] is 2, at most 600; the wheel has then stopped and the score
		// is one of the eight tiers, saved under score_point and shown by the st clone.
		for (int i = 0; i < 600 && tk.charas [5] != 2; i++) Run ();
		Assert.Equal (0f, an.speed);
		int s = score.score_point;
		Assert.Contains (s, new[] { 1, 10, 50, 100, 150, 200, 250, 1000 });
		Assert.Equal (s, PlayerPrefs.GetInt ("score_point"));
		Assert.Equal (s.ToString (), Find ("st(Clone)").GetComponent<TextMesh> ().text);
		Run (1.1f);
		Assert.Equal (1f, an.speed);
		Assert.True (score.obj_mot_end);

		Assert.Equal (2, c.syoujyun (0));
		Assert.True (ca.GetBool ("item05_r"));
		// Press takes effect in the next frame and stays held; the h7 bubble shows by 1.9 s, and
		// te appears at eff_pos only by 2.1 s.
		EngineHost.Press (0, 0);
		Run (1.9f);
		Assert.NotNull (Find ("h7(Clone)"));
		Assert.Null (Find ("te(Clone)"));
		Run (.2f);
		Assert.Equal (new Vector3 (0, 3, 0), Find ("te(Clone)").transform.position);
		Assert.False (c.GetComponent<Collider> ().enabled);
		// 0.25 s after release, the jiji is launched at (0, 20, 10) with item5use_jiji set, and
		// the flag is clear again 2 s later.
		EngineHost.Release ();
		Run (.25f);
		Assert.Equal (new Vector3 (0, 20, 10), j.GetComponent<Rigidbody> ().velocity);
		Assert.Equal (2, tk.charas [6]);
		Assert.True (score.item5use_jiji);
		Assert.Null (Find ("h7(Clone)"));
		Run (2);
		Assert.False (score.item5use_jiji);

		Assert.Null (i1.transform.parent);
		oya.transform.position = new Vector3 (3, 4, 5);
		// With modori at 1, i8 turns back from 90 degrees about y into the range 80 to 89 within
		// 0.04 s, while i1 and i5 move to oya's new position.
		i8.modori = 1;
		i3.eff_on ();
		Run (.04f);
		Assert.Equal (oya.transform.position, i1.transform.position);
		Assert.Equal (oya.transform.position, i5.transform.position);
		Assert.InRange (i8.transform.eulerAngles.y, 80, 89);
		Assert.False (score.obj_mot_end);
		Assert.True (i3.eff.activeSelf);
	}

	[Fact]
	public void Bubbles_PickFollowCycleAndToggle ()
	{
		DragRigidbody j = Jiji ();
		hukidashi_m hm = Huki ();
		hukidashi_t t = Add<hukidashi_t> ("ht");
		Animator a = t.gameObject.AddComponent<Animator> ();
		t.s_1 = Off ("s1");
		t.s_2 = Off ("s2");
		t.s_3 = Off ("s3");
		t.s_4 = Off ("s4");
		Run ();
		// With pos_f at 0.5, h2 is cloned between 0.9 and 1.1 s after huki2 and follows Hips 0.5
		// to its right: (1, 2, 3) gives (1.5, 2, 3).
		hm.r_l = 3;
		hm.pos_f = .5f;
		hm.huki2 ();
		Run (.9f);
		Assert.Null (Find ("h2(Clone)"));
		Run (.2f);
		GameObject b = Find ("h2(Clone)");
		j.transform.FindChild ("Hips").position = new Vector3 (1, 2, 3);
		Run ();
		Assert.Equal (new Vector3 (1.5f, 2, 3), b.transform.position);
		// The bubble is gone with no frame run, because Destroy acts at once here.
		hm.del_huki ();
		Assert.True (b == null);

		Assert.True (t.s_1.activeSelf);
		Run (2);
		Assert.True (a.GetBool ("flo1"));
		// After flo1_f, each hyouji shows s_2, s_3 and then s_1, with exactly one of the three
		// active at a time.
		Send (t, "flo1_f");
		foreach (GameObject s in new[] { t.s_2, t.s_3, t.s_1 }) {
			Send (t, "hyouji");
			Assert.True (s.activeSelf);
			Assert.Single (new[] { t.s_1, t.s_2, t.s_3 }, x => x.activeSelf);
		}
		t.h_4t ();
		Run (6);
		Assert.True (t.s_4.activeSelf && !t.s_1.activeSelf && a.GetBool ("hu4"));
		Assert.False (a.GetBool ("flo1"));

		// h_6off hides huki by the next frame; a second h_6on shows it again at once.
		hm.h_6on ();
		Run (1.1f);
		hukidashi_t6 six = Find ("h6(Clone)").GetComponent<hukidashi_t6> ();
		Assert.True (six.huki_on);
		hm.h_6off ();
		Run ();
		Assert.False (six.huki.activeSelf || six.huki_on);
		hm.h_6on ();
		Assert.True (six.huki.activeSelf && six.huki_on);
	}

	[Fact]
	public void FloorHit_OnlyFirstYukaContactCounts ()
	{
		return_model r = Add<return_model> ("model");
		GameObject mid = Obj ("mid", r.gameObject);
		hip_yuka_col h = Add<hip_yuka_col> ("hip", mid);
		hip_col c = Add<hip_col> ("hc", mid);
		Run ();
		Assert.Same (mid, c.oya);
		score.item5use_jiji = score.item5use_baba = true;
		// A collider named wall does nothing; the first yuka_col contact sets hit_yuka and clears
		// both item5use flags, and a second contact leaves them as they are.
		Send (h, "OnTriggerEnter", Col ("wall"));
		Assert.False (r.hit_yuka);
		Collider y = Col ("yuka_col");
		Send (h, "OnTriggerEnter", y);
		Assert.True (r.hit_yuka);
		Assert.False (score.item5use_jiji || score.item5use_baba);
		score.item5use_jiji = true;
		Send (h, "OnTriggerEnter", y);
		Assert.True (score.item5use_jiji);
	}

	[Fact]
	public void Effects_EndThemselves ()
	{
		ScoreTextScript s = null;
		Vector3 v = default;
		// Adds a fresh ScoreTextScript and runs one frame per try, until one lands with x above 0
		// and y below 0.031, up to 300 tries.
		for (int i = 0; i < 300 && !(v.x > 0 && v.y < .031f); i++) {
			s = Add<ScoreTextScript> ("stx");
			Run ();
			v = s.transform.position;
		}
		Assert.True (v.x > 0 && v.y < .031f);
		float t0 = Time.time;
		ParticleSystem p = Add<ParticleSystem> ("ps");
		p.gameObject.AddComponent<Particle_destroy> ();
		p.Play ();
		jimen_eff j = Add<jimen_eff> ("je");
		hikari_o h = Add<hikari_o> ("ho");
		w_eff w = Add<w_eff> ("we");
		Animator a = (w.f0 = Obj ("f0")).AddComponent<Animator> ();
		Run ();
		Assert.True (p);
		p.Stop ();
		// A collider named xba01 sets nothing; ba01_1 sets in_w on enter and out_w on exit, and
		// both are cleared within 0.1 s, as the stopped particle object is gone.
		Send (w, "OnTriggerEnter", Col ("xba01"));
		Assert.False (a.GetBool ("in_w"));
		Send (w, "OnTriggerEnter", Col ("ba01_1"));
		Send (w, "OnTriggerExit", Col ("ba01_1"));
		Assert.True (a.GetBool ("in_w") && a.GetBool ("out_w"));
		Run (.1f);
		Assert.False (p);
		Assert.False (a.GetBool ("in_w") || a.GetBool ("out_w"));
		// Lifetimes are counted from t0: 2 s, 3 s and 3.7 s; each object must be alive 0.08 s
		// before its time and gone 0.12 s after it.
		foreach (var (o, d) in new (Component, float)[] { (s, 2), (j, 3), (h, 3.7f) }) {
			Run (t0 + d - Time.time - .08f);
			Assert.True (o);
			Run (.2f);
			Assert.False (o);
		}
	}
}
