namespace Novel
{
	using UnityEngine;
	
	public class Comp_firstComponent : AbstractComponent
	{
		public Comp_firstComponent()
		{
		}
		
		public override void start()
		{
			score_total component = GameObject.Find("score").GetComponent<score_total>();
			component.saisyo = 2;
			PlayerPrefs.SetInt("saisyo", 2);
			this.gameManager.nextOrder();
		}
	}
}
