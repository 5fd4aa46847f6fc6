/*
 * Sets jiji4 to 1 and chara_lv to 3 on the score object's score_total and in PlayerPrefs, then
 * calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji4Component : AbstractComponent
	{
		public Jiji4Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji4 = 1;
			PlayerPrefs.SetInt("jiji4", 1);
			score_t.chara_lv = 3;
			PlayerPrefs.SetInt("chara_lv", 3);
			gameManager.nextOrder();
		}
	}
}
