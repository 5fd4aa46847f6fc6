/*
 * Copies one of sixteen score_total fields, chosen by arg1, into the script variable named by var,
 * then calls gameManager.nextOrder. Both parameters are listed in arrayVitalParam, with empty
 * defaults in originalParam.
 */
namespace Novel
{
	public class HuriwakeComponent : AbstractComponent
	{
		/// <summary>
		/// Looked up once, when the component is constructed, so a score object must exist by then;
		/// start reads this cached reference.
		/// </summary>
		private score_total score_total = UnityEngine.GameObject.Find("score").GetComponent<score_total>();
		public HuriwakeComponent()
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
			string value = string.Empty;
			// An arg1 of the form "N_M" reads field stN_M, e.g. "3_2" reads st3_2; an arg1
			// matching none of the sixteen cases leaves value as initialised.
			if (arg1 == "1_1")
			{
				value = this.score_total.st1_1.ToString();
			}
			else if (arg1 == "1_2")
			{
				value = this.score_total.st1_2.ToString();
			}
			else if (arg1 == "2_1")
			{
				value = this.score_total.st2_1.ToString();
			}
			else if (arg1 == "2_2")
			{
				value = this.score_total.st2_2.ToString();
			}
			else if (arg1 == "3_1")
			{
				value = this.score_total.st3_1.ToString();
			}
			else if (arg1 == "3_2")
			{
				value = this.score_total.st3_2.ToString();
			}
			else if (arg1 == "4_1")
			{
				value = this.score_total.st4_1.ToString();
			}
			else if (arg1 == "4_2")
			{
				value = this.score_total.st4_2.ToString();
			}
			else if (arg1 == "5_1")
			{
				value = this.score_total.st5_1.ToString();
			}
			else if (arg1 == "5_2")
			{
				value = this.score_total.st5_2.ToString();
			}
			else if (arg1 == "6_1")
			{
				value = this.score_total.st6_1.ToString();
			}
			else if (arg1 == "6_2")
			{
				value = this.score_total.st6_2.ToString();
			}
			else if (arg1 == "7_1")
			{
				value = this.score_total.st7_1.ToString();
			}
			else if (arg1 == "7_2")
			{
				value = this.score_total.st7_2.ToString();
			}
			else if (arg1 == "8_1")
			{
				value = this.score_total.st8_1.ToString();
			}
			else if (arg1 == "8_2")
			{
				value = this.score_total.st8_2.ToString();
			}
			// The field is stored as its integer text, e.g. 150 becomes "150".
			StatusManager.variable.set(name, value);
			this.gameManager.nextOrder();
		}
	}
}
