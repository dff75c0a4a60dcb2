using UnityEngine;

public class Zamanla : MonoBehaviour {
	public static int timeNow = (int)Time.timeSinceLevelLoad;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Whole seconds since level load; the value stops changing when no Zamanla is active.
		timeNow=(int)Time.timeSinceLevelLoad;
	}
}
