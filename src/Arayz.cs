/*
 * Start unfreezes game time; static changeSitu freezes it and calls transformPosForEnd.doit.
 */
using UnityEngine;

public class Arayz : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		transformPosForEnd.startit();
	}

	public static void changeSitu(){
		Time.timeScale=0;
		transformPosForEnd.doit();
	}
}
