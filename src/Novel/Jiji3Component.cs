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
			score_total component = GameObject.Find("score").GetComponent<score_total>();
			component.jiji3 = 1;
			PlayerPrefs.SetInt("jiji3", 1);
			component.chara_lv = 2;
			PlayerPrefs.SetInt("chara_lv", 2);
			gameManager.nextOrder();
		}
	}
}
