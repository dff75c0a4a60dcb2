/*
 * Every frame places the object at the shared static temp. doit brings it near the origin and
 * moves the main camera to tempA with no rotation, and startit sends it far along x.
 */
using UnityEngine;

public class transformPosForEnd : MonoBehaviour {

 public bool situation;
 	/// <summary>
 	/// These are static, so every instance shares one target position.
 	/// </summary>
 	static Vector3 temp = new Vector3(220,220,220);
 	static Vector3 tempA = new Vector3(0,0,0);
	// Update is called once per frame
	void Update () {
	
	transform.position=temp;
	
	}
	
	public static void doit(){
	temp=new Vector3(0.236089f,2.990685f,-4.2f);
	tempA = new Vector3(-0.035595f,2.533929f,-5f);	
	
if(Camera.main.transform.position.y!=0.05)	{
	Camera.main.transform.position=tempA;
	
	Camera.main.transform.rotation = Quaternion.identity;
	}

		}
		
	public static void startit(){
	temp= new Vector3(1110.2361f,2.990685f,-4.2f);
	
	
	}
}
