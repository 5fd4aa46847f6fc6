using UnityEngine;

public class hikari : MonoBehaviour
{
	public GameObject hikari_o;
	GameObject hikari_i;
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	//光るやつ
	public void hikari_on(){
		// Each call makes a new copy; hikari_o removes it after 3.7 s.
		hikari_i = GameObject.Instantiate (hikari_o);
	}
}
