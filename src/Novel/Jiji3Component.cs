/*
 * Sets jiji3 to 1 and chara_lv to 2 on the score object's score_total and in PlayerPrefs, then
 * calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji3Component : AbstractComponent
	{
		public Jiji3Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji3 = 1;
			PlayerPrefs.SetInt("jiji3", 1);
			score_t.chara_lv = 2;
			PlayerPrefs.SetInt("chara_lv", 2);
			gameManager.nextOrder();
		}
	}
}
