using UnityEngine;

public class kirimomi2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// The parent must carry syoutai. This child's name is reported to it before the object is
	/// destroyed.
	/// </summary>
	private void des2(){
		syoutai syoutai=gameObject.transform.parent.gameObject.GetComponent<syoutai>();
		shibou_eff_ireko=(GameObject)Instantiate(shibou_eff);	
		// JoinがDestroyで位置を失わないと先程の子を引き継げない
		shibou_eff_ireko.transform.position=new Vector3(offset.transform.position.x,offset.transform.position.y,offset.transform.position.z); 
		syoutai.child_keisan(this.gameObject.transform.name);
		Destroy(this.gameObject);
	}
	
	/// <summary>
	/// 落ちたときの処理だった
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerEnter(Collider other){
		if(other.transform.name=="wall"){
			// Matched by the exact name "wall". The capsule collider is only switched on here,
			// never off.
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
