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
		Assert.Equal ("Long ago, an old man set out to build a castle.", NovelSingleton.GameView.message);
		NovelSingleton.GameView.onClickMessage ();
		Assert.Equal ("road", Application.loadedLevelName);
		Assert.Equal (2, score.saisyo);
		Assert.Equal ("50", StatusManager.variable.get ("nedan"));
		Assert.True (bg == null);
	}
}
