/*
 * Script command that ranks jiji_money against thresholds taken from the sum of seven st*_1
 * scores. It chooses teiou, maou or kami, saves ending 0, 1 or 2 to score_total and PlayerPrefs,
 * and writes the name into the variable named by "var".
 */
using UnityEngine;
using System.Collections.Generic;

namespace Novel
{
	public class EndhikakuComponent : AbstractComponent
	{
		private score_total score_total =GameObject.Find("score").GetComponent<score_total>();
		
		public EndhikakuComponent ()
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
			int kyuusyo=score_total.st1_1+score_total.st2_1+score_total.st3_1+score_total.st4_1+score_total.st5_1+score_total.st6_1+score_total.st7_1;
			int hensati;
			int siroisigen;			
			// Thresholds are 30% and 70% of the sum, rounded: a sum of 50 gives hensati 15 and
			// siroisigen 35, so jiji_money 20 lands in the middle band and gives maou.
			hensati=Mathf.RoundToInt((float)(kyuusyo*0.3));
			siroisigen=Mathf.RoundToInt((float)(kyuusyo*0.7));
			if(score_total.jiji_money<hensati){
				ending="teiou";
				score_total.ending=0;
				PlayerPrefs.SetInt("ending",score_total.ending);
			} else if(score_total.jiji_money >=hensati& score_total.jiji_money < siroisigen){
				ending="maou";
				score_total.ending=1;
				PlayerPrefs.SetInt("ending",score_total.ending);
			
			}else if(score_total.jiji_money >=siroisigen){
				ending="kami";
				score_total.ending=2;
				PlayerPrefs.SetInt("ending",score_total.ending);
			
			}
			Novel.StatusManager.variable.set (ending_str, ending);
			gameManager.nextOrder ();
		}
		
	}
}
