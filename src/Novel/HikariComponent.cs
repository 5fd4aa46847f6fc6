/*
 * Script command that calls hikari_on on the object named "hikari", then advances the script.
 */
using UnityEngine;

namespace Novel
{
	public class HikariComponent : AbstractComponent
	{
		
		
		public HikariComponent ()
		{
			
		}
		
		public override void start ()
		{
			GameObject.Find("hikari").GetComponent<hikari>().hikari_on();
			gameManager.nextOrder ();
			 
		}
		
	}
}
