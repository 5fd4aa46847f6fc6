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
			score_total component = GameObject.Find("score").GetComponent<score_total>();
			component.jiji4 = 1;
			PlayerPrefs.SetInt("jiji4", 1);
			component.chara_lv = 3;
			PlayerPrefs.SetInt("chara_lv", 3);
			gameManager.nextOrder();
		}
	}
}
