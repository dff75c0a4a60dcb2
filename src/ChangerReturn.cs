/*
 * Awake keeps this instance so the static texChange can switch its renderer to the Turkish texture
 * under Turkish.
 */
using UnityEngine;

public class ChangerReturn : MonoBehaviour {
	public Texture turkish;
	static ChangerReturn self;

	void Awake () {
		self=this;
	}

	public static void texChange(){
		if(Application.systemLanguage==SystemLanguage.Turkish){
			self.renderer.material.mainTexture=self.turkish;
		}
	}
}
