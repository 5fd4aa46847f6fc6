/*
 * Drives one equipment slot button, picked by object name "s_take0" to "s_take4". At Start it can
 * lock slots 1 to 4 behind the rock overlay, using stage and weapon values from score_total. On
 * click, if no detail page is open in the shared soubi_m and the slot is not locked, it marks a
 * page as open, fills the attack and price labels, and shows the setu panel. Which of the buy,
 * equip and equipped buttons appears depends on the weapon's unlock value and the current soubi_f.
 */
using UnityEngine;
using UnityEngine.UI;

public class soubi_full : MonoBehaviour {
	score_total score_t;
	public GameObject setu;
	public GameObject rock;
	bool rock_f;
	public soubi_m soubi_m;
	public GameObject buy_b;
	public GameObject soubi_b;
	public GameObject soubi_t_b;
	public UILabel kougeki_r;
	public UILabel nedan_l;
	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total> ();
		// Slot N (1 to 4) locks only when stage 2N's rock value, weapon N's rock value and syukai
		// are all 0. Slot "s_take0" never locks.
		if (transform.name == "s_take1") {

			if (score_t.st2_rock == 0 && score_t.buki1_rock == 0) {
				if (score_t.syukai == 0) {
					rock_f=true;
					rock.SetActive (true);
				}
			}
				}else if(transform.name == "s_take2"){
			
			if (score_t.st4_rock == 0 && score_t.buki2_rock == 0) {
				if (score_t.syukai == 0) {
					rock_f=true;
					rock.SetActive (true);
				}
			}
				}else if(transform.name == "s_take3"){
			
			if (score_t.st6_rock == 0 && score_t.buki3_rock == 0) {
				if (score_t.syukai == 0) {
					rock_f=true;
					rock.SetActive (true);
				}
			}
				}else if(transform.name == "s_take4"){
			
			if (score_t.st8_rock == 0 && score_t.buki4_rock == 0 && score_t.syukai == 0) {

					rock_f=true;
					rock.SetActive (true);
			}
		            }
		}

		
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick()
	{
		// page_f lives on soubi_m and is shared by every slot, so only one detail page opens at a
		// time. soubi_setu_full clears it in dest when the page closes.
		if (!soubi_m.page_f) {
			if(!rock_f){
			soubi_m.page_f = true;
			kensaku_soubi();
			setu.SetActive (true);
			}
		}
	}
	public void kensaku_soubi()
	{
		// Slot 0 always shows price 0 and never touches the buy button. The equipped marker shows
		// when soubi_f is 0; otherwise the equip button shows.
		if (transform.name == "s_take0") {
			
			kougeki_r.text=score_t.kougeki_p0.ToString();
			nedan_l.text="0";
			if(score_t.soubi_f==0){
				soubi_t_b.SetActive(true);
				soubi_b.SetActive(false);
			}else{
				soubi_b.SetActive(true);
				soubi_t_b.SetActive(false);
			}

		} else if (transform.name == "s_take1") {
			soubi_k (score_t.kougeki_p1, score_t.yari_nedan1,score_t.buki1_rock);

		} else if (transform.name == "s_take2") {
			soubi_k (score_t.kougeki_p2, score_t.yari_nedan2,score_t.buki2_rock);

		} else if (transform.name == "s_take3") {
			soubi_k(score_t.kougeki_p3,score_t.yari_nedan3,score_t.buki3_rock);

		} else if (transform.name == "s_take4") {
			soubi_k(score_t.kougeki_p4,score_t.yari_nedan4,score_t.buki4_rock);

		}

	}
	void ke(){
		soubi_t_b.SetActive(true);
		soubi_b.SetActive(false);

	}
	/// <summary>
	/// When rock is 0, the buy button shows and the equip buttons are left unchanged. When rock is
	/// 1, the buy button hides, and the equipped marker shows if this slot's weapon is the current
	/// soubi_f; otherwise the equip button shows. Any other rock value updates only the two labels.
	/// </summary>
	void soubi_k(int kou,int neda,int rock)
	{
		kougeki_r.text = kou.ToString ();
		nedan_l.text = neda.ToString ();
		if (rock == 0) {
			buy_b.SetActive (true);
		} else if (rock == 1) {
			buy_b.SetActive (false);
			if(score_t.soubi_f==1 && transform.name == "s_take1"){
				ke();
			}else if(score_t.soubi_f==2 && transform.name == "s_take2"){
				ke();
			}else if(score_t.soubi_f==3 && transform.name == "s_take3"){
				ke();
			}else if(score_t.soubi_f==4 && transform.name == "s_take4"){
				ke();
			}else{

				soubi_t_b.SetActive(false);
				soubi_b.SetActive(true);


			}
		}
		
	}
}
