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
			// Needs an object named "hikari" in the scene. The script resumes right after it is
			// switched on.
			hikari kariy=GameObject.Find("hikari").GetComponent<hikari>();
			kariy.hikari_on();
			gameManager.nextOrder ();
			 
		}
		
	}
}
