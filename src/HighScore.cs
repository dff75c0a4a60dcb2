/*
 * Reads and writes the record under the PlayerPrefs key "score"; GetScore stores 0 first when the
 * key is absent.
 */
using UnityEngine;

public class HighScore : MonoBehaviour {


		public int GetScore() {
		if (!PlayerPrefs.HasKey ("score")) {
			PlayerPrefs.SetInt ("score", 0);
		}
		return PlayerPrefs.GetInt ("score");
	}
	public void SetScore(int value ) {
		PlayerPrefs.SetInt ("score", value);
	}


}
