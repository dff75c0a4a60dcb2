/*
 * Awake stores the instance; the static texChange swaps its renderer to the Turkish texture under
 * a Turkish system language.
 */
using UnityEngine;

public class ChangeStart : MonoBehaviour {
	public Texture turkish;
	static ChangeStart self;

	void Awake () {
		self=this;
	}

	public static void texChange(){
		if(Application.systemLanguage==SystemLanguage.Turkish){
			self.renderer.material.mainTexture=self.turkish;
		}
	}
}
