/*
 * Spawns one of four prefabs on demand: vb1 to vb4 each instantiate the matching b1 to b4, and b_i
 * keeps only the newest copy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ochi_ending_voice : MonoBehaviour {
 

   public GameObject b1;
   public GameObject b2;
   public GameObject b3;
   public GameObject b4;

   GameObject b_i;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

	}

    void vb1 () {

       b_i = (GameObject)Instantiate(b1);

    }
    void vb2 () {

       b_i = (GameObject)Instantiate(b2);

    }
    void vb3 () {

       b_i = (GameObject)Instantiate(b3);

    }
    void vb4 () {

       b_i = (GameObject)Instantiate(b4);

    }

}
