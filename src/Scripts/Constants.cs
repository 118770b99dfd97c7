using UnityEngine;

public class Constants {
	public enum Android_Scene { GAMEPLAY, STORE }

	public static int Selected_Level;
	public static string MissionTitle = "", Objective = "", Target = "", Intel = "", WinMessage = "", FailMessage = "";
	public static bool BeginPressed, MenuFromPause, LevelFail, IsFirstBulletFired, isGameOver, StoreFromMenu;
	public static bool shouldShowPromoWeapon, hasPlayedWithPromo, isComingFromGameplay;
	public static Android_Scene Current_Scene;
	static int levelKP;

	public static string ResolveTextSize (string text, int lineLength) {
		string lines = "", line = "";
		foreach (string word in text.Split (' ')) {
			if (line.Length > 0 && line.Length + 1 + word.Length > lineLength) {
				lines += line + "\n";
				line = word;
			} else {
				line += (line.Length > 0 ? " " : "") + word;
			}
		}
		return lines + line;
	}

	public static int getPlayerCoins () {
		return PlayerPrefs.GetInt ("PlayerCoins");
	}

	public static void decrementPlayerCoins (int coins) {
		PlayerPrefs.SetInt ("PlayerCoins", getPlayerCoins () - coins);
	}

	public static int getPlayerCash () {
		return PlayerPrefs.GetInt ("PlayerCash");
	}

	public static int getLevelKP () {
		return levelKP;
	}

	public static void incrementLevelKP () {
		levelKP++;
	}

	public static void resetLevelKP () {
		levelKP = 0;
	}
}
