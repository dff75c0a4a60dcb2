/*
 * The static texChange gives the last-awoken instance's renderer the Turkish texture under a
 * Turkish system language.
 */
using UnityEngine;

public class ChangeAbout : MonoBehaviour {
	public Texture turkish;
	static ChangeAbout self;

	void Awake () {
		self=this;
	}

	public static void texChange(){
		if(Application.systemLanguage==SystemLanguage.Turkish){
			self.renderer.material.mainTexture=self.turkish;
		}
	}
}
