/*
 * Script command that records an ending from its required "var" parameter and changes scene:
 * values 0 to 3 store that ending, clear end_zukan and go to "end_full", while 4 sets saisyo to 1
 * and fades to "tittle" over two seconds.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Novel
{
	public class ClearComponent : AbstractComponent
	{
		private score_total score_total =GameObject.Find("score").GetComponent<score_total>();
		
		public ClearComponent ()
		{
			arrayVitalParam = new List<string> { "var" };
			originalParam = new Dictionary<string, string> { { "var", string.Empty } };
			
		}
		
		public override void start ()
		{
			string var_value=param["var"];
			// Any other value, including the empty default, changes nothing and loads no scene.
			if(var_value =="0"){
				score_total.ending=0;					
				hutuu();
				
			} else if(var_value =="1"){
				score_total.ending=1;
				hutuu();
			}else if(var_value =="2"){
				score_total.ending=2;
				hutuu();
			}			else if(var_value =="3"){
				score_total.ending=3;
				hutuu();
			}			else if(var_value =="4"){
				score_total.saisyo=1;
				FadeManager.Instance.LoadLevel("tittle",2f);
			}
		}
		
		void hutuu(){
			score_total.end_zukan=false;
			FadeManager.Instance.LoadLevel ("end_full", 0.3f);		
		}
	}
}
