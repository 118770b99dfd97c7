using UnityEngine;

public class PreferenceManager {
	public static int NumberOfTimesGameIsPlayed {
		get { return PlayerPrefs.GetInt ("NumberOfTimesGameIsPlayed"); }
		set { PlayerPrefs.SetInt ("NumberOfTimesGameIsPlayed", value); }
	}

	public static bool getSquad (int member) {
		return PlayerPrefs.GetInt ("Squad" + member, member == 0 ? 1 : 0) == 1;
	}

	public static int getPlayePower () {
		return PlayerPrefs.GetInt ("PlayerPower", 100);
	}

	public static bool getGameTutorialShowin () {
		return PlayerPrefs.GetInt ("GameTutorialShowin") == 1;
	}

	public static int getAirStrikeLevel () {
		return PlayerPrefs.GetInt ("AirStrikeLevel");
	}

	public static int getInvisiabilityLevel () {
		return PlayerPrefs.GetInt ("InvisiabilityLevel");
	}

	public static int getMinesLevel () {
		return PlayerPrefs.GetInt ("MinesLevel");
	}

	public static bool getSoundStatus () {
		return PlayerPrefs.GetInt ("SoundStatus", 1) == 1;
	}

	public static void setSoundStatus (bool status) {
		PlayerPrefs.SetInt ("SoundStatus", status ? 1 : 0);
	}

	public static int getLatestLevel () {
		return PlayerPrefs.GetInt ("LatestLevel", 1);
	}
}
