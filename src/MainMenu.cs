/*
 * Drives the main menu. Start calls texChange on several classes and shows the menu camera with
 * the about camera hidden. Each frame reads the stored record, sets which menu objects are active
 * and handles input. A touch that begins on an object tagged "PlayBkutton" loads level 1. Holding
 * the left mouse button over a tagged object quits, loads level 1, or switches between the menu
 * and about cameras. OnGUI draws the record with a label chosen by the system language.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {


	
	public Ray ray;
	public RaycastHit Hit;
	
	
	
	
	public GUIStyle style;
		
	public Texture aboutTurkey;
	
	public GameObject MainM;
	public GameObject OptionsM;
	public Camera CamAbout;

	public Camera CamCurrent;
	
	public GameObject aboutPart;
	
	private int oldHighscore;
	
	/// <summary>
	/// In MainMenu both objects are active; in OptionsMenu only OptionsM is, because Update hides
	/// MainM.
	/// </summary>
	public enum Menus
	{
		MainMenu,
		OptionsMenu
	};
 
	public Menus CurrentMenu;
	private string scoreText="Highscore : ";



// Use this for initialization
	void Start () {
  Debug.Log(Application.systemLanguage);
	
	ChangerTex.texChange();
	ChangeTap.texChange();
	ChangerReturn.texChange();
	ChangeStart.texChange();
	ChangeAbout.texChange();
		
		
	CurrentMenu=Menus.MainMenu;
	CamAbout.enabled=false;
	CamCurrent.enabled=true;
	style.fontSize=(int)(Screen.dpi/10f);
	}
	void OnGUI(){
		if(Application.systemLanguage==SystemLanguage.Turkish){
		scoreText="Rekor : ";

		}
		else if(Application.systemLanguage==SystemLanguage.German){

		scoreText="Highscore : ";
		}
		else if(Application.systemLanguage==SystemLanguage.French){

		scoreText="Score Eleve : ";
		}
		else if(Application.systemLanguage==SystemLanguage.Russian){
		scoreText="Pekopd : ";

		}
		else if(Application.systemLanguage==SystemLanguage.Italian){
		scoreText="Punteggio Alto : ";

		}
		else {
		scoreText="Highscore : ";
		}
		GUI.Label(new Rect(Screen.width*0.000029985007f,Screen.height*0.015873015f,Screen.width*0.27480915f,Screen.height*0.13492064f),scoreText + oldHighscore.ToString(),style);
	}
	
	
	void Update(){
		// This uses the same key that Generate writes, so a new record shows up when the menu
		// loads.
		oldHighscore=PlayerPrefs.GetInt("score");
      	   if(CurrentMenu == Menus.MainMenu){
      	  	OptionsM.SetActive(true);
		MainM.SetActive(true);
		}
		else if(CurrentMenu == Menus.OptionsMenu) {
		OptionsM.SetActive(true);
		MainM.SetActive(false);
		}
		TapSelect();
		
		}
		
		
		void TapSelect(){
		
		// Only touches in the Began phase count, so a held finger fires once. The ray comes from
		// Camera.main, not from CamCurrent.
		foreach(Touch touche in Input.touches){
		if(touche.phase ==TouchPhase.Began){
			
			
			ray = Camera.main.ScreenPointToRay(touche.position);
				
					if(Physics.Raycast(ray,out Hit)){
			
			if(Hit.transform.tag =="PlayBkutton"){
			
			
			Debug.Log("Hit Plat Button");
			 Application.LoadLevel(1);
			
			}
					}
		}
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// GetMouseButton is true on every frame the button is held, so the chosen action repeats
		// until it is released.
		if(Physics.Raycast(ray,out Hit) && Input.GetMouseButton(0)){
			
			// "OptionsButton" quits the application, just as "Quit" does.
			if(Hit.transform.tag =="OptionsButton"){
			
			
			
				
			Application.Quit();
		
	}else if(Hit.transform.tag =="START"){
			Application.LoadLevel(1);
			
	}else if(Hit.transform.tag =="Quit"){
	
					Application.Quit();
				
		}else if(Hit.transform.tag =="OyunHak"){
			// "OyunHak" and "donbaba" swap which camera renders, showing the about view or
			// bringing back the menu.
			CamAbout.enabled=true;
			CamCurrent.enabled=false;
		
			
			
			}else if(Hit.transform.tag =="donbaba"){
		CamAbout.enabled=false;
			CamCurrent.enabled=true;
				
			
			
			}

						
		}			
		}
}
