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
			score_total component = GameObject.Find("score").GetComponent<score_total>();
			if (component.eve == 1)
			{
				component.st1_rock = 3;
				component.st2_rock = 1;
				PlayerPrefs.SetInt("st1_rock", 3);
				PlayerPrefs.SetInt("st2_rock", 1);
			}
			else if (component.eve == 2)
			{
				component.st2_rock = 3;
				component.st3_rock = 1;
				PlayerPrefs.SetInt("st2_rock", 3);
				PlayerPrefs.SetInt("st3_rock", 1);
			}
			else if (component.eve == 3)
			{
				component.st3_rock = 3;
				component.st4_rock = 1;
				PlayerPrefs.SetInt("st3_rock", 3);
				PlayerPrefs.SetInt("st4_rock", 1);
			}
			else if (component.eve == 4)
			{
				component.st4_rock = 3;
				component.st5_rock = 1;
				PlayerPrefs.SetInt("st4_rock", 3);
				PlayerPrefs.SetInt("st5_rock", 1);
			}
			else if (component.eve == 5)
			{
				component.st5_rock = 3;
				component.st6_rock = 1;
				PlayerPrefs.SetInt("st5_rock", 3);
				PlayerPrefs.SetInt("st6_rock", 1);
			}
			else if (component.eve == 6)
			{
				component.st6_rock = 3;
				component.st7_rock = 1;
				PlayerPrefs.SetInt("st6_rock", 3);
				PlayerPrefs.SetInt("st7_rock", 1);
			}
			else if (component.eve == 7)
			{
				component.st7_rock = 3;
				component.st8_rock = 1;
				PlayerPrefs.SetInt("st7_rock", 3);
				PlayerPrefs.SetInt("st8_rock", 1);
			}
			PlayerPrefs.SetInt("score_point", component.score_point);
			PlayerPrefs.SetInt("jiji_money", component.jiji_money);
			component.load_s = 0;
			component.item_lock = 0;
			Application.LoadLevel("road");
		}
	}
}
