/*
 * Toggles score_total.skip through the arg1 values "ski0" and "ski1" and reports "stop_ok" or
 * "stop_ng" in the script variable named by var, then calls gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class Skip_fComponent : AbstractComponent
	{
		private score_total score_total = GameObject.Find("score").GetComponent<score_total>();
		
		public Skip_fComponent()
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
			string value = "stop_ng";
			// "ski0" arms skip from 0 to 1; "ski1" with skip 1 reports stop_ok and resets it to 0;
			// every other case, including "ski0" when already 1, reports stop_ng and leaves skip
			// unchanged.
			if (arg1 == "ski0" && this.score_total.skip == 0)
			{
				this.score_total.skip = 1;
			}
			else if (arg1 == "ski1" && this.score_total.skip == 0)
			{
				value = "stop_ng";
			}
			else if (arg1 == "ski1" && this.score_total.skip == 1)
			{
				value = "stop_ok";
				this.score_total.skip = 0;
			}
			StatusManager.variable.set(name, value);
			this.gameManager.nextOrder();
		}
	}
}
