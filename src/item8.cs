using UnityEngine;

public class item8 : MonoBehaviour {
	public int modori;
	private DragRigidbody DragRigidbody;
	private score_total score_t;
	
	// Use this for initialization
	void Start () {
		score_t=GameObject.Find("score").GetComponent<score_total>();
		ochi();
	}
	
	// Update is called once per frame
	void Update () {
		// An outside value of 1 becomes 3 through modori3 in the same frame, so the return starts
		// only once.
		if(modori==1){
			modori=2;
			modori3();
		}		
	}

	/// <summary>
	/// 回転を元に戻す
	/// </summary>
	void FixedUpdate(){
		if(modori==3){
			// Eases the rotation toward zero each physics step for 2 s, until modori2 sets 0. Any
			// rotation left by then stays.
			transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.Euler(Vector3.zero),Time.deltaTime*2);
		}
	}
	
	private void ochi(){
		// If several objects are tagged ochi_main, the last one found is kept.
		foreach(var n in GameObject.FindGameObjectsWithTag("ochi_main")){
			this.DragRigidbody = n.GetComponent<DragRigidbody>();
		}
	}	
	
	/// <summary>
	/// 元に戻す処理を終了する
	/// </summary>
	public void modori2(){
		modori=0;
	}
	
	/// <summary>
	/// 元に戻す処理
	/// </summary>
	 void modori3(){
		modori=3;
		score_t.obj_mot_end=false;
		Invoke("modori2",2);		
	}
}
