/*
 * Sets jiji8_1 to 1 and chara_lv to 7 on the score object's score_total and in PlayerPrefs, then
 * calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji8_1Component : AbstractComponent
	{
		public Jiji8_1Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji8_1 = 1;
			PlayerPrefs.SetInt("jiji8_1", 1);
			score_t.chara_lv = 7;
			PlayerPrefs.SetInt("chara_lv", 7);
			gameManager.nextOrder();
		}
	}
}
