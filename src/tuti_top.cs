using UnityEngine;
using System.IO;          //API2.0Å¨JsonpˆÏŽgpB       
using System.Text;        //API2.0Å¨JsonpˆÏŽgpB       
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Marks which hole, 1 to 9, a spawned creature uses; tutinoko_m sets posi right after
/// instantiating.
/// </summary>
public class tuti_top : MonoBehaviour {
	public int posi;
	// Use this for initialization
		void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
}
