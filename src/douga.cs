/*
 * Click handler shared by eight buttons. The object's name, douga1 through douga8, picks a number
 * from 1 to 8. That number is stored in score_total.douga_on and tap_action is set before an
 * AppLovin interstitial is shown. Start finds score_total and PlacementExample by object name.
 */
using UnityEngine;
using UnityEngine.Advertisements;

using UnityEngine.SceneManagement;





public class douga : MonoBehaviour
{
	private score_total score_t;
	private PlacementExample PlacementExample;

	void Start ()
	{
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		PlacementExample = GameObject.Find ("PlacementExample").GetComponent<PlacementExample> ();
	}
	
	void Update ()
	{
		
	}

	void OnClick ()
	{
		// Names are matched exactly. A button with any other name sets nothing and shows no
		// interstitial.
		if (this.transform.name == "douga1") {
			score_t.douga_on = 1;
			score_t.tap_action = true;
			AppLovin.ShowInterstitial   ();
		} else if (this.transform.name == "douga2") {
			score_t.douga_on = 2;
			score_t.tap_action = true;
			AppLovin.ShowInterstitial   ();
		} else if (this.transform.name == "douga3") {
			score_t.douga_on = 3;
			score_t.tap_action = true;
			AppLovin.ShowInterstitial   ();
		} else if (this.transform.name == "douga4") {
			score_t.douga_on = 4;
			score_t.tap_action = true;
			AppLovin.ShowInterstitial   ();
		} else if (this.transform.name == "douga5") {
			score_t.douga_on = 5;
			score_t.tap_action = true;
			AppLovin.ShowInterstitial   ();
		} else if (this.transform.name == "douga6") {
			score_t.douga_on = 6;
			score_t.tap_action = true;
			AppLovin.ShowInterstitial   ();
		} else if (this.transform.name == "douga7") {
			score_t.douga_on = 7;
			score_t.tap_action = true;
			AppLovin.ShowInterstitial   ();
		} else if (this.transform.name == "douga8") {
			score_t.douga_on = 8;
			score_t.tap_action = true;
			AppLovin.ShowInterstitial   ();
		}
	}


}
