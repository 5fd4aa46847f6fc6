/*
 * Pushes the body along its local z axis at 12 units per second, forward when zenngo_dm is set and
 * backward otherwise. At 0.9 s dm_kaihou holds the velocity at zero. At 1.5 s des2 spawns the
 * death effect at offset's position, reports this object's name to the parent's syoutai and
 * destroys the object, so the object needs a parent carrying syoutai.
 */
using UnityEngine;

public class kirimomi_s : MonoBehaviour {
	
	/// <summary>
	/// true 前へ移動　false 後ろへ移動
	/// </summary>
	public bool zenngo_dm;
	private bool dm_f_b;
	private bool dm_f_f;
	/// <summary>
	/// 移動を止める
	/// </summary>
	private bool kaihou;

	
	
	private Vector3 zVel;	
	Rigidbody rb;
	int layerMask=1<<10;
	
	// Use this for initialization
	void Start () {
		layerMask=~(1<<this.gameObject.layer);
		rb=GetComponent<Rigidbody>();
	
		if(zenngo_dm){
			dm_f_f=true;	
		}else{
			dm_f_b=true;	
		}
		
		Invoke("dm_kaihou",0.9f);
		Invoke("des2",1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	}
	

	
	private void des2(){

		syoutai syoutai=gameObject.transform.parent.gameObject.GetComponent<syoutai>();
		shibou_eff_ireko=(GameObject)Instantiate(shibou_eff);	
		shibou_eff_ireko.transform.position=new Vector3(offset.transform.position.x,offset.transform.position.y,offset.transform.position.z); 
		syoutai.child_keisan(this.gameObject.transform.name);
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// Velocity is set outright on every physics step, so while a flag is on the body moves at
	/// exactly this speed; after dm_kaihou it stays at zero until destroyed.
	/// </summary>
	void FixedUpdate () {
		
		if(dm_f_b){
			zVel = Vector3.back * 12;
			rb.velocity = transform.TransformDirection(zVel);
		}
		if(dm_f_f){
			zVel = Vector3.forward * 12;
			rb.velocity = transform.TransformDirection(zVel);
		}
		if(kaihou){
			zVel = Vector3.zero * 12;
			rb.velocity = transform.TransformDirection(zVel);
		}
	}
	#region イベント関数	
	public void dm_kaihou(){
		dm_f_f=false;
		dm_f_b=false;
		kaihou=true;
		}
	#endregion	

	void OnTriggerEnter(Collider other){
		// Touching an object named "wall" turns the capsule collider on.
		if(other.transform.name=="wall"){
			GetComponent<CapsuleCollider>().enabled=true;
		}
				
	}

	public GameObject offset;
	
	/// <summary>
	/// 親に送るデータを取得する
	/// </summary>
	public GameObject shibou_eff;
	public GameObject shibou_eff_ireko;
}
