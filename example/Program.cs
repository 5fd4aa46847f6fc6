// The start: does the engine's part for the first story scene on the stand-in engine and no more.
// It makes the objects the scene's scripts look up, steps frames, clicks the message window when a
// line waits for it, and stops when the story loads the next level.
using System;
using Novel;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		score_total score = new GameObject ("score").AddComponent<score_total> ();
		new GameObject ("bg00");
		new GameObject ("Anchor");
		new GameObject ("sinario").AddComponent<sinario> ();
		for (int frame = 0; Application.loadedLevelName == "" && frame < 1000; frame++) {
			EngineHost.Step ();
			if (NovelSingleton.GameView.isShowMessage) {
				Console.WriteLine ("message:     " + NovelSingleton.GameView.message);
				NovelSingleton.GameView.onClickMessage ();
			}
		}
		Console.WriteLine ("level:       " + Application.loadedLevelName);
		Console.WriteLine ("saisyo:      " + score.saisyo);
		Console.WriteLine ("score_point: " + score.score_point);
		Console.WriteLine ("jiji_money:  " + score.jiji_money);
		Console.WriteLine ("nedan:       " + StatusManager.variable.get ("nedan"));
	}
}
