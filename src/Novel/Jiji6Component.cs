/*
 * Sets jiji6 to 1 and chara_lv to 5 on the score object's score_total and in PlayerPrefs, then
 * calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji6Component : AbstractComponent
	{
		public Jiji6Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji6 = 1;
			PlayerPrefs.SetInt("jiji6", 1);
			score_t.chara_lv = 5;
			PlayerPrefs.SetInt("chara_lv", 5);
			gameManager.nextOrder();
		}
	}
}
