/*
 * Drives the Novel scenario engine with script text: each test loads a scenario through Go,
 * advances it with onClickMessage, and checks the shown message, script variables, score_total
 * fields, PlayerPrefs and the loaded level. Tags are tested one at a time or in small runs, with
 * the text after a tag showing that the script went on. Timed effects are checked by stepping
 * frames with Run.
 */
using System;
using System.IO;
using Novel;
using UnityEngine;
using Xunit;

public class StoryTests : Play
{
	[Fact]
	public void SinarioPlaysTheFirstSceneToTheNextLevel ()
	{
		GameObject bg = Obj ("bg00");
		Obj ("Anchor");
		Add<sinario> ("sinario");
		Run ();
		// One click on the first scene loads road, sets saisyo to 2 and nedan to "50", and
		// destroys bg00.
		Assert.Equal ("The story begins.", NovelSingleton.GameView.message);
		NovelSingleton.GameView.onClickMessage ();
		Assert.Equal ("road", Application.loadedLevelName);
		Assert.Equal (2, score.saisyo);
		Assert.Equal ("50", StatusManager.variable.get ("nedan"));
		Assert.True (bg == null);
	}

	static GameView Gv => NovelSingleton.GameView;
	/// <summary>
	/// Clears the click flags and the message left by earlier scenarios, so the first line shown
	/// after nextOrder belongs to s alone.
	/// </summary>
	static void Go (string s)
	{
		StatusManager.enableEventClick = true;
		StatusManager.inUiClick = StatusManager.nextClickShowMessage = false;
		Gv.message = "";
		NovelSingleton.GameManager.loadScenario (s, "");
		NovelSingleton.GameManager.nextOrder ();
	}
	static string V (string n) => StatusManager.variable.get (n);

	[Fact]
	public void MessageWaitsHidesAndCanvasLogCloses ()
	{
		var cb = Add<CloseButton> ("close");
		var log = Add<CanvasLog> ("CanvasLog");
		var cv = log.gameObject.AddComponent<Canvas> ();
		Run ();
		Go ("one\ntwo\nthree");
		Assert.Equal ("one", Gv.message);
		Assert.True (Gv.isShowMessage);
		// A close press hides the message; the next click only shows it again, without moving on
		// to "two".
		Send (cb, "OnMouseDown");
		Assert.False (Gv.isShowMessage);
		Gv.onClickMessage ();
		Assert.True (Gv.isShowMessage);
		Assert.Equal ("one", Gv.message);
		// While inUiClick is set, a close press just clears that flag and leaves the message
		// shown.
		StatusManager.inUiClick = true;
		Send (cb, "OnMouseDown");
		Assert.True (Gv.isShowMessage);
		Assert.False (StatusManager.inUiClick);
		Gv.onClickMessage ();
		Assert.Equal ("two", Gv.message);
		// With event clicks off, clicks do not advance; closing the log disables its canvas, turns
		// clicks back on and advances to "three".
		StatusManager.enableEventClick = false;
		Gv.onClickMessage ();
		Assert.Equal ("two", Gv.message);
		Send (log, "closeLog");
		Assert.False (cv.enabled);
		Assert.True (StatusManager.enableEventClick);
		Assert.Equal ("three", Gv.message);
	}

	[Fact]
	public void BgHidesAndShowsThenGoesOn ()
	{
		var bg = Obj ("bg00");
		var an = Obj ("Anchor");
		// var 1 shows both bg00 and Anchor, var 0 hides both.
		Go ("[bg var=\"1\"]\na\n[bg var=\"0\"]\nb\n[bg var=\"1\"]\nc");
		Assert.True (bg.activeSelf && an.activeSelf);
		Assert.Equal ("a", Gv.message);
		Gv.onClickMessage ();
		Assert.False (bg.activeSelf || an.activeSelf);
		Assert.Equal ("b", Gv.message);
		Gv.onClickMessage ();
		Assert.True (bg.activeSelf && an.activeSelf);
		Assert.Equal ("c", Gv.message);
	}

	[Fact]
	public void HikariFlashesACopyThatRemovesItself ()
	{
		var p = Prefab ("hikari_o");
		p.AddComponent<hikari_o> ();
		Add<hikari> ("hikari").hikari_o = p;
		Run ();
		Go ("[hikari]\nx");
		Assert.Equal ("x", Gv.message);
		// The copy is still there after 3.5 seconds and gone by 3.9.
		Run (3.5f);
		Assert.NotNull (GameObject.Find ("hikari_o(Clone)"));
		Run (0.4f);
		Assert.Null (GameObject.Find ("hikari_o(Clone)"));
	}

	[Fact]
	public void HuriwakePutsEachStageValue ()
	{
		// For stage n, arg n_1 gives 50 * n and n_2 gives 100 * n, so h31 is "150" and h32 is
		// "300".
		string s = "";
		for (int n = 1; n <= 8; n++)
			for (int k = 1; k <= 2; k++) s += $"[huriwake var=h{n}{k} arg1={n}_{k}]\n";
		Go (s + "end");
		Assert.Equal ("end", Gv.message);
		for (int n = 1; n <= 8; n++) {
			Assert.Equal ((50 * n).ToString (), V ($"h{n}1"));
			Assert.Equal ((100 * n).ToString (), V ($"h{n}2"));
		}
	}

	[Fact]
	public void SentakuPaysOnlyWhatScorePointCovers ()
	{
		// At eve 2, arg1=2 costs more than 199 points and fails with nothing changed; arg1=1 costs
		// 100, so 199 falls to 99 and jiji_money rises from 5 to 105. The last pay with exactly
		// 100 points still succeeds and leaves 0.
		score.eve = 2;
		score.score_point = 199;
		score.jiji_money = 5;
		PlayerPrefs.SetInt ("jiji_money", 5);
		Go ("[sentaku var=s arg1=2]\nx\n[sentaku var=s arg1=1]\ny\n[sentaku var=s arg1=1]\nz");
		Assert.Equal ("tarinai", V ("s"));
		Assert.Equal (199, score.score_point);
		Assert.Equal (5, score.jiji_money);
		Gv.onClickMessage ();
		Assert.Equal ("tarita", V ("s"));
		Assert.Equal (99, score.score_point);
		Assert.Equal (105, score.jiji_money);
		score.score_point = 100;
		Gv.onClickMessage ();
		Assert.Equal ("tarita", V ("s"));
		Assert.Equal (0, score.score_point);
		Assert.Equal ("z", Gv.message);
	}

	[Fact]
	public void SkipFlagGoesThroughScoreTotal ()
	{
		// After the ski1 and ski0 tags score.skip is 1; the later ski1 yields stop_ok and sets it
		// back to 0.
		Go ("[skip_f var=a arg1=ski1]\n[skip_f var=b arg1=ski0]\nw\n[skip_f var=c arg1=ski1]\nx");
		Assert.Equal ("stop_ng", V ("a"));
		Assert.Equal (1, score.skip);
		Gv.onClickMessage ();
		Assert.Equal ("stop_ok", V ("c"));
		Assert.Equal (0, score.skip);
		Assert.Equal ("x", Gv.message);
	}

	/// <summary>
	/// Sets st1_1 to a and st8_1 to v8, and zeroes stages 2 to 7.
	/// </summary>
	static void St (score_total s, int a, int v8)
	{
		s.st1_1 = a; s.st2_1 = s.st3_1 = s.st4_1 = s.st5_1 = s.st6_1 = s.st7_1 = 0;
		s.st8_1 = v8;
	}

	[Fact]
	public void EndhikakuThresholds ()
	{
		// total 40 (st8 left out): 12 and 28
		St (score, 40, 1000);
		// jiji_money below 12 gives teiou (ending 0), 12 to 27 gives maou (1), and 28 gives kami
		// (2); each run also saves the ending.
		foreach (var (m, e, n) in new[] { (11, "teiou", 0), (12, "maou", 1), (27, "maou", 1), (28, "kami", 2) }) {
			score.jiji_money = m;
			Go ("[endhikaku var=e]\nx");
			Assert.Equal (e, V ("e"));
			Assert.Equal (n, score.ending);
			Assert.Equal (n, PlayerPrefs.GetInt ("ending"));
			Assert.Equal ("x", Gv.message);
		}
		// endhikaku2 maps ending 1 to maou, and both 2 and 0 to kami.
		foreach (var (n, e) in new[] { (1, "maou"), (2, "kami"), (0, "kami") }) {
			score.ending = n;
			Go ("[endhikaku2 var=e]\nx");
			Assert.Equal (e, V ("e"));
		}
		// total 50: 35 and 45
		St (score, 50, 0);
		// For ending 1, 34 gives maou, 35 to 44 kami2, and 45 wakai; for ending 2, 35 gives maou2,
		// 36 to 44 kami, and 45 wakai; ending 0 gives "".
		foreach (var (n, m, e) in new[] { (1, 34, "maou"), (1, 35, "kami2"), (1, 44, "kami2"), (1, 45, "wakai"),
			(2, 35, "maou2"), (2, 36, "kami"), (2, 44, "kami"), (2, 45, "wakai"), (0, 45, "") }) {
			score.ending = n;
			score.jiji_money = m;
			Go ("[endhikaku3 var=e]\nx");
			Assert.Equal (e, V ("e"));
		}
		Go ("[endhikaku4]\nx");
		Assert.Equal (3, score.ending);
		Assert.Equal (3, PlayerPrefs.GetInt ("ending"));
		Assert.Equal ("x", Gv.message);
	}

	[Fact]
	public void JijiTagsUnlockCharacters ()
	{
		// Each tag sets its own field and saved key to 1, and the first eight also raise chara_lv
		// to their position plus one, so jiji2 gives 1 and jiji8_2 gives 8.
		string[] j = { "jiji2", "jiji3", "jiji4", "jiji5", "jiji6", "jiji7", "jiji8_1", "jiji8_2", "jiji9" };
		string s = "";
		foreach (var t in j) s += $"[{t}]\n{t}\n";
		Go (s);
		for (int i = 0; i < j.Length; i++) {
			Assert.Equal (j[i], Gv.message);
			Assert.Equal (1, (int)typeof (score_total).GetField (j[i]).GetValue (score));
			Assert.Equal (1, PlayerPrefs.GetInt (j[i]));
			if (i < 8) {
				Assert.Equal (i + 1, score.chara_lv);
				Assert.Equal (i + 1, PlayerPrefs.GetInt ("chara_lv"));
			}
			Gv.onClickMessage ();
		}
	}

	[Fact]
	public void CompFirstMarksSaisyo ()
	{
		Go ("[comp_first]\nx");
		Assert.Equal (2, score.saisyo);
		Assert.Equal (2, PlayerPrefs.GetInt ("saisyo"));
		Assert.Equal ("x", Gv.message);
	}

	[Fact]
	public void NextClearsTheEventStageAndLoadsRoad ()
	{
		var t = typeof (score_total);
		// Stops at 7 because each pass also checks st{n + 1}_rock. Stage n ends at 3 and the next
		// at 1, points and money are saved, bg00 is destroyed, and road loads before "x" can show.
		for (int n = 1; n <= 7; n++) {
			score.eve = n;
			score.score_point = n;
			score.jiji_money = 2 * n;
			var bg = Obj ("bg00");
			Go ("[next]\nx");
			Assert.True (bg == null);
			Assert.Equal ("road", Application.loadedLevelName);
			Assert.Equal (3, (int)t.GetField ($"st{n}_rock").GetValue (score));
			Assert.Equal (1, (int)t.GetField ($"st{n + 1}_rock").GetValue (score));
			Assert.Equal (3, PlayerPrefs.GetInt ($"st{n}_rock"));
			Assert.Equal (1, PlayerPrefs.GetInt ($"st{n + 1}_rock"));
			Assert.Equal (n, PlayerPrefs.GetInt ("score_point"));
			Assert.Equal (2 * n, PlayerPrefs.GetInt ("jiji_money"));
			Assert.NotEqual ("x", Gv.message);
		}
	}

	[Fact]
	public void ClearPicksTheEndingAndCanseGoesToBattle ()
	{
		// canse reaches the battle level within 0.4 seconds. clear sets the ending and clears
		// end_zukan, and end_full loads between 0.2 and 0.4 seconds later.
		for (int v = 0; v < 4; v++) {
			Go ("[canse]");
			Run (0.4f);
			Assert.Equal ("ochi_ikusa_main", Application.loadedLevelName);
			score.end_zukan = true;
			Go ($"[clear var={v}]");
			Assert.Equal (v, score.ending);
			Assert.False (score.end_zukan);
			Run (0.2f);
			Assert.Equal ("ochi_ikusa_main", Application.loadedLevelName);
			Run (0.2f);
			Assert.Equal ("end_full", Application.loadedLevelName);
		}
		// var=4 sets saisyo to 1, keeps end_full through 1.9 seconds, and reaches tittle by 2.1.
		Go ("[clear var=4]");
		Assert.Equal (1, score.saisyo);
		Run (1.9f);
		Assert.Equal ("end_full", Application.loadedLevelName);
		Run (0.2f);
		Assert.Equal ("tittle", Application.loadedLevelName);
	}

	/// <summary>
	/// Captures console output from a, and restores Console.Out in finally even if a throws.
	/// </summary>
	static string Log (Action a)
	{
		var o = Console.Out;
		var w = new StringWriter ();
		Console.SetOut (w);
		try { a (); } finally { Console.SetOut (o); }
		return w.ToString ();
	}

	[Fact]
	public void ErrorsStopTheScript ()
	{
		// An unknown tag or a missing parameter logs "[Novel error]", and a later click shows
		// nothing.
		foreach (var s in new[] { "[nosuch]\nx", "[bg]\nx", "[huriwake var=a]\nx", "[sentaku arg1=1]\nx" }) {
			Assert.Contains ("[Novel error]", Log (() => Go (s)));
			Gv.onClickMessage ();
			Assert.Equal ("", Gv.message);
		}
		Go ("a\nx");
		// An unknown joker path logs an error, but the running script stays on "a" after a click.
		Assert.Contains ("[Novel error]", Log (() => NovelSingleton.StatusManager.callJoker ("wide/none", "")));
		Gv.onClickMessage ();
		Assert.Equal ("a", Gv.message);
	}
}
