/*
 * Sets jiji5 to 1 and chara_lv to 4 on the score object's score_total and in PlayerPrefs, then
 * calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji5Component : AbstractComponent
	{
		public Jiji5Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji5 = 1;
			PlayerPrefs.SetInt("jiji5", 1);
			score_t.chara_lv = 4;
			PlayerPrefs.SetInt("chara_lv", 4);
			gameManager.nextOrder();
		}
	}
}
