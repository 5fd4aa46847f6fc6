/*
 * Checks whether score_total.score_point covers an amount chosen by eve and arg1, deducts it if
 * so, and writes "tarita" or "tarinai" to the script variable named by var before calling
 * gameManager.nextOrder. start picks field stN_M, where N is eve and M is arg1, and keisan does
 * the subtraction and moves the amount into jiji_money. These changes stay in memory;
 * NextComponent writes score_point and jiji_money to PlayerPrefs.
 */
namespace Novel
{
	using UnityEngine;
	
	public class SentakuComponent : AbstractComponent
	{
		/// <summary>
		/// Found once at construction, so a score object must exist before this component is
		/// created.
		/// </summary>
		private score_total score_total = GameObject.Find("score").GetComponent<score_total>();
		
		public SentakuComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>
			{
				"var",
				"arg1"
			};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>
			{
				{
					"var",
					string.Empty
				},
				{
					"arg1",
					string.Empty
				}
			};
		}
		
		public override void start()
		{
			string name = this.param["var"];
			string arg1 = this.param["arg1"];
			string value = "tarita";
			int result = 0;
			// For example eve 3 with arg1 "2" tests st3_2; an eve outside 1 to 8 or any other arg1
			// leaves result 0, so "tarinai" is reported without touching any score.
			if (this.score_total.eve == 1 && arg1 == "1")
			{
				result = this.keisan(this.score_total.st1_1);
			}
			else if (this.score_total.eve == 1 && arg1 == "2")
			{
				result = this.keisan(this.score_total.st1_2);
			}
			else if (this.score_total.eve == 2 && arg1 == "1")
			{
				result = this.keisan(this.score_total.st2_1);
			}
			else if (this.score_total.eve == 2 && arg1 == "2")
			{
				result = this.keisan(this.score_total.st2_2);
			}
			else if (this.score_total.eve == 3 && arg1 == "1")
			{
				result = this.keisan(this.score_total.st3_1);
			}
			else if (this.score_total.eve == 3 && arg1 == "2")
			{
				result = this.keisan(this.score_total.st3_2);
			}
			else if (this.score_total.eve == 4 && arg1 == "1")
			{
				result = this.keisan(this.score_total.st4_1);
			}
			else if (this.score_total.eve == 4 && arg1 == "2")
			{
				result = this.keisan(this.score_total.st4_2);
			}
			else if (this.score_total.eve == 5 && arg1 == "1")
			{
				result = this.keisan(this.score_total.st5_1);
			}
			else if (this.score_total.eve == 5 && arg1 == "2")
			{
				result = this.keisan(this.score_total.st5_2);
			}
			else if (this.score_total.eve == 6 && arg1 == "1")
			{
				result = this.keisan(this.score_total.st6_1);
			}
			else if (this.score_total.eve == 6 && arg1 == "2")
			{
				result = this.keisan(this.score_total.st6_2);
			}
			else if (this.score_total.eve == 7 && arg1 == "1")
			{
				result = this.keisan(this.score_total.st7_1);
			}
			else if (this.score_total.eve == 7 && arg1 == "2")
			{
				result = this.keisan(this.score_total.st7_2);
			}
			else if (this.score_total.eve == 8 && arg1 == "1")
			{
				result = this.keisan(this.score_total.st8_1);
			}
			else if (this.score_total.eve == 8 && arg1 == "2")
			{
				result = this.keisan(this.score_total.st8_2);
			}
			if (result == 0)
			{
				value = "tarinai";
			}
			else
			{
				value = "tarita";
			}
			StatusManager.variable.set(name, value);
			this.gameManager.nextOrder();
		}
		
		/// <summary>
		/// Returns 1 and applies the deduction when score_point minus suuji is zero or more;
		/// otherwise returns 0 and changes nothing. With score_point 100: suuji 30 leaves 70, suuji
		/// 100 leaves 0 and still succeeds, suuji 120 gives -20 and fails.
		/// </summary>
		private int keisan(int suuji)
		{
			int rest = this.score_total.score_point;
			rest -= suuji;
			if (rest < 0)
			{
				return 0;
			}
			this.score_total.score_point = rest;
			// jiji_money is computed from the PlayerPrefs value plus suuji, not from the current
			// field; e.g. a saved 50 and suuji 30 give 80.
			this.score_total.jiji_money = PlayerPrefs.GetInt("jiji_money") + suuji;
			return 1;
		}
	}
}
