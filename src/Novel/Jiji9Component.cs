/*
 * Sets jiji9 to 1 on the score object's score_total and in PlayerPrefs, leaving chara_lv
 * untouched, then calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Jiji9Component : AbstractComponent
	{
		public Jiji9Component()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.jiji9 = 1;
			PlayerPrefs.SetInt("jiji9", 1);
			gameManager.nextOrder();
		}
	}
}
