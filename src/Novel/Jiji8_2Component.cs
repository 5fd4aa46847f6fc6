/*
 * Sets jiji8_2 to 1 and chara_lv to 8 on the score object's score_total and in PlayerPrefs, then
 * calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji8_2Component : AbstractComponent
	{
		public Jiji8_2Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji8_2 = 1;
			PlayerPrefs.SetInt("jiji8_2", 1);
			score_t.chara_lv = 8;
			PlayerPrefs.SetInt("chara_lv", 8);
			gameManager.nextOrder();
		}
	}
}
