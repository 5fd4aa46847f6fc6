using UnityEngine;

public class hiyoko : MonoBehaviour
{
    /// <summary>
    /// Null until Start runs, so triggers must come after it.
    /// </summary>
    protected Animator anim;
    
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void men_t()
    {
        anim.SetBool("men", true);
        // Invoke looks up men_f by name; renaming it leaves "men" stuck true.
        Invoke("men_f", 0.05f);
    }
    private void men_f()
    {
        anim.SetBool("men", false);
    }
    public void wmen_t()
    {
        anim.SetBool("wmen", true);
        Invoke("wmen_f", 0.05f);
    }
    private void wmen_f()
    {
        anim.SetBool("wmen", false);
    }
    public void delete_o()
    {
        Destroy(this.gameObject);
    }
}
