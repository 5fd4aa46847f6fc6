/*
 * Script command with no parameters that sets the stored ending to 3, saves it to PlayerPrefs
 * under "ending", and advances the script.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Novel
{
	public class Endhikaku4Component : AbstractComponent
	{
		private score_total score_total =GameObject.Find("score").GetComponent<score_total>();
		
		public Endhikaku4Component ()
		{
			arrayVitalParam= new List<string> ();
			originalParam= new Dictionary<string, string> ();
			
		}
		
		public override void start ()
		{
			//整合性が崩れているので、修正を入れる。3がどんな場合においても来るように
			score_total.ending=3;
			PlayerPrefs.SetInt("ending",score_total.ending);
			gameManager.nextOrder ();
		}
		
	}
}
