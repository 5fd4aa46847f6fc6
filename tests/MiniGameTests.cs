/*
 * Tests the mole-tapping and chick minigames and the drift of a score popup. Mole builds a
 * tutinoko_m with a camera at z = -10, counter labels, countdown objects and a prefab tagged "t".
 * The prefab holds a child "in" with four inactive figures, and the builder also makes nine hole
 * objects placed in fields pos1_1 to pos3_3. Moles finds spawned moles by tag, P reads the
 * manager's occupancy flags p1 to p9 by reflection, and Hole turns a 1-based position into its
 * hole's position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MiniGameTests : Play
{
	static GameObject Se () { return Prefab ("se"); }
	static GameObject Off (string n, GameObject p = null) { var g = Obj (n, p); g.SetActive (false); return g; }
	static object F (object o, string f) { return o.GetType ().GetField (f).GetValue (o); }
	static bool P (tutinoko_m m, int n) { return (bool)F (m, "p" + n); }
	static GameObject[] Moles () { return GameObject.FindGameObjectsWithTag ("t"); }
	static void End (GameObject g) { Send (g.transform.FindChild ("in"), "end"); }
	/// <summary>
	/// For example, p = 5 gives row (4 / 3) + 1 = 2 and column (4 % 3) + 1 = 2, so pos2_2; p = 7
	/// gives pos3_1.
	/// </summary>
	static Vector3 Hole (tutinoko_m m, int p) { return ((GameObject)F (m, "pos" + ((p - 1) / 3 + 1) + "_" + ((p - 1) % 3 + 1))).transform.position; }

	static GameObject Figure (string n, GameObject p)
	{
		var g = Off (n, p);
		g.tag = "ochi_main";
		g.AddComponent<Rigidbody> ();
		g.AddComponent<BoxCollider> ();
		return g;
	}

	/// <summary>
	/// Tap puts a tagged object with a collider at the origin, presses at (0, 0) and runs one
	/// frame, so a tap hits whatever tag is given.
	/// </summary>
	static void Tap (string tag)
	{
		var g = Obj ("o", null, tag);
		g.AddComponent<Rigidbody> ();
		g.AddComponent<BoxCollider> ();
		EngineHost.Press (0, 0);
		Run ();
	}

	static tutinoko_m Mole ()
	{
		var c = Obj ("cam", null, "MainCamera");
		c.transform.position = new Vector3 (0, 0, -10);
		var m = Add<tutinoko_m> ("tutinoko_m");
		m.mainCamera = c.AddComponent<Camera> ();
		m.t_b_combo_t = Add<UILabel> ("b");
		m.t_combo_t = Add<UILabel> ("c");
		m.k3 = Off ("k3"); m.k2 = Off ("k2"); m.k1 = Off ("k1"); m.start_p = Off ("st"); m.failed = Off ("f");
		m.se = m.c_se = m.f_se = Se ();
		m.scoreTextTemplate = Prefab ("sc");
		m.scoreTextTemplate.AddComponent<TextMesh> ();
		var t = m.tutinoko = Prefab ("tutinoko");
		t.tag = "t";
		t.AddComponent<tuti_top> ();
		var k = Add<tutinoko_c> ("in", t);
		k.parent = t; k.se = Se ();
		k.tuti = Figure ("tuti", k.gameObject); k.hebi = Figure ("hebi", k.gameObject);
		k.kokeshi = Figure ("kokeshi", k.gameObject); k.kinoko = Figure ("kinoko", k.gameObject);
		for (int i = 0; i < 9; i++) {
			var h = Obj ("h" + i);
			// Each hole gets its own position (i + 1, 2i, 5), so a mole's position shows which
			// hole it sits in.
			h.transform.position = new Vector3 (i + 1, 2 * i, 5);
			// i is 0-based here, so this naming is the inverse of Hole.
			typeof (tutinoko_m).GetField ("pos" + (i / 3 + 1) + "_" + (i % 3 + 1)).SetValue (m, h);
		}
		return m;
	}

	[Fact]
	public void MoleCountsDownScoresSpawnedFiguresAndWaitsForAFreeHole ()
	{
		var m = Mole ();
		var s = Obj ("set");
		var a = s.AddComponent<Animator> ();
		var u = s.AddComponent<tuti_setumei> ();
		u.tutinoko_m = m; u.k3 = m.k3; u.se = Se ();
		Run ();
		Click (u);
		Run (0.06f);
		Assert.True (a.GetBool ("end") && m.k3.activeSelf);
		Run (1.05f);
		Assert.True (m.k2.activeSelf && !m.k3.activeSelf);
		Run (1.05f);
		Assert.True (m.k1.activeSelf && !m.k2.activeSelf);
		Run (1.05f);
		Assert.True (m.start_p.activeSelf && !m.k1.activeSelf);
		Assert.Empty (Moles ());
		Run (1);
		var g = Assert.Single (Moles ());
		int p = g.GetComponent<tuti_top> ().posi;
		Assert.True (!m.start_p.activeSelf && P (m, p));
		// GameObject.Find returns only active objects, so exactly one of the four figures must be
		// visible.
		Assert.Single (new[] { "tuti", "hebi", "kokeshi", "kinoko" }, n => GameObject.Find (n) != null);
		Run (11);
		var all = Moles ();
		Assert.Equal (9, all.Length);
		Assert.All (new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, n => Assert.True (P (m, n)));
		foreach (var t in all) {
			var h = Hole (m, t.GetComponent<tuti_top> ().posi);
			EngineHost.Press (h.x, h.y);
			Run ();
		}
		// Nine hits score 65: five at 5 points, then four at 10, the same bands that
		// MoleComboBandsAndBest checks.
		Assert.Equal (5 * 5 + 4 * 10, score.score_point);
		Assert.Equal ("9", m.t_combo_t.text);
		End (g);
		// Ending a mole must free its hole at once, and within 2 s a new mole must fill it.
		Assert.True (g == null && !P (m, p));
		Run (2);
		Assert.True (P (m, p) && Moles ().Length == 9);
	}

	[Fact]
	public void MoleUsesAllHolesTo9EachAtItsSpot ()
	{
		var m = Mole ();
		Run ();
		m.st_k3 ();
		var seen = new HashSet<int> ();
		GameObject[] prev = { };
		// Each pass ends the moles from the previous pass, checks that their holes are freed, and
		// records where new ones appear. This repeats until all nine holes are seen, or 500
		// passes.
		for (int i = 0; i < 500 && seen.Count < 9; i++) {
			Run (0.5f);
			foreach (var g in prev) {
				int p = g.GetComponent<tuti_top> ().posi;
				End (g);
				Assert.False (P (m, p));
			}
			prev = Moles ();
			foreach (var g in prev) {
				int p = g.GetComponent<tuti_top> ().posi;
				Assert.Equal (Hole (m, p), g.transform.position);
				seen.Add (p);
			}
		}
		Assert.Equal (9, seen.Count);
	}

	[Fact]
	public void MoleComboBandsAndBest ()
	{
		PlayerPrefs.SetInt ("t_b_combo", 10);
		var m = Mole ();
		Run ();
		var s = new int[17];
		for (int i = 1; i <= 16; i++) {
			Tap ("ochi_main");
			s [i] = score.score_point;
			if (i == 5) Assert.Equal ("10", m.t_b_combo_t.text);
		}
		// Taps 1 to 5 score 5 each (25), taps 6 to 15 score 10 each (125), and tap 16 adds 13
		// (138). The saved best of 10 must show until the combo passes it.
		Assert.Equal (new[] { 5, 25, 35, 125, 138 }, new[] { s [1], s [5], s [6], s [15], s [16] });
		Assert.Equal ("16", m.t_b_combo_t.text);
		Assert.Equal (16, PlayerPrefs.GetInt ("t_b_combo"));
		Assert.Equal (138, PlayerPrefs.GetInt ("score_point"));
	}

	[Fact]
	public void MoleWrongTapClearsComboStopsAndRestarts ()
	{
		var m = Mole ();
		Run ();
		m.st_k3 ();
		Run (4.1f);
		// Two hits followed by a wrong tag must set ng, show failed, reset the combo to 0 and
		// store a best of 2. Spawning then pauses until the countdown restarts at about 2 s.
		Tap ("ochi_main"); Tap ("ochi_main");
		Tap ("jiji_main");
		Tap ("jiji_main");
		Assert.True (m.ng && m.failed.activeSelf);
		Assert.Equal ("0", m.t_combo_t.text);
		Assert.Equal ("2", m.t_b_combo_t.text);
		int n = Moles ().Length;
		Run (1.9f);
		Assert.True (n == Moles ().Length && m.failed.activeSelf && !m.k3.activeSelf);
		Run (0.2f);
		Assert.True (!m.failed.activeSelf && m.k3.activeSelf);
		Run (1);
		Assert.True (m.k2.activeSelf && !m.k3.activeSelf && !m.ng);
		Run (3);
		Assert.Equal (n + 1, Moles ().Length);
	}

	[Fact]
	public void ChickCountsDownAndIsSentOffOnce ()
	{
		var m = Add<hiyoko_m> ("hiyoko_m");
		m.k3 = Off ("k3"); m.k2 = Off ("k2"); m.k1 = Off ("k1"); m.start_p = Off ("st");
		m.c_se = Se ();
		m.hiyoko = Prefab ("hiyoko");
		m.hiyoko.AddComponent<Animator> ();
		m.hiyoko.AddComponent<hiyoko> ();
		var s = Obj ("set");
		var a = s.AddComponent<Animator> ();
		var u = s.AddComponent<hiyo_setumei> ();
		u.hiyoko_m = m; u.k3 = m.k3; u.se = Se ();
		var men = Add<hiyo_han> ("men");
		var wo = Add<hiyo_han> ("wemen");
		men.hiyoko_m = wo.hiyoko_m = m;
		Run ();
		// Clicking men before the countdown must leave flick_f at 0. Once a chick is in play, the
		// first of two clicks (men) wins, and the chick is replaced within 0.56 s.
		Click (u);
		Click (men);
		Run (0.06f);
		Assert.True (a.GetBool ("end") && m.k3.activeSelf && m.flick_f == 0);
		Run (1.05f);
		Assert.True (m.k2.activeSelf && !m.k3.activeSelf);
		Run (2.1f);
		Assert.True (m.start_p.activeSelf && !m.k1.activeSelf);
		Run (1);
		var c = GameObject.Find ("hiyoko(Clone)");
		var ca = c.GetComponent<Animator> ();
		Assert.True (!m.start_p.activeSelf && m.jyoutai == 1 && m.flick_f == 0);
		Click (men);
		Click (wo);
		Assert.True (m.flick_f == 2 && m.jyoutai == 0 && ca.GetBool ("men") && !ca.GetBool ("wmen"));
		Run (0.06f);
		Assert.False (ca.GetBool ("men"));
		Run (0.5f);
		Assert.True (c == null && GameObject.Find ("hiyoko(Clone)") != null && m.flick_f == 0 && m.jyoutai == 1);
	}

	[Fact]
	public void ScoreTextCase4DriftsRight ()
	{
		// Up to 300 popups are spawned until one starts at x > 0 and y < 0.031, the condition
		// taken as case 4. One second later it must be further right and 1.5 higher.
		for (int i = 0; i < 300; i++) {
			var t = Add<ScoreTextScript> ("s").transform;
			Run ();
			var p = t.position;
			if (p.x > 0 && p.y < 0.031f) {
				Run (1);
				Assert.True (t.position.x > p.x && Math.Abs (t.position.y - p.y - 1.5f) < 0.01f);
				return;
			}
		}
		Assert.Fail ("no case 4");
	}
}
