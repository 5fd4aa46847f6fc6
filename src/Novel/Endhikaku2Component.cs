/*
 * Script command that turns the stored ending number into an ending name and writes it into the
 * script variable named by "var" before advancing.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Novel
{
	public class Endhikaku2Component : AbstractComponent
	{
		private score_total score_total =GameObject.Find("score").GetComponent<score_total>();
		
		public Endhikaku2Component ()
		{
			//タグで必ず入力しなければならない項目を追加
			arrayVitalParam = new List<string> { "var" };
			//もしリテラルで渡されてなかった場合に初期値として入る値を定義しておける
			originalParam = new Dictionary<string, string> { { "var", string.Empty } };

		}
		
		public override void start ()
		{			
			string ending_str=param["var"];
			string ending="kami";
			// Only ending 1 gives "maou"; ending 2 and every other value give "kami".
			if(score_total.ending==1 ){
				ending="maou";				
			} else if(score_total.ending==2 ){
				ending="kami";
			}
			Novel.StatusManager.variable.set (ending_str, ending);
			gameManager.nextOrder ();
			 
		}
		
	}
}
