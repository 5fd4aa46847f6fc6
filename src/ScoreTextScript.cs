using UnityEngine;

public class ScoreTextScript : MonoBehaviour {

    public float fadeTime = 0.1f;

    // Use this for initialization
    int ran;
    string conbo;
    void Start () {

        // The int overload of Random.Range excludes the maximum, so ran is 0 to 4, one per case.
        ran = Random.Range(0, 5);
        // The text is destroyed after 2 seconds whatever direction it took.
        Invoke("dest", 2.0f);
}
	
	// Update is called once per frame
	void Update () {

        switch (ran)
        {
            case 0://真上
                transform.Translate(0, Time.deltaTime * 1.5f, 0);

                break;
            case 1://右上
                // The sideways step is a fixed amount per frame, not scaled by deltaTime, so drift
                // depends on frame rate.
                transform.Translate(0.0005f, Time.deltaTime * 1.6f, 0);

                break;
            case 2://左上
                transform.Translate(-0.0005f, Time.deltaTime * 1.6f, 0);

                break;
            case 3://左
                transform.Translate(-0.0005f, Time.deltaTime * 1.5f, 0);

                break;
            case 4://右
                transform.Translate(0.0005f, Time.deltaTime * 1.5f, 0);

                break;
        }

    }

    public void dest()
    {
        Destroy(gameObject);
    }
}
