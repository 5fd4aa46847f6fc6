/*
 * Runs one tutorial step, named tu01 to tu10. Starting a step sets progress flags in the shared
 * score_total. Clicking plays a close animation and sound, then dest hides this step half a second
 * later and shows next_sp. The step tu10 also clears rock_b and saves all four tutorial flags.
 */
using UnityEngine;

public class ui_room_t : MonoBehaviour
{
    score_total score_t;
    protected Animator anim;

    public GameObject next_sp;
    public GameObject next_spi;

    public GameObject room_b;

    public GameObject blz;
    public GameObject blz2;

    public GameObject ui;

    public AudioClip audioClip;

    private AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
        audioSource = gameObject.GetComponent<AudioSource>();

        anim = GetComponent<Animator>();

        score_t = GameObject.Find("score").GetComponent<score_total>();

        // tu04 and tu06 set their flags just by starting, and steps 8 to 10 also show room_b.
        if (transform.name == "tu04")
        {
            score_t.tuto_f = 1;
        }
        else if (transform.name == "tu06")
        {
            score_t.tuto_c = 1;
        }else if (transform.name == "tu08" || transform.name == "tu09" || transform.name == "tu10")
        {
            room_b.SetActive(true);
        }
        
        score_t.rock_b = true;
    }

    void OnClick()
    {
        // tu04 and tu06 are not listed, so clicking them does nothing here.
        if (transform.name == "tu01" || transform.name == "tu02" || transform.name == "tu03" || 
        transform.name == "tu05" || transform.name == "tu07" || transform.name == "tu08" || transform.name == "tu09" || transform.name == "tu10")
        {
            anim.SetBool("lvup_e", true);

            audioSource.clip = audioClip;
            audioSource.PlayOneShot(audioClip);

            // The delay lets the lvup_e animation and sound start before dest deactivates the
            // object.
            Invoke("dest", 0.5f);
        }

        if (transform.name == "tu10")
        {
            score_t.rock_b = false;

            score_t.tuto_a=1;
            score_t.tuto_f=1;
            score_t.tuto_c=1;
            score_t.tuto_s=1;

            // Saved so all four flags persist across launches.
            PlayerPrefs.SetInt("tuto_a",  score_t.tuto_a);
            PlayerPrefs.SetInt("tuto_f",  score_t.tuto_f);
            PlayerPrefs.SetInt("tuto_c",  score_t.tuto_c);
            PlayerPrefs.SetInt("tuto_s",  score_t.tuto_s);
        }
    }

    /// <summary>
    /// Resetting every frame after Update turns lvup_e into a one-frame pulse.
    /// </summary>
    void LateUpdate()
    {
        anim.SetBool("lvup_e", false);
    }


    public void dest()
    {
        gameObject.SetActive(false);
        next_sp.SetActive(true);
        if (transform.name == "tu08" || transform.name == "tu09" || transform.name == "tu10")
        {
            room_b.SetActive(false);
        }
        if (transform.name == "tu10")
        {
            blz.SetActive(false);
            blz2.SetActive(false);
        }
    }
}
