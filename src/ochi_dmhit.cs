/*
 * Routes trigger hits on this collider to ochi_follow according to the other object's name. A
 * "wall" calls col_true on enter and on every staying frame, and col_false on exit. Enemy attacks
 * copy zako_kougeki.kougeki into ochi_follow.kougeki_zako, then set a hit flag and start an effect
 * of matching size: at_zako and ya are small, at_zako_m is medium, and at_zako_l, at_zako_totu and
 * tatu_col are large.
 */
using UnityEngine;

public class ochi_dmhit : MonoBehaviour {
	
	public ochi_follow ochi_follow;

	zako_kougeki zako_kougeki;

	public GameObject v_dms;
	GameObject v_dms_i;	
	public GameObject v_dmm;
	GameObject v_dmm_i;
	public GameObject v_dml;
	GameObject v_dml_i;
	
	void OnTriggerEnter (Collider other) {

		if (other.transform.name == "wall"){
			
			ochi_follow.col_true();
			
		}
		
		if (other.transform.name == "at_zako_totu"){
			
			
			zako_kougeki = other.transform.GetComponent <zako_kougeki>();
			
			ochi_follow.kougeki_zako = zako_kougeki.kougeki;
			
			ochi_follow.hit_l_eff_start();
			
			ochi_follow.odm_hit_l = true;

			v_dml_i = (GameObject)Instantiate(v_dml);
		}
		// tatu_col starts the large effect but spawns no v_dml copy.
		if (other.transform.name == "tatu_col"){
			
			
			zako_kougeki = other.transform.GetComponent <zako_kougeki>();
			
			ochi_follow.kougeki_zako = zako_kougeki.kougeki;
			
			ochi_follow.hit_l_eff_start();
			
			ochi_follow.odm_hit_l = true;
		}
		if (other.transform.name == "at_zako" || other.transform.name == "ya"){
			
			
			zako_kougeki = other.transform.GetComponent <zako_kougeki>();
			
			ochi_follow.kougeki_zako = zako_kougeki.kougeki;
			
			ochi_follow.hit_s_eff_start();
			
			ochi_follow.odm_hit = true;
			
			v_dms_i = (GameObject)Instantiate(v_dms);

		}
		
		if (other.transform.name == "at_zako_m"){
			
			
			zako_kougeki = other.transform.GetComponent <zako_kougeki>();
			
			ochi_follow.kougeki_zako = zako_kougeki.kougeki;
			
			ochi_follow.hit_m_eff_start();
			
			ochi_follow.odm_hit_m = true;
			
			v_dmm_i = (GameObject)Instantiate(v_dmm);
		}
		
		if (other.transform.name == "at_zako_l"){
			
			
			zako_kougeki = other.transform.GetComponent <zako_kougeki>();
			
			ochi_follow.kougeki_zako = zako_kougeki.kougeki;
			
			ochi_follow.hit_l_eff_start();
			
			ochi_follow.odm_hit_l = true;
			
			v_dml_i = (GameObject)Instantiate(v_dml);
		}
		// Names beginning with kaihi_at only pass on the attack value and set the large-hit flag,
		// with no effect call and no prefab.
		if (other.gameObject.name.IndexOf("kaihi_at") == 0){
				
				
			zako_kougeki = other.transform.GetComponent <zako_kougeki>();
				
			ochi_follow.kougeki_zako = zako_kougeki.kougeki;
			
			ochi_follow.odm_hit_l = true;
		}
		
		// Names beginning with jimen_d_hit likewise skip the effect call but still spawn the large
		// prefab.
		if (other.gameObject.name.IndexOf("jimen_d_hit") == 0){
				
				
			zako_kougeki = other.transform.GetComponent <zako_kougeki>();
				
			ochi_follow.kougeki_zako = zako_kougeki.kougeki;
			
			ochi_follow.odm_hit_l = true;
			
			v_dml_i = (GameObject)Instantiate(v_dml);
		}
	}
	void OnTriggerStay (Collider other) {



		if (other.transform.name == "wall"){
			
			ochi_follow.col_true();
			
		}
		
	}
	
	void OnTriggerExit (Collider other) {
		
		if (other.transform.name == "wall"){
			
			ochi_follow.col_false();
			
		}
	}
	
}
