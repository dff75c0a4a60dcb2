/*
 * Runs the play scene's spawning and score display. Repeating timers create obstacles, clouds, a
 * second bird type and wind from prefabs, and each obstacle spawn adds one point. Every frame the
 * score is compared with the record under the PlayerPrefs key "score", and a higher score replaces
 * it. OnGUI draws the score, elapsed seconds and record with labels chosen by the system language.
 */
using UnityEngine;

public class Generate : MonoBehaviour {
	public GameObject kus;
	public GameObject bulut1;
	public GameObject bulut2;
	public GameObject rüzgars;
	public GUIStyle style;
	public GameObject atarlikus;
	public int score=0;
	private int sure=0;
	private int oldHighscore;
	public string highscore="Highscore : ";
	public string timespend="Time : ";
	public string scoreval="Score :  ";
	/// <summary>
	/// The value is read once, when the component is created, and nothing here updates it, so
	/// atarliKusArttir always tests that same number.
	/// </summary>
	private float zaman=(int)Time.timeSinceLevelLoad;
	private float atarlikusDelay=8f;
	private float atarlikusRate=65f;
	// Use this for initialization
	void Start () {				
		// Each engelYarat call also adds to score, so score counts spawns: the first comes at 1 s
		// and then one every 1.5 s, giving 7 points by 10 s (at 1, 2.5, 4, 5.5, 7, 8.5 and 10).
		InvokeRepeating ("engelYarat",1.00f,1.50f);
		InvokeRepeating ("bulut1s",3.00f,2.50f);		
		InvokeRepeating ("bulut2s",5.00f,3.50f);	
		// InvokeRepeating takes atarlikusRate as a value when Start runs, so later changes made by
		// atarliKusArttir do not alter this schedule.
		InvokeRepeating ("atarlikusMetot",atarlikusDelay,atarlikusRate);
		InvokeRepeating ("rüzgar",40f,40f);
		// Font size scales with screen density: 320 dpi gives size 32.
		style.fontSize=(int)(Screen.dpi/10f);
	
	}

	
	// Update is called once per frame
	void Update () {
		// oldHighscore holds the stored record from before this frame's write, so the record shown
		// in OnGUI trails the live score by up to one frame.
		oldHighscore=PlayerPrefs.GetInt("score");
		if(score >oldHighscore){
			PlayerPrefs.SetInt("score",score);
		}
		atarliKusArttir();
	}


	void OnGUI(){
		// Cast to int, so elapsed time is shown in whole seconds.
		float gelenZaman = (int)Time.timeSinceLevelLoad;
		GUI.color=Color.black;
	
		// Labels are rebuilt on every GUI call. Any language without its own branch falls through
		// to the English strings.
		if(Application.systemLanguage==SystemLanguage.Turkish){
		highscore="Rekor :   ";
		timespend="Zaman :   ";
		scoreval="Skor :   ";

		}
		else if(Application.systemLanguage==SystemLanguage.German){

		highscore="Highscore :   ";
		timespend="Zeit :   ";
		scoreval="Score :   ";

		}
		else if(Application.systemLanguage==SystemLanguage.French){

		highscore="Score Eleve :   ";
		timespend="Temps :   ";
		scoreval="Score :   ";

		}
		else if(Application.systemLanguage==SystemLanguage.Russian){
		highscore="Rekord :   ";
		timespend="Vremya :   ";
		scoreval="Ballıy :   ";

		}
		else if(Application.systemLanguage==SystemLanguage.Italian){
		highscore="Punteggio Alto :";
		timespend="Tempo :   ";
		scoreval="Punto :   ";

		}
		else{
		highscore="Highscore :  ";
		timespend="Time Spend :  ";
		scoreval="Score  :  ";
		}
		// Rect positions are fractions of the screen size, so the layout scales with resolution.
		GUI.Button(new Rect(Screen.width*0.16528925f,Screen.height*0.015873015f ,Screen.width,Screen.height),scoreval + score.ToString(),style);
		GUI.Label(new Rect(Screen.width/555f,Screen.height*0.111111104f,Screen.width*0.2f,Screen.height),timespend + gelenZaman.ToString()+" sn",style);
		GUI.Label(new Rect(Screen.width*0.000029985007f,Screen.height*0.015873015f,Screen.width*0.2f,Screen.height-10),highscore + oldHighscore.ToString(),style);
	}
	
	void engelYarat() {
		sure++;
		Instantiate (kus);
		score++;
		}
	void bulut1s(){
		Instantiate (bulut1);
		}
		void bulut2s(){
		Instantiate (bulut2);
		}
	void atarlikusMetot(){
		Instantiate (atarlikus);
		}
	void rüzgar(){
		Instantiate (rüzgars);
		}
	void atarliKusArttir(){
		// When zaman is a multiple of 40, including 0, this holds on every frame, and each frame
		// adds 0.5 to the rate.
		if(zaman%40==0 ){
			atarlikusRate=atarlikusRate+0.5f;
			} 
		}




}
