/*
 * Moves a cloud left at ayarlama units per second through its 2D rigidbody, after lowering its
 * spawn height by a random amount up to range.
 */
using UnityEngine;

public class ObsBulut : MonoBehaviour {
	public Vector2 velocity;
	public float range = 4;
	public float ayarlama=-4f;
	private int zaman=(int)Time.timeSinceLevelLoad;
	// Use this for initialization
	void Start () {	
		Update();
		transform.position = new Vector3(transform.position.x, transform.position.y - range*Random.value, transform.position.z);

	}
	public void Update(){
		rigidbody2D.velocity = velocity;

		velocity = new Vector2(ayarlama, 0);


	}
}
