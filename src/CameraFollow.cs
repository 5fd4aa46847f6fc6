using UnityEngine;

/// <summary>
/// Keeps the camera's first-frame offset from chara_m and eases toward it each physics step.
/// </summary>
public class CameraFollow : MonoBehaviour
{

	public float smoothing = 5f;		// The speed with which the camera will be following.
	
	Vector3 offset;						// The initial offset from the target.
	bool chara_f = false;				//キャラクターが入っているかどうかチェック
	bool chara_f2= false;				//カメラの初期位置に作ったキャラクターの初期位置の差を求めるための

	chara_hyouji chara_hyouji;

	bool cahara_f=false;

	// Use this for initialization
	void Start () {

		chara_hyouji = GetComponent<chara_hyouji>();

	}
	
	void Update() {


							// The offset is taken once, in the first Update, so chara_m must
							// already be set by then.
							if(!chara_f){
								chara_f = true;
								offset = transform.position - chara_hyouji.chara_m.transform.position;
								chara_f2 = true;
								}

	}
	
	void FixedUpdate ()
	{
		// Create a postion the camera is aiming for based on the offset from the target.
		if (chara_f2) {
						 
						Vector3 targetCamPos = chara_hyouji.chara_m.transform.position + offset;

			// Smoothly interpolate between the camera's current position and it's target position.
			transform.position = Vector3.Lerp(transform.position,targetCamPos, smoothing * Time.deltaTime);

		}
	}
}
