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
			score_total component = GameObject.Find("score").GetComponent<score_total>();
			component.jiji6 = 1;
			PlayerPrefs.SetInt("jiji6", 1);
			component.chara_lv = 5;
			PlayerPrefs.SetInt("chara_lv", 5);
			gameManager.nextOrder();
		}
	}
}
