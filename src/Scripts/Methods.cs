using UnityEngine;

public class Methods {
	public static void pauseGame () {
		Time.timeScale = 0;
	}

	public static void resumeGame () {
		Time.timeScale = 1;
	}

	public static void playSound (AudioSource source) {
		if (PreferenceManager.getSoundStatus ()) {
			source.Play ();
		}
	}

	public static void UpdateText (TextMesh textMesh, string text) {
		textMesh.text = text;
	}
}
