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
			score_total component = GameObject.Find("score").GetComponent<score_total>();
			component.jiji7 = 1;
			PlayerPrefs.SetInt("jiji7", 1);
			component.chara_lv = 6;
			PlayerPrefs.SetInt("chara_lv", 6);
			gameManager.nextOrder();
		}
	}
}
