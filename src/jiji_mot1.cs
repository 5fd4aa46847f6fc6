using UnityEngine;

/// <summary>
/// An empty component on the character model.
/// </summary>
public class jiji_mot1 : MonoBehaviour {
}
