/*
 * Moves an obstacle left through its 2D rigidbody. It starts at a random height up to range below
 * its spawn point, and its speed rises each frame by a step set by the level time recorded at
 * creation.
 */
using UnityEngine;

public class Obstacle : MonoBehaviour {
	
	public Vector2 velocity;
	public float range = 4;
	public float ayarlama=-4f;
	private int zaman=Zamanla.timeNow;
	// Use this for initialization
	void Start () {	
		Update();
		// This reset comes after the first Update, so that call's tiered change is discarded.
		ayarlama=-4f;
		transform.position = new Vector3(transform.position.x, transform.position.y - range*Random.value, transform.position.z);

	}
	public void Update(){
		rigidbody2D.velocity = velocity;
		
		velocity = new Vector2(ayarlama, 0);
		
			
		Debug.Log("Ayarlama timeee  :  " + ayarlama);
		// Integer division makes these tiers: before 60 s nothing is subtracted; a zaman of 120
		// hits the 100 tier, and 0.09 is subtracted every frame.
		if(zaman/60 >0){
		if(zaman/300>0){
		ayarlama=ayarlama-0.16f;
		} else if(zaman/220>0){
		ayarlama=ayarlama-0.12f;
		} else if(zaman/150>0){
		ayarlama=ayarlama-0.10f;
		} else if(zaman/100>0){
		ayarlama=ayarlama-0.09f;
		}else{
		ayarlama=ayarlama-0.04f;
		}
		
		
		}
		
		// Multiples of 40, including 0, subtract an extra 0.07 per frame.
		if(zaman%40==0 ){
			ayarlama=ayarlama-0.07f;
			} 
		
	}
}
