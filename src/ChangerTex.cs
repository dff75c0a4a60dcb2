/*
 * The static texChange swaps the last-awoken instance's renderer texture for the Turkish one when
 * the system language is Turkish.
 */
using UnityEngine;

public class ChangerTex : MonoBehaviour {
	public Texture turkish;
	static ChangerTex self;

	void Awake () {
		self=this;
	}

	public static void texChange(){
		if(Application.systemLanguage==SystemLanguage.Turkish){
			self.renderer.material.mainTexture=self.turkish;
		}
	}
}
