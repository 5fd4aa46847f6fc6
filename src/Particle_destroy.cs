/*
 * Destroys its GameObject once the attached ParticleSystem has stopped playing, checked every
 * LateUpdate.
 */
using UnityEngine;

public class Particle_destroy : MonoBehaviour {
	//パーティクルが最後まで再生されたら消すようにする
	private ParticleSystem ParticleSystem;
	
	
	// Use this for initialization
	void Start () {
		ParticleSystem = gameObject.GetComponent<ParticleSystem>();
	}

	void LateUpdate(){
		if(!ParticleSystem.isPlaying){
			Destroy(gameObject);
		}
	}

}
