using UnityEngine;

/// <summary>
/// On a model's root; hit_yuka is raised once it reaches the floor.
/// </summary>
public class return_model : MonoBehaviour {

	public bool hit_yuka;
}
