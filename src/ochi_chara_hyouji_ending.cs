/*
 * Plays a timed ending cutscene. Start spawns a character model chosen by score_total.chara_lv. A
 * chain of Invoke callbacks then alternates bools on that model's Animator and on ieyasu's
 * Animator, while coroutines switch cameras cam1 to cam6 and show or hide the serihu labels. Each
 * step schedules the next, so the times add up: cam2 at 2.8 s, cam3 at 6.6 s, cam4 at 10.4 s, cam5
 * at 14.1 s and cam6 at 17.1 s. The scene moves to ochi_result on a mouse click after three
 * seconds, or through auto_re at 21.1 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ochi_chara_hyouji_ending : MonoBehaviour {
 
   protected Animator anim;
   protected Animator anim2;

   private List <Transform> hair_list = new List<Transform>();

   score_total score_t;

   public GameObject ch000;
   public GameObject ch001;
   public GameObject ch002;
   public GameObject ch003;
   public GameObject ch004;
   public GameObject ch005;

   GameObject chara_m;

   bool c_frag;
   public GameObject ieyasu;

   public GameObject cam1;
   public GameObject cam2;
   public GameObject cam3;
   public GameObject cam4;
   public GameObject cam5;
   public GameObject cam6;
   public GameObject ikumou;

   public GameObject serihu1;
   public GameObject serihu2;
   public GameObject serihu3;
   public GameObject serihu4;
   public GameObject serihu5;

   public GameObject black;

   System.TimeSpan ts0 = new System.TimeSpan(0, 0, 0, 0);
   int tim = 3;
   bool ones;
   int cam_f;
   System.DateTime startDateTime1;//開始時間
   System.DateTime endDateTime;
   System.TimeSpan ts;
   System.TimeSpan ts2;

	
	// Use this for initialization
	void Start () {

       // ts2 counts down from tim seconds, and Update treats it falling below ts0 as the point
       // from which clicks are accepted.
       ts = new System.TimeSpan(0, 0, 0, tim);
       startDateTime1 = System.DateTime.Now;
       endDateTime = startDateTime1 + ts;
       ts2 = endDateTime - System.DateTime.Now;

       score_t = GameObject.Find("score").GetComponent <score_total>();
       score_t.st_lv = 100;

       score_t.quest_type = 0;

       // c_frag starts false, so this block runs on the first Start; levels pair up onto models,
       // e.g. chara_lv 2 or 3 gives ch001, while 8 and 9 each get their own model.
       if(!c_frag){
          c_frag = true;

          if(score_t.chara_lv == 0 || score_t.chara_lv == 1){
             
             chara_m = (GameObject)Instantiate(ch000);

             }else if(score_t.chara_lv == 2 || score_t.chara_lv == 3){
               
                chara_m = (GameObject)Instantiate(ch001);

             }else if(score_t.chara_lv == 4 || score_t.chara_lv == 5){
                
                chara_m = (GameObject)Instantiate(ch002);

             }else if(score_t.chara_lv == 6 || score_t.chara_lv == 7){
               
                chara_m = (GameObject)Instantiate(ch003);

             }else if(score_t.chara_lv == 8){
               
                chara_m = (GameObject)Instantiate(ch004);

             }else if(score_t.chara_lv == 9){
                
                chara_m = (GameObject)Instantiate(ch005);
             }
             

             anim = chara_m.GetComponent<Animator>();
             anim2 = ieyasu.GetComponent<Animator>();
        }

       // Hair bones are gathered from every descendant below chara_m's direct children; the direct
       // children themselves are not checked.
       foreach(Transform child in chara_m.transform) {
             loop_bone(child);
        }

        StartCoroutine(nagare1(3.8f-1f,cam1,cam2));
        StartCoroutine(tuke(0.5f,serihu1));
        StartCoroutine(keshi(2.7f,serihu1));
        Invoke("ie1_t", 2.8f);
	}

    /// <summary>
    /// Recurses depth first; a transform whose name begins with "hair" is added after its own
    /// descendants, so deeper hair bones come before their parents in hair_list.
    /// </summary>
    void loop_bone(Transform child_n) {

       foreach(Transform child in child_n) {
             loop_bone(child);
             if(child.name.IndexOf("hair") == 0){
                 hair_list.Add(child);
             }
        }
   }

	
	// Update is called once per frame
	void Update () {

      ts2 = endDateTime - System.DateTime.Now;

      // ones stops a second click or auto_re from loading the scene again, and CancelInvoke drops
      // the pending automatic load.
      if(Input.GetKeyUp(KeyCode.Mouse0) & ts2 < ts0 & !ones){
          ones = true;
          CancelInvoke("auto_re");
          FadeManager.Instance.LoadLevel("ochi_result", 0.3f );
      }

	}

    void auto_re () {

       ones = true;
       FadeManager.Instance.LoadLevel("ochi_result", 0.3f );
    }

    /// <summary>
    /// Waits the given scaled seconds, then hands over from one camera to the next.
    /// </summary>
    IEnumerator nagare1(float time,GameObject ocam1,GameObject ocam2 ){
       yield return new WaitForSeconds(time);
          ocam1.SetActive(false);
          ocam2.SetActive(true);
    }   
    void ie1_t () {

       anim2.SetBool ("iem1",true);


       StartCoroutine(nagare1(3.8f,cam2,cam3));
       StartCoroutine(tuke(1.5f,serihu2));
       StartCoroutine(keshi(3.7f,serihu2));

       Invoke("ochi1_t", 3.8f);
       // Resetting the bool 0.1 s later turns each SetBool pair into a short pulse, so the
       // Animator sees it set only briefly.
       Invoke("ie1_f", 0.1f);
    }

    void ochi1_t () {

       anim.SetBool ("ochim1",true);

       StartCoroutine(nagare1(3.8f,cam3,cam4));

       Invoke("ie2_t", 3.8f);
       Invoke("ochi1_f", 0.1f);
    }

    void ie2_t () {

       anim2.SetBool ("iem2",true);


       StartCoroutine(nagare1(3.7f,cam4,cam5));
       StartCoroutine(tuke(0.5f,serihu3));
       StartCoroutine(keshi(3.0f,serihu3));

       Invoke("ochi2_t", 3.7f);
       // ochi2_t and ie3_t fire together at the moment cam5 comes on.
       Invoke("ie3_t", 3.7f);
       Invoke("ie2_f", 0.1f);
    }

    void ochi2_t () {

       StartCoroutine(nagare1(3.0f,cam5,cam6));
       StartCoroutine(tuke(1.5f,serihu4));
       StartCoroutine(keshi(3.0f,serihu4));
       // Offsets count from this call: serihu4 shows from 1.5 to 3 s, serihu5 from 3.5 to 6 s,
       // black at 5 s, and auto_re runs at 7 s.
       StartCoroutine(tuke(5f-1.5f,serihu5));
       StartCoroutine(keshi(8.0f-2f,serihu5));
       StartCoroutine(tuke(8f-3f,black));

       Invoke("auto_re", 7f);

       Invoke("ie4_t", 3.0f);
       // ieyasu is hidden at the same moment cam6 comes on and ie4_t runs.
       Invoke("ie_keshi", 3.0f);
       ikumou.SetActive(true);

       anim.SetBool ("ochim2",true);

       Invoke("ochi2_f", 0.1f);

    }

    void ie1_f () {

       anim2.SetBool ("iem1",false);
    }
    void ie2_f () {

       anim2.SetBool ("iem2",false);
    }
    void ie3_t () {

       anim2.SetBool ("iem3",true);
       Invoke("ie3_f", 0.1f);
    }

    void ie3_f () {

       anim2.SetBool ("iem3",false);
    }
    void ie4_t () {

       anim2.SetBool ("iem4",true);
       Invoke("ie4_f", 0.1f);
    }

    void ie4_f () {

       anim2.SetBool ("iem4",false);
    }
    void ochi1_f () {

       anim.SetBool ("ochim1",false);
    }
    void ochi2_f () {

       anim.SetBool ("ochim2",false);
    }

    void ie_keshi () {

       ieyasu.SetActive(false);
    }

   /// <summary>
   /// keshi hides and tuke shows a label after the given scaled seconds.
   /// </summary>
   IEnumerator keshi (float time,GameObject label){
      yield return new WaitForSeconds(time);
       label.SetActive(false);
   }   

   IEnumerator tuke (float time,GameObject label){
      yield return new WaitForSeconds(time);
       label.SetActive(true);
   }   

}
