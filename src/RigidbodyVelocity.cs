/*
 * Snapshot of a Rigidbody's linear and angular velocity at construction; later changes to the body
 * don't update it.
 */
using UnityEngine;

public class RigidbodyVelocity{
	public Vector3 velocity; //リジッドボディの速さ
	public Vector3 angularVeloccity; //リジッドボディの角速度

	//コンストラクタ
	public RigidbodyVelocity(Rigidbody rigidbody){
		velocity = rigidbody.velocity;
		angularVeloccity = rigidbody.angularVelocity;
	}
}
