/*
 * Sets jiji7 to 1 and chara_lv to 6 on the score object's score_total and in PlayerPrefs, then
 * calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji7Component : AbstractComponent
	{
		public Jiji7Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji7 = 1;
			PlayerPrefs.SetInt("jiji7", 1);
			score_t.chara_lv = 6;
			PlayerPrefs.SetInt("chara_lv", 6);
			gameManager.nextOrder();
		}
	}
}
