/*
 * At Start, finds the "Men" camera and "StartIm" object by name. Every frame it pins the camera to
 * tempVec, and changeCamWillYa moves its x between 0 and 33.25 while showing or hiding StartIm.
 */
using UnityEngine;

public class kameraCev : MonoBehaviour {
	GameObject kameGame;
	GameObject startIm;
	
	Camera bizimCam;
	Vector3 tempVec;
	// Use this for initialization
	void Start () {
	startIm=GameObject.Find("StartIm");
	kameGame=GameObject.Find("Men");
	bizimCam=kameGame.GetComponent<Camera>();
	tempVec=bizimCam.transform.position;
		Debug.Log("Yeah we found it , here is its x coordinate " + bizimCam.transform.position.x);
	
	}
	
	// Update is called once per frame
	void Update () {
		// The position is rewritten each frame, so any other movement of this camera is
		// overridden.
		bizimCam.transform.position=tempVec;
	}
	
	public void changeCamWillYa(bool situAt){
	Debug.Log(situAt);
		
		if(situAt==true){
		tempVec.x=0f;
		startIm.SetActive(true);
		}else{
		startIm.SetActive(false);
		tempVec.x=33.25f;
		}
	
	}
}
