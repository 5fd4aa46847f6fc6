/*
 * A toggle button that shows on_f or off_f to match score_total.sound_sw, flips that value on
 * click, saves it to PlayerPrefs and has sound_onoff reapply the listener volume.
 */
using UnityEngine;

public class sound_h_onof : MonoBehaviour {
	public GameObject on_f;
	public GameObject off_f;

	sound_onoff sound_onoff;
	score_total score_t;

	// Use this for initialization
	void Start () {
		sound_onoff = GameObject.Find("Main Camera").GetComponent<sound_onoff>();
		score_t = GameObject.Find("score").GetComponent<score_total>();

		// Values other than 0 or 1 leave both indicators as set in the scene.
		if (score_t.sound_sw==0)
		{
			on_f.SetActive(true);
			off_f.SetActive(false);

			sound_onoff.s_onoff();
		}else if (score_t.sound_sw==1)
		{
			on_f.SetActive(false);
			off_f.SetActive(true);

			sound_onoff.s_onoff();
		}
	}

	// Update is called once per frame
	void Update () {

	}

    //ボタンを押したら発動
	void OnClick()
	{

		if (score_t.sound_sw==0)
		{
			score_t.sound_sw=1;
			// Saved at once so the choice persists across launches.
			PlayerPrefs.SetInt("sound_sw",  score_t.sound_sw);
			on_f.SetActive(false);
			off_f.SetActive(true);
			sound_onoff.s_onoff();
		}else if (score_t.sound_sw==1)
		{
			score_t.sound_sw=0;
			PlayerPrefs.SetInt("sound_sw",  score_t.sound_sw);
			on_f.SetActive(true);
			off_f.SetActive(false);
			sound_onoff.s_onoff();
		}			
	}

}
