/*
 * Drives the object left at a constant ayarlama units per second through its 2D rigidbody, with no
 * random height or speed-up.
 */
using UnityEngine;

public class WaveObs : MonoBehaviour {
	public Vector2 velocity;
	public float ayarlama=-4f;
	// Use this for initialization
	void Start () {	
		Update();
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);

	}
	public void Update(){
		rigidbody2D.velocity = velocity;
		velocity = new Vector2(ayarlama , 0);
		
	}
}
