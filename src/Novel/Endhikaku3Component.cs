/*
 * Script command that picks an ending name from the stored ending and jiji_money, compares it with
 * two thresholds taken from the sum of eight st*_1 scores, stores the name in the variable named
 * by "var", and advances.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Novel
{
	public class Endhikaku3Component : AbstractComponent
	{
		private score_total score_total =GameObject.Find("score").GetComponent<score_total>();
		
		public Endhikaku3Component ()
		{
			//タグで必ず入力しなければならない項目を追加
			arrayVitalParam = new List<string> { "var" };
			//もしリテラルで渡されてなかった場合に初期値として入る値を定義しておける
			originalParam = new Dictionary<string, string> { { "var", string.Empty } };
		}
		
		public override void start ()
		{
			string ending_str=param["var"];
			string ending=string.Empty;
			int kyuusyo=score_total.st1_1+score_total.st2_1+score_total.st3_1+score_total.st4_1+score_total.st5_1+score_total.st6_1+score_total.st7_1+score_total.st8_1;
			int hensati;
			int siroisigen;			
			// Thresholds are 70% and 90% of the sum, rounded, so a sum of 100 gives 70 and 90.
			hensati=Mathf.RoundToInt((float)(kyuusyo*0.7));
			siroisigen=Mathf.RoundToInt((float)(kyuusyo*0.9));
			
			if(score_total.ending==1 ){
				if(score_total.jiji_money<hensati){
					ending="maou";
				} else if(score_total.jiji_money >=hensati& score_total.jiji_money < siroisigen){
					ending="kami2";
				}else if(score_total.jiji_money >=siroisigen){
					ending="wakai";
				}
				
			}
			// Here jiji_money equal to hensati gives maou2, whereas for ending 1 it gives kami2;
			// any ending other than 1 or 2 leaves the variable empty.
			if(score_total.ending==2 ){
				if(score_total.jiji_money<=hensati){
					ending="maou2";
				} else if(score_total.jiji_money >hensati& score_total.jiji_money < siroisigen){
					ending="kami";
				}else if(score_total.jiji_money >=siroisigen){
					ending="wakai";
				}
			}
			Novel.StatusManager.variable.set (ending_str, ending);
			gameManager.nextOrder ();
		}
		
	}
}
