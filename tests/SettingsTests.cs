using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsTests : Play
{
	[Fact]
	public void SoundButtonTogglesSavesAndSetsVolume()
	{
		// Starting at 1 mutes on the first frame and hides on_f; each click then flips the volume,
		// the field and the saved key together.
		score.sound_sw = 1;
		var h = Add<sound_h_onof>("snd"); h.on_f = Obj("on"); h.off_f = Obj("off");
		Add<sound_onoff>("Main Camera");
		Run();
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(h.on_f.activeSelf);
		Click(h);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(0, score.sound_sw);
		Assert.True(h.on_f.activeSelf);
		Click(h);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("sound_sw"));
		Assert.True(h.off_f.activeSelf && !h.on_f.activeSelf);
	}

	[Fact]
	public void LanguagePopupListsLanguagesAndSwitches()
	{
		// Language is static state shared across tests, so it is cleared first to get the default
		// "English" and cleared again at the end.
		Localization.language = null;
		var p = Add<UIPopupList>("lang");
		p.gameObject.AddComponent<LanguageSelection>();
		Run();
		Assert.Equal(new[] { "English", "Japanese" }, p.items);
		Assert.Equal("English", p.value);
		p.value = "Japanese";
		Assert.Equal("Japanese", Localization.language);
		Localization.language = null;
	}

	[Fact]
	public void ButtonActivateAndFinHaniPressFlag()
	{
		var t = Obj("t");
		var b = Add<UIButtonActivate>("b"); b.target = t; b.state = false;
		Click(b);
		Assert.False(t.activeSelf);
		var f = Add<fin_hani>("f");
		Send(f, "Test_OnPress");
		Assert.True(f.hit_tyuu);
		Send(f, "Test_OnRelease");
		Assert.False(f.hit_tyuu);
	}

	[Fact]
	public void ScoreLoadsEverySavedKeyAndSurvivesLoads()
	{
		// Each key gets a distinct value i + 2, starting above 0 and 1, so a field read from the
		// wrong key, or left at a default, fails the check.
		var k = "chara_lv ending kami_end maou_end wakai_end jiji8_1 jiji8_2 jiji9 jiji_money main_tuto main_tuto_rock main_takara_rock saisyo score_point sound_sw tuto_a tuto_c tuto_f tuto_s".Split(' ').ToList();
		// Adds the per-stage keys: st1..st8_rock and t_timer_on1..8, ending_1..4 and
		// yari_unagashi1..4, item_f2..8, and jiji2..jiji7.
		for (int i = 1; i < 9; i++) {
			k.Add("st" + i + "_rock"); k.Add("t_timer_on" + i);
			if (i < 5) { k.Add("ending_" + i); k.Add("yari_unagashi" + i); }
			if (i > 1) { k.Add("item_f" + i); if (i < 8) k.Add("jiji" + i); }
		}
		for (int i = 0; i < k.Count; i++) PlayerPrefs.SetInt(k[i], i + 2);
		var s = Add<score_total>("s2");
		for (int i = 0; i < k.Count; i++) Assert.Equal(i + 2, typeof(score_total).GetField(k[i]).GetValue(s));
		var o = Obj("o");
		// Loading a level destroys the plain object but keeps both score_total instances and the
		// "score" object.
		Application.LoadLevel("road");
		Assert.True(o == null);
		Assert.True(s && GameObject.Find("score"));
	}
}
