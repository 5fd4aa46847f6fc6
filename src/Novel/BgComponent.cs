namespace Novel
{
	using UnityEngine;
	
	public class BgComponent : AbstractComponent
	{
		public BgComponent()
		{
			this.arrayVitalParam = new System.Collections.Generic.List<string>
			{
				"var"
			};
			this.originalParam = new System.Collections.Generic.Dictionary<string, string>
			{
				{
					"var",
					string.Empty
				}
			};
		}
		
		public override void start()
		{
			string flag = this.param["var"];
			GameObject background = GameObject.Find("bg00");
			GameObject anchor = GameObject.Find("Anchor");
			if (flag == "0")
			{
				background.SetActive(false);
				anchor.SetActive(false);
			}
			else if (flag == "1")
			{
				background.SetActive(true);
				anchor.SetActive(true);
			}
			this.gameManager.nextOrder();
		}
	}
}
