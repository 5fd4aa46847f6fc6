/*
 * Sets the global AudioListener volume from score_total.sound_sw: 0 gives full volume and 1
 * silences, while any other value leaves the volume unchanged.
 */
using UnityEngine;

public class sound_onoff : MonoBehaviour {

    private score_total score_t;

    void Awake()
    {
        score_t = GameObject.Find("score").GetComponent<score_total>();

        if (score_t.sound_sw==0)
        {
            AudioListener.volume = 1f;
        }else if (score_t.sound_sw==1)
        {
            AudioListener.volume =0f;
        }
    }

    /// <summary>
    /// Called after sound_sw changes, to reapply it.
    /// </summary>
    public void s_onoff()
    {
        if (score_t.sound_sw==0)
        {
            AudioListener.volume = 1f;
        }else if (score_t.sound_sw==1)
        {
            AudioListener.volume =0f;
        }
    }

}
