/*
 * Sets jiji2 and chara_lv to 1 on the score object's score_total and in PlayerPrefs, then calls
 * gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji2Component : AbstractComponent
	{
		public Jiji2Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji2 = 1;
			PlayerPrefs.SetInt("jiji2", 1);
			score_t.chara_lv = 1;
			PlayerPrefs.SetInt("chara_lv", 1);
			gameManager.nextOrder();
		}
	}
}
