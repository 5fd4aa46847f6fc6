/*
 * Shows or hides the bg00 and Anchor objects together according to the var parameter, then calls
 * gameManager.nextOrder.
 */
namespace Novel
{
	using UnityEngine;
	
	public class BgComponent : AbstractComponent
	{
		// Kept once found: GameObject.Find sees active objects only, so a hidden one is found no more.
		private static GameObject background;
		private static GameObject anchor;
		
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
			// Unity treats destroyed objects as null, so after a scene change both are looked up
			// again.
			if (background == null || anchor == null)
			{
				background = GameObject.Find("bg00");
				anchor = GameObject.Find("Anchor");
			}
			// Only "0" and "1" act; any other var leaves both objects as they are.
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
