/*
 * On click, sets target active or inactive to match state; does nothing when target is unassigned.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
    public GameObject target;

    public bool state = true;

    private void OnClick()
    {
        if (this.target != null)
        {
            NGUITools.SetActive(this.target, this.state);
        }
    }
}
