using UnityEngine;

/// <summary>
/// Empty component with no behaviour.
/// </summary>
public class full_end : MonoBehaviour
{

	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
