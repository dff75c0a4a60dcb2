using UnityEngine;

public class Replay : MonoBehaviour {
	public GameObject CanvasA;
	static GameObject CanvasStat;

	// Use this for initialization
	void Start () {
		// This static copy lets the static methods reach the canvas.
		CanvasStat = CanvasA;
		CanvasChange ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
			/// <summary>
			/// Must run after some Replay Start has set CanvasStat, or it dereferences null.
			/// </summary>
			public static void CanvasChange(){
				CanvasStat.SetActive (true);
		}

		public static void changeTheLevel(){
		Application.LoadLevel(1);
		}
}
