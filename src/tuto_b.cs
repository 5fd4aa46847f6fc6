/*
 * Shows room_b when started and hides it again on OnClick.
 */
using UnityEngine;

public class tuto_b : MonoBehaviour
{
    public GameObject room_b;

    void Start()
    {
        room_b.SetActive(true);
    }

    void Update()
    {
    }


    void OnClick()
    {
        room_b.SetActive(false);
    }
}
