/*
 * Sets saisyo to 2 on the score object's score_total and under the same PlayerPrefs key, then
 * calls gameManager.nextOrder.
 */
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
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			score_t.saisyo = 2;
			PlayerPrefs.SetInt("saisyo", 2);
			this.gameManager.nextOrder();
		}
	}
}
