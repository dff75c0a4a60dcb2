/*
 * Static texChange puts the Turkish texture on the stored instance's renderer when the system
 * language is Turkish.
 */
using UnityEngine;

public class ChangeTap : MonoBehaviour {
	public Texture turkish;
	static ChangeTap self;

	void Awake () {
		self=this;
	}

	public static void texChange(){
		if(Application.systemLanguage==SystemLanguage.Turkish){
			self.renderer.material.mainTexture=self.turkish;
		}
	}
}
