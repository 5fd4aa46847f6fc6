/*
 * Advances the rock values according to eve, saves score_point and jiji_money to PlayerPrefs,
 * clears load_s and item_lock, and loads the "road" scene instead of calling
 * gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class NextComponent : AbstractComponent
	{
		public NextComponent()
		{
		}
		
		public override void start()
		{
			score_total score_t = GameObject.Find("score").GetComponent<score_total>();
			// For eve N from 1 to 7, stN_rock becomes 3 and st(N+1)_rock becomes 1, both in memory
			// and in PlayerPrefs; e.g. eve 4 sets st4_rock to 3 and st5_rock to 1. Any other eve
			// changes no rock value.
			if (score_t.eve == 1)
			{
				score_t.st1_rock = 3;
				score_t.st2_rock = 1;
				PlayerPrefs.SetInt("st1_rock", 3);
				PlayerPrefs.SetInt("st2_rock", 1);
			}
			else if (score_t.eve == 2)
			{
				score_t.st2_rock = 3;
				score_t.st3_rock = 1;
				PlayerPrefs.SetInt("st2_rock", 3);
				PlayerPrefs.SetInt("st3_rock", 1);
			}
			else if (score_t.eve == 3)
			{
				score_t.st3_rock = 3;
				score_t.st4_rock = 1;
				PlayerPrefs.SetInt("st3_rock", 3);
				PlayerPrefs.SetInt("st4_rock", 1);
			}
			else if (score_t.eve == 4)
			{
				score_t.st4_rock = 3;
				score_t.st5_rock = 1;
				PlayerPrefs.SetInt("st4_rock", 3);
				PlayerPrefs.SetInt("st5_rock", 1);
			}
			else if (score_t.eve == 5)
			{
				score_t.st5_rock = 3;
				score_t.st6_rock = 1;
				PlayerPrefs.SetInt("st5_rock", 3);
				PlayerPrefs.SetInt("st6_rock", 1);
			}
			else if (score_t.eve == 6)
			{
				score_t.st6_rock = 3;
				score_t.st7_rock = 1;
				PlayerPrefs.SetInt("st6_rock", 3);
				PlayerPrefs.SetInt("st7_rock", 1);
			}
			else if (score_t.eve == 7)
			{
				score_t.st7_rock = 3;
				score_t.st8_rock = 1;
				PlayerPrefs.SetInt("st7_rock", 3);
				PlayerPrefs.SetInt("st8_rock", 1);
			}
			PlayerPrefs.SetInt("score_point", score_t.score_point);
			PlayerPrefs.SetInt("jiji_money", score_t.jiji_money);
			// load_s and item_lock are reset in memory only, with no PlayerPrefs write.
			score_t.load_s = 0;
			score_t.item_lock = 0;
			Application.LoadLevel("road");
		}
	}
}
