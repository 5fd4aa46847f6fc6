/*
 * Waits for the Animator's base layer to reach end_mot2, then shows next or loads a scene through
 * FadeManager, chosen by the object's name and score_total.end_zukan. Holding the mouse button
 * plays the animation five times faster.
 */
using UnityEngine;

public class ending : MonoBehaviour
{

    protected Animator animator;
    public GameObject next;
    public bool mot_f;

    score_total score_total;

    bool syurui;

    // Use this for initialization
    void Start()
    {
        score_total = GameObject.Find("score").GetComponent<score_total>();
        animator = GetComponent<Animator>();

        // These four names mark an ending that hands over to another object instead of leaving the
        // scene.
        if (transform.name == "ten" || transform.name == "jigo"|| transform.name == "good"|| transform.name == "jiji_end")
        {
            syurui=true;
        }else
        {
            syurui=false;
        }

    }

    // Update is called once per frame
    void Update()
    {
        AnimatorStateInfo stateinfo = animator.GetCurrentAnimatorStateInfo(0);
        if (mot_f == false && stateinfo.nameHash == Animator.StringToHash("Base Layer.end_mot2"))
        {
            // Set first so the hand-over runs once, although the state stays current over many
            // frames.
            mot_f = true;
            if (syurui == true)
            {
            next.SetActive(true);
            this.gameObject.SetActive(false);
            }else if(score_total.end_zukan==false)//最初のクリア
            {
                FadeManager.Instance.LoadLevel("clear", 0.3f);
            }else
            {
                FadeManager.Instance.LoadLevel("ochi_zukan_end", 0.3f);
            }
        }

        // Speed stays at 5 from the press until the release resets it to 1.
        if (Input.GetMouseButtonDown(0))
        {
            animator.speed = 5f;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            animator.speed = 1f;
        }
    }
}
