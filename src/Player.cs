/*
 * Makes the player jump on a single tap ending or on space release, and calls Die when the player
 * leaves the screen vertically or collides with anything. Die only calls Arayz.changeSitu while
 * Can is below 2.
 */
using UnityEngine;

public class Player : MonoBehaviour {
public int Can;

public GameObject Kus;
public GameObject engel;
public Ray ray;
public RaycastHit Hit;
public Vector2 ziplamaGucu = new Vector2(0, 300);

	void Update () {


		for(int i=0;i<Input.touchCount;i++){
		
		Touch myTouch=Input.GetTouch(i);
		
		if(myTouch.phase==TouchPhase.Ended && myTouch.tapCount==1){
		
		// Velocity is zeroed before the force is added, so every jump is the same height no matter
		// how fast the player was falling.
		rigidbody2D.velocity=Vector2.zero;
			rigidbody2D.AddForce(ziplamaGucu);
		
		}
		
		}		
	
	
	
	if (Input.GetKeyUp("space"))
		{
        
			rigidbody2D.velocity = Vector2.zero;
			rigidbody2D.AddForce(ziplamaGucu);
			}
			// The world position is converted to pixels, so leaving above or below the visible
			// screen counts as death.
			Vector2 position = Camera.main.WorldToScreenPoint(transform.position);
			if(position.y > Screen.height ||position.y < 0)
			{
				Die();
			}
			
	}

	void OnCollisionEnter2D(Collision2D collision){
		Die();
		if(collision.gameObject.tag != "Kus" && engel.gameObject.tag == "Engel") {
		
		}
		
		
	}
	void Die(){
	
	if(Can<2){
		Arayz.changeSitu();
		}
	
	
	}
}
