using UnityEngine;

public class hikari_o : MonoBehaviour
{

	void Start ()
	{
		// Removes itself after 3.7 s.
		Invoke ("del_self", 3.7f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void del_self ()
	{
		Destroy (gameObject);	
	}
}
