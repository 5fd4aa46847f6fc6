/*
 * Script command that fades over 0.3 seconds into the scene "ochi_ikusa_main".
 */
using UnityEngine;

namespace Novel
{
	public class CanseComponent : AbstractComponent
	{	
		public CanseComponent ()
		{

		}
		
		public override void start ()
		{
			FadeManager.Instance.LoadLevel ("ochi_ikusa_main", 0.3f);
		}
		
	}
}
