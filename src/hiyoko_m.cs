using UnityEngine;

/// <summary>
/// Runs the chick round: a 3-2-1-start countdown, then one chick at a time to send off by
/// gender.
/// </summary>
public class hiyoko_m : MonoBehaviour {

	public int flick_f;
	public int jyoutai;
	public GameObject k3;
	public GameObject k2;
	public GameObject k1;
	public GameObject start_p;
	public GameObject c_se;
	private GameObject se_i;
	/// <summary>
	/// ひよこのプレハブ
	/// </summary>
	public GameObject hiyoko;
	private hiyoko hiyoko_i;

	public void st_k3 () {
		se_i = Instantiate (c_se) as GameObject;
		Invoke ("k3_f", 1f);
	}

	void k3_f () {
		k3.SetActive (false);
		k2.SetActive (true);
		Invoke ("k2_f", 1f);
	}

	void k2_f () {
		k2.SetActive (false);
		k1.SetActive (true);
		Invoke ("k1_f", 1f);
	}

	void k1_f () {
		k1.SetActive (false);
		start_p.SetActive (true);
		Invoke ("ks_f", 1f);
	}

	void ks_f () {
		start_p.SetActive (false);
		umidashi ();
	}

	/// <summary>
	/// 次のひよこを出す
	/// </summary>
	void umidashi () {
		hiyoko_i = (Instantiate (hiyoko) as GameObject).GetComponent<hiyoko> ();
		flick_f = 0;
		jyoutai = 1;
	}

	public void hiyo_men () {
		jyoutai = 0;
		hiyoko_i.men_t ();
		Invoke ("tugi", 0.5f);
	}

	public void hiyo_wemen () {
		jyoutai = 0;
		hiyoko_i.wmen_t ();
		Invoke ("tugi", 0.5f);
	}

	void tugi () {
		hiyoko_i.delete_o ();
		umidashi ();
	}
}
