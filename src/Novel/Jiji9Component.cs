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
			score_total component = GameObject.Find("score").GetComponent<score_total>();
			component.jiji9 = 1;
			PlayerPrefs.SetInt("jiji9", 1);
			gameManager.nextOrder();
		}
	}
}
