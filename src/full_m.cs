/*
 * Drives the display of one stage slot, named stt1 to stt8. Start loads that stage's st_rock state
 * from PlayerPrefs into score_total and passes it to keisan. keisan switches the ten assigned
 * objects on or off to match that state. gold_kau also calls keisan after a purchase, with 5 for
 * stage 1 and 2 for the others, so the slot updates right away.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Tapjoy;

public class full_m : MonoBehaviour
{
	private score_total score_t;

	public GameObject st_base_t;
	public GameObject st_base_f;
	public GameObject sozai;
	public GameObject kane;
	public GameObject rock;
	public GameObject menu;
	public GameObject menu_hate;
	public GameObject succes;
	public GameObject kan;
	public GameObject timmer;

	void Start ()
	{
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		if (this.transform.name == "stt1") {
			// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a stage with no
			// stored state gets the state 0 layout.
			score_t.st1_rock = PlayerPrefs.GetInt ("st1_rock");	
			keisan (score_t.st1_rock);
		} else if (this.transform.name == "stt2") {
			score_t.st2_rock = PlayerPrefs.GetInt ("st2_rock");	
			keisan (score_t.st2_rock);
		} else if (this.transform.name == "stt3") {
			score_t.st3_rock = PlayerPrefs.GetInt ("st3_rock");	
			keisan (score_t.st3_rock);
		} else if (this.transform.name == "stt4") {
			score_t.st4_rock = PlayerPrefs.GetInt ("st4_rock");	
			keisan (score_t.st4_rock);
		} else if (this.transform.name == "stt5") {
			score_t.st5_rock = PlayerPrefs.GetInt ("st5_rock");	
			keisan (score_t.st5_rock);
		} else if (this.transform.name == "stt6") {
			score_t.st6_rock = PlayerPrefs.GetInt ("st6_rock");	
			keisan (score_t.st6_rock);
		} else if (this.transform.name == "stt7") {
			score_t.st7_rock = PlayerPrefs.GetInt ("st7_rock");	
			keisan (score_t.st7_rock);
		} else if (this.transform.name == "stt8") {
			score_t.st8_rock = PlayerPrefs.GetInt ("st8_rock");	
			keisan (score_t.st8_rock);
		}

	}

	/// <summary>
	/// Each state sets the objects to a fixed on/off pattern. A flug outside 0 to 5 changes
	/// nothing.
	/// </summary>
	public void keisan (int flug)
	{
		//イラストと文字両方ない
		if (flug == 0) {
			st_base_t.SetActive (false);	
			st_base_f.SetActive (true);	
			sozai.SetActive (false);	
			kane.SetActive (false);	
			rock.SetActive (true);	
			menu.SetActive (false);
			menu_hate.SetActive (true);	
			succes.SetActive (false);	
			kan.SetActive (false);
			timmer.SetActive (false);	
		}
		//イラスト表示文字非表示
		else if (flug == 1) {
			st_base_t.SetActive (true);	
			st_base_f.SetActive (false);	
			sozai.SetActive (true);
			// kane stays hidden only on stt1 while buttle_tuto is 0. Every other slot shows it,
			// and so does stt1 once buttle_tuto is not 0.
			if (score_t.buttle_tuto == 0 && this.transform.name == "stt1") {
				kane.SetActive (false);	
			} else {
				kane.SetActive (true);	
			}
		
			rock.SetActive (false);	
			menu.SetActive (true);	
			menu_hate.SetActive (false);	
			succes.SetActive (false);	
			kan.SetActive (false);
			timmer.SetActive (false);	
		}
		//トロフィー表示
		else if (flug == 2) {
			st_base_t.SetActive (true);	
			st_base_f.SetActive (false);	
			sozai.SetActive (false);	
			kane.SetActive (false);	
			rock.SetActive (false);	
			menu.SetActive (true);	
			menu_hate.SetActive (false);	
			succes.SetActive (true);	
			kan.SetActive (false);
			timmer.SetActive (false);	
		}
		//完成
		else if (flug == 3) {
			st_base_t.SetActive (true);	
			st_base_f.SetActive (false);	
			sozai.SetActive (false);	
			kane.SetActive (false);	
			rock.SetActive (false);	
			menu.SetActive (true);	
			menu_hate.SetActive (false);	
			succes.SetActive (false);	
			kan.SetActive (true);
			timmer.SetActive (false);	
		}
		//タイマー表示
		else if (flug == 4) {
			// State 4 is the only state that shows timmer, and it pairs timmer with st_base_f and
			// kane.
			print ("timmer");	
			st_base_t.SetActive (false);	
			st_base_f.SetActive (true);	
			sozai.SetActive (false);	
			kane.SetActive (true);	
			rock.SetActive (false);	
			menu.SetActive (true);	
			menu_hate.SetActive (false);	
			succes.SetActive (false);	
			kan.SetActive (false);
			timmer.SetActive (true);
		}
		//鍛錬
		else if (flug == 5) {
			// State 5 does not touch rock, menu or menu_hate, so they keep whatever state they had
			// before. gold_kau passes 5 only for stage 1.
			st_base_t.SetActive (true);	
			st_base_f.SetActive (false);	
			sozai.SetActive (false);	
			kane.SetActive (false);	
			succes.SetActive (true);	
			kan.SetActive (false);
			timmer.SetActive (false);

		}

	}


	void Update ()
	{
		
	}


}
