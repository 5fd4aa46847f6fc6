using UnityEngine;

public class yajirushi : MonoBehaviour
{
    public GameObject yajiru;

    // Use this for initialization
    void Start()
    {
        // Shows the arrow 0.7 seconds after the object starts.
        Invoke("flickk", 0.7f);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void flickk()
    {
        yajiru.SetActive(true);
    }
}
