/*
 * An empty MonoBehaviour with no fields or methods to run.
 */
using UnityEngine;

public class setu_botton : MonoBehaviour
{
}
