/*
 * Runs a countdown for one of eight stages, picked by object name "time1" to "time8", and keeps it
 * across restarts through PlayerPrefs. At Start it loads the stage's rock value and, only when
 * that value is 4, starts or resumes the timer. A timer flag of 0 saves the start time in ticks; a
 * flag of 1 rebuilds the end time from the saved start. Update shows the remaining minutes and
 * seconds. When time runs out, Update resets that stage's rock value to 1 and its timer flag to 0,
 * then calls full_m.keisan(1) and sozai_hyouji.start_hyouji once.
 */
using UnityEngine;

public class tes_timer : MonoBehaviour {
	/// <summary>
	/// Zero span: the remaining time shown never drops below it.
	/// </summary>
	System.TimeSpan ts4 = new System.TimeSpan(0, 0, 0, 0);
	System.DateTime startDateTime1;
	System.DateTime startDateTime2;
	System.DateTime startDateTime3;
	System.DateTime startDateTime4;
	System.DateTime startDateTime5;
	System.DateTime startDateTime6;
	System.DateTime startDateTime7;
	System.DateTime startDateTime8;
	public full_m full_m;
	System.DateTime endDateTime;
	System.DateTime oldDateTime;
	public sozai_hyouji sozai_hyouji;
	
	UILabel label;
	System.TimeSpan ts3;
	System.TimeSpan ts2;
	System.TimeSpan ts1 ;
	System.TimeSpan ts;
	/// <summary>
	/// Countdown length in seconds, turned into ts1 at Start; 600 gives 10:00.
	/// </summary>
	int tim=600;//10分
	score_total score_t;
	int sc_point;
	string datetimeString;
	bool ripare_f;
	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total> ();
		ts1 = new System.TimeSpan(0, 0, 0, tim);
	if (transform.name == "time1") {
			score_t.st1_rock=PlayerPrefs.GetInt("st1_rock");
		} else if (transform.name == "time2") {
			score_t.st2_rock=PlayerPrefs.GetInt("st2_rock");
		} else if (transform.name == "time3") {
			score_t.st3_rock=PlayerPrefs.GetInt("st3_rock");
		} else if (transform.name == "time4") {
			score_t.st4_rock=PlayerPrefs.GetInt("st4_rock");
		} else if (transform.name == "time5") {
			score_t.st5_rock=PlayerPrefs.GetInt("st5_rock");
		} else if (transform.name == "time6") {
			score_t.st6_rock=PlayerPrefs.GetInt("st6_rock");
		} else if (transform.name == "time7") {
			score_t.st7_rock=PlayerPrefs.GetInt("st7_rock");
		} else if (transform.name == "time8") {
			score_t.st8_rock=PlayerPrefs.GetInt("st8_rock");
	}





		label = transform.GetComponent<UILabel>();

		// If the stage's rock value is not 4, endDateTime keeps its default value, so Update sees
		// the time as already up. It then shows 0:00 and makes the one-time refresh calls without
		// resetting the stage.
		if (score_t.st1_rock == 4 && transform.name == "time1") {
				score_t.t_timer_on1 = PlayerPrefs.GetInt ("t_timer_on1");
				time_naiyou("t_timer_on1",score_t.t_timer_on1,startDateTime1,"startDateTime1");

		} else if (score_t.st2_rock == 4 && transform.name == "time2") {
				score_t.t_timer_on2 = PlayerPrefs.GetInt ("t_timer_on2");
				time_naiyou("t_timer_on2",score_t.t_timer_on2,startDateTime2,"startDateTime2");
		} else if (score_t.st3_rock == 4 && transform.name == "time3") {
				score_t.t_timer_on3 = PlayerPrefs.GetInt ("t_timer_on3");
				time_naiyou("t_timer_on3",score_t.t_timer_on3,startDateTime3,"startDateTime3");

		} else if (score_t.st4_rock == 4 && transform.name == "time4") {
				score_t.t_timer_on4 = PlayerPrefs.GetInt ("t_timer_on4");
				time_naiyou("t_timer_on4",score_t.t_timer_on4,startDateTime4,"startDateTime4");
		} else if (score_t.st5_rock == 4 && transform.name == "time5") {
				score_t.t_timer_on5 = PlayerPrefs.GetInt ("t_timer_on5");
				time_naiyou("t_timer_on5",score_t.t_timer_on5,startDateTime5,"startDateTime5");
		} else if (score_t.st6_rock == 4 && transform.name == "time6") {
				score_t.t_timer_on6 = PlayerPrefs.GetInt ("t_timer_on6");
				time_naiyou("t_timer_on6",score_t.t_timer_on6,startDateTime6,"startDateTime6");
		} else if (score_t.st7_rock == 4 && transform.name == "time7") {
				score_t.t_timer_on7 = PlayerPrefs.GetInt ("t_timer_on7");
				time_naiyou("t_timer_on7",score_t.t_timer_on7,startDateTime7,"startDateTime7");
		} else if (score_t.st8_rock == 4 && transform.name == "time8") {
				score_t.t_timer_on8 = PlayerPrefs.GetInt ("t_timer_on8");
				time_naiyou("t_timer_on8",score_t.t_timer_on8,startDateTime8,"startDateTime8");
		}



	}
	/// <summary>
	/// sttime and time_n are copies, so neither the startDateTimeN fields nor score_t's timer flag
	/// change here; only PlayerPrefs is written. Example for flag 1: a start saved 3 minutes ago
	/// gives ts2 = 3:00, ts3 = 7:00 and an end time 7 minutes from now. Any flag other than 0 or 1
	/// leaves endDateTime as it was.
	/// </summary>
	void time_naiyou(string time_s,int time_n,System.DateTime sttime,string sttime_st)
	{
		sttime = System.DateTime.Now;//開始時間
		if(time_n==0){
			time_n=1;
			PlayerPrefs.SetInt(time_s, time_n);
			PlayerPrefs.SetString(sttime_st, sttime.Ticks.ToString() );
			endDateTime = sttime + ts1;//終了時間
		}else if(time_n==1){
			time_n=2;
			// long.Parse throws a FormatException if the stored text is not a number.
			datetimeString=PlayerPrefs.GetString (sttime_st);
			oldDateTime = new System.DateTime (long.Parse (datetimeString));
			ts2 = sttime - oldDateTime;
			ts3 = ts1 - ts2;
			endDateTime = sttime + ts3;
		}
	}
	/// <summary>
	/// Setting the end to now makes the next Update treat the time as up. The stage resets only if
	/// its rock value is still 4.
	/// </summary>
	public void end_time()//終了時間
	{
	endDateTime = System.DateTime.Now;
	}


	
	// Update is called once per frame
	void Update () {
	
		// The remaining time is recomputed each frame from wall-clock time, so time spent with the
		// app closed also counts down once the start time has been saved.
		ts = endDateTime - System.DateTime.Now;
		
		// Once time is up, the label stays at 0:00 and its own stage, if at 4, is reset.
		if (ts < ts4) {
						ts = ts4;
			if(score_t.st1_rock==4 && transform.name == "time1"){
				score_t.t_timer_on1=0;
				PlayerPrefs.SetInt("t_timer_on1", 0);
				score_t.st1_rock=1;
				PlayerPrefs.SetInt("st1_rock", 1);
				}else if(score_t.st2_rock==4 && transform.name == "time2"){
				score_t.t_timer_on2=0;
				PlayerPrefs.SetInt("t_timer_on2", 0);
				score_t.st2_rock=1;
				PlayerPrefs.SetInt("st2_rock", 1);
				}else if(score_t.st3_rock==4 && transform.name == "time3"){
				score_t.t_timer_on3=0;
				PlayerPrefs.SetInt("t_timer_on3", 0);
				score_t.st3_rock=1;
				PlayerPrefs.SetInt("st3_rock", 1);
				}else if(score_t.st4_rock==4 && transform.name == "time4"){
				score_t.t_timer_on4=0;
				PlayerPrefs.SetInt("t_timer_on4", 0);
				score_t.st4_rock=1;
				PlayerPrefs.SetInt("st4_rock", 1);
				}else if(score_t.st5_rock==4 && transform.name == "time5"){
				score_t.t_timer_on5=0;
				PlayerPrefs.SetInt("t_timer_on5", 0);
				score_t.st5_rock=1;
				PlayerPrefs.SetInt("st5_rock", 1);
				}else if(score_t.st6_rock==4 && transform.name == "time6"){
				score_t.t_timer_on6=0;
				PlayerPrefs.SetInt("t_timer_on6", 0);
				score_t.st6_rock=1;
				PlayerPrefs.SetInt("st6_rock", 1);
				}else if(score_t.st7_rock==4 && transform.name == "time7"){
				score_t.t_timer_on7=0;
				PlayerPrefs.SetInt("t_timer_on7", 0);
				score_t.st7_rock=1;
				PlayerPrefs.SetInt("st7_rock", 1);
				print("t_timer_on7");
				}else if(score_t.st8_rock==4 && transform.name == "time8"){
				score_t.t_timer_on8=0;
				PlayerPrefs.SetInt("t_timer_on8", 0);
				score_t.st8_rock=1;
				PlayerPrefs.SetInt("st8_rock", 1);
				}

				
			// ripare_f limits these refresh calls to once per component, even though Update enters
			// this branch every frame after time is up.
			if(!ripare_f){
				ripare_f=true;
				full_m.keisan(1);
				sozai_hyouji.start_hyouji();

			}
		
				           
				}

		// Format "{0}:{1:D2}" pads the seconds, so 7 minutes 5 seconds shows as 7:05. Only the
		// Minutes and Seconds parts are shown, which covers spans under an hour such as the
		// 600-second default.
		label.text = string.Format("{0}:{1:D2}", ts.Minutes, ts.Seconds);
	}
	/// <summary>
	/// Writes 1 under the PlayerPrefs key named by strock, the same value Update stores for a stage
	/// whose timer has ended.
	/// </summary>
	public void saikadou(int t_timer_on,string time_s,string strock)
	{
		
		PlayerPrefs.SetInt(strock,1 );

	}
			



}
