using UnityEngine;

public class Gec : MonoBehaviour {
public int whichLevelYouWant;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Loads the scene at build index whichLevelYouWant, which must exist in the build settings.
	/// </summary>
	public void acla(){
	Application.LoadLevel (whichLevelYouWant);
	}
}
