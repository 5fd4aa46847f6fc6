/*
 * Drives a charge gauge drawn as a UISprite fill. gage_up and gage_up2 raise sp_gage, and once it
 * reaches 1 the charged effects are shown and one razer_kan instance is spawned. A click while the
 * gauge is full and play is active empties it, spawns razer_hatu and calls ochi_follow.ochi_sp.
 */
using UnityEngine;

public class hitu_gage : MonoBehaviour {

	UISprite sliderCtrl;
	public float sp_gage;
	ochi_follow ochi_follow;
	chara_hyouji chara_hyouji;
	public UISprite sprite;
	public GameObject hitu_s;
	public GameObject hitu_eff;
	public GameObject hitu_eff2;
	public GameObject hitu_eff3;
	bool cahara_f;
	public bool tutorial;
	public GameObject razer_kan;
	GameObject razer_kan_i;
	public GameObject razer_hatu;
	GameObject razer_hatu_i;
	bool tame_kan;
	public int tuto_tame_f;

	void Start () {
		chara_hyouji = GameObject.Find ("cam_top").GetComponent<chara_hyouji>();
		sliderCtrl = gameObject.transform.GetComponent<UISprite> ();
		sliderCtrl.fillAmount = 0f;
	}

	void Update () {
		// The ochi_follow on chara_hyouji's chara_m is fetched on the first frame only; later
		// frames reuse it.
		if (cahara_f == false) {
			cahara_f = true;
			ochi_follow = chara_hyouji.chara_m.GetComponent<ochi_follow>();
		}
	}

	public void gage_up(){
		if (sp_gage < 1) {
			// Each call adds 0.008, so about 125 calls fill the gauge from empty. The guard checks
			// before adding, so float error can leave the value slightly past 1.
			sp_gage = sp_gage + 0.008f;
			sliderCtrl.fillAmount = sp_gage;
			// Only alpha follows the gauge, so the sprite fades in as it fills.
			sprite.color = new Color(255f,255f,255f,sp_gage);
		} 

		if (sp_gage >= 1) {
			// tame_kan limits razer_kan to one spawn per charge; OnClick clears it for the next
			// charge.
			if(tame_kan == false){
				tame_kan = true;
				razer_kan_i = Instantiate (razer_kan);
			}
			hitu_s.SetActive(true);
			hitu_eff.SetActive(true);
			hitu_eff2.SetActive(true);
			hitu_eff3.SetActive(true);
			// In tutorial mode the first full charge sets tuto_tame_f to 1, and this class never
			// resets it.
			if(tutorial && tuto_tame_f == 0){
				tuto_tame_f = 1;
			}
		}
	}

	public void gage_up2(){
		// This path has no cap: at 0.04 per call, 25 calls fill an empty gauge and further calls
		// push sp_gage above 1.
		sp_gage = sp_gage + 0.04f;
		sliderCtrl.fillAmount = sp_gage;
		sprite.color = new Color(255f,255f,255f,sp_gage);
		if (sp_gage >= 1){
			if(tame_kan == false){
				tame_kan = true;
				razer_kan_i = Instantiate (razer_kan);
			}
			hitu_s.SetActive(true);
			hitu_eff.SetActive(true);
			hitu_eff2.SetActive(true);
			hitu_eff3.SetActive(true);
		}
	}
	
	void OnClick () {
		// Firing needs a full gauge, shibou at 0, no game end, time_ui off and tutorial mode off.
		if (sp_gage >= 1 && ochi_follow.shibou == 0 && ochi_follow.game_end == false && ochi_follow.time_ui == false && tutorial == false) {
			sp_gage = 0f;
			tame_kan = false;
			sprite.color = new Color (255f, 255f, 255f, 0f);
			razer_hatu_i = Instantiate (razer_hatu);
			hitu_s.SetActive (false);
			hitu_eff.SetActive (false);
			hitu_eff2.SetActive (false);
			hitu_eff3.SetActive (false);
			sliderCtrl.fillAmount = sp_gage;
			ochi_follow.ochi_sp ();
		}
	}
}
