using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Retargets the camera_fade boss slots whenever score_total.tou_k changes, refilling an empty slot
/// with a surviving boss from the six candidates.
/// </summary>
public class ochi_camera_boss_kanshi : MonoBehaviour {
	
	public GameObject boss_obj;
	public GameObject boss_obj2;
	public GameObject boss_obj3;
	public GameObject boss_obj4;
	public GameObject boss_obj5;
	public GameObject boss_obj6;
	
	GameObject[] chara_g = new GameObject[6];
	
	score_total score_t;
	
	public camera_fade camera_fade;
	
	int old_tou_k;
	
	int[] namber = {0,1,2,3,4,5};
	
	string h_obj_name;
	/// <summary>
	/// Names are captured in Start and follow each refill, so each names the boss now in its slot.
	/// </summary>
	string h_obj_name2;
	
	// Use this for initialization
	void Start () {
		
		score_t = GameObject.Find("score").GetComponent <score_total>();
		
		old_tou_k = score_t.tou_k;
		
		h_obj_name = camera_fade.boss_obj.name;
		h_obj_name2 = camera_fade.boss_obj2.name;
		
		chara_g[0] = boss_obj;
		chara_g[1] = boss_obj2;
		chara_g[2] = boss_obj3;
		chara_g[3] = boss_obj4;
		chara_g[4] = boss_obj5;
		chara_g[5] = boss_obj6;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(old_tou_k != score_t.tou_k){		
			old_tou_k = score_t.tou_k;
			// Only one empty slot is refilled per tou_k change; slot one takes precedence over
			// slot two.
			if(camera_fade.boss_obj == null){
				foreach(int n in namber){
					if(chara_g[n] != null){
						// Skips the boss shown in the other slot so both slots do not show the
						// same object; array order decides which survivor wins.
						if(h_obj_name2 == (chara_g[n].name)){
							
						}else{
							camera_fade.boss_obj = chara_g[n];
							h_obj_name = chara_g[n].name;
							break;
					}
					}
				}
			}else if(camera_fade.boss_obj2 == null){
				foreach(int n in namber){
					if(chara_g[n] != null){
						if(h_obj_name == (chara_g[n].name)){
							
						}else{
							camera_fade.boss_obj2 = chara_g[n];
							h_obj_name2 = chara_g[n].name;
							break;
					}
					}
				}
			}
		}
	}
}
