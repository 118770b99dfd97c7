using UnityEngine;

public class Sniper3DTutorialPreferenceManager {
	public static bool GetHasBeenThroughGamePlayTutorial () {
		return PlayerPrefs.GetInt ("HasBeenThroughGamePlayTutorial") == 1;
	}

	public static void SetHasBeenThroughGamePlayTutorial (bool value) {
		PlayerPrefs.SetInt ("HasBeenThroughGamePlayTutorial", value ? 1 : 0);
	}

	public static bool GetHasBeenThroughGamePlayTutorial3 () {
		return PlayerPrefs.GetInt ("HasBeenThroughGamePlayTutorial3") == 1;
	}

	public static void SetHasBeenThroughGamePlayTutorial3 (bool value) {
		PlayerPrefs.SetInt ("HasBeenThroughGamePlayTutorial3", value ? 1 : 0);
	}

	public static bool GetHasBeenThroughSquadChangeTutorial () {
		return PlayerPrefs.GetInt ("HasBeenThroughSquadChangeTutorial") == 1;
	}
}
