using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	public GameTests () {
		Program.RegisterScenes ();
		Time.timeScale = 1;
		Constants.BeginPressed = false;
		foreach (string key in new string[] { "AirStrikeLevel", "InvisiabilityLevel", "MinesLevel", "PlayerCoins" }) {
			PlayerPrefs.SetInt (key, 0);
		}
		foreach (string key in new string[] { "SoundStatus", "HasBeenThroughGamePlayTutorial", "HasBeenThroughGamePlayTutorial3" }) {
			PlayerPrefs.SetInt (key, 1);
		}
	}

	static HudScript Load (int level) {
		Constants.Selected_Level = level;
		Application.LoadLevel ("Gameplay");
		Application.Run (1);
		return Object.FindObjectOfType<HudScript> ();
	}

	static GameObject Find (string name) {
		return Application.objects.Find (o => o.name == name);
	}

	static string Text (string name) {
		return Find (name).GetComponent<TextMesh> ().text;
	}

	static float Scale (string name) {
		return Find (name).transform.localScale.x;
	}

	[Fact]
	public void BriefingTypesTheObjectiveAndShowsMissionTexts () {
		Load (1);
		Application.Run (0.7f);
		Assert.NotEqual ("Objective", Text ("Objective"));
		Assert.StartsWith (Text ("Objective"), "Objective");
		Application.Run (2);
		Assert.Equal ("Objective", Text ("Objective"));

		Constants.MissionTitle = "Silent Night";
		Constants.Objective = "Find the general and take him out before he escapes";
		Constants.Target = "The general";
		Constants.Intel = "Two guards";
		Constants.WinMessage = "Well done";
		Constants.FailMessage = "He got away";
		Load (4);
		Application.Run (7);
		Assert.Equal ("Find the general and take him\nout before he escapes", Text ("Objective"));
		Assert.Equal ("Silent Night|The general|Two guards|Well done|He got away",
			string.Join ("|", Text ("missionTitle"), Text ("Target"), Text ("Intel"), Text ("WinMsg"), Text ("FailMsg")));
	}

	[Fact]
	public void LevelStartPlaysMusicCountsTheGameAndHidesSquadMembersNotOwned () {
		PlayerPrefs.SetInt ("Squad1", 1);
		PlayerPrefs.SetInt ("Squad2", 0);
		int played = PreferenceManager.NumberOfTimesGameIsPlayed;
		Constants.Current_Scene = Constants.Android_Scene.STORE;
		Load (1);
		Assert.True (Find ("MENU_BG").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (played + 1, PreferenceManager.NumberOfTimesGameIsPlayed);
		Assert.Equal ("Sound/On", Text ("SoundText"));
		Assert.True (Find ("_squadButtons2").activeSelf);
		Assert.False (Find ("_squadButtons3").activeSelf);
		Assert.Equal (Constants.Android_Scene.STORE, Constants.Current_Scene);
		Application.Run (3.5f);
		Assert.Equal (Constants.Android_Scene.GAMEPLAY, Constants.Current_Scene);
	}

	[Fact]
	public void PowersCostPowerAndWaitUntilTheyEnd () {
		PlayerPrefs.SetInt ("PlayerCoins", 1);
		HudScript hud = Load (1);
		hud.OnAirStrikePressed ();
		hud.OnAirStrikePressed ();
		Assert.True (Find ("airstrike").activeSelf);
		Assert.Equal (0.67f, Scale ("PowerBar"), 2);
		hud.OnInvulPressed ();
		hud.OnInvulPressed ();
		Assert.True (Find ("shield").activeSelf);
		Assert.Equal (0.34f, Scale ("PowerBar"), 2);
		hud.OnMinesPressed ();
		Assert.True (Find ("mine1").activeSelf);
		Assert.Equal (0.01f, Scale ("PowerBar"), 2);

		Application.Run (3.5f);
		Assert.False (Find ("airstrike").activeSelf);
		Assert.False (Find ("enemy3").activeSelf);
		Application.Run (7);
		Assert.False (Find ("shield").activeSelf);
		hud.OnPowerUpBtnPressed ();
		hud.OnInvulPressed ();
		hud.OnAirStrikePressed ();
		Assert.Equal (0.34f, Scale ("PowerBar"), 2);

		PlayerPrefs.SetInt ("MinesLevel", 13);
		Load (1).OnMinesPressed ();
		Assert.Equal (0.01f, Scale ("PowerBar"), 2);
	}

	[Fact]
	public void CoinsRefillHealthAndPowerOnlyWhenNeeded () {
		PlayerPrefs.SetInt ("PlayerCoins", 2);
		HudScript hud = Load (1);
		hud.OnPowerUpBtnPressed ();
		hud.player.setHealth (50);
		Assert.Equal (0.5f, Scale ("HealthBar"));
		hud.OnHealthBtnPressed ();
		hud.OnHealthBtnPressed ();
		Assert.Equal (1, Scale ("HealthBar"));
		Assert.Equal ("1", Text ("txtCoin"));
		hud.OnMinesPressed ();
		hud.OnPowerUpBtnPressed ();
		Assert.Equal (1, Scale ("PowerBar"));
		Assert.Equal ("0", Text ("txtCoin"));

		hud.OnMinesPressed ();
		hud.OnPowerUpBtnPressed ();
		hud.player.setHealth (50);
		hud.OnHealthBtnPressed ();
		Assert.Equal (0.67f, Scale ("PowerBar"), 2);
		Assert.Equal (0.5f, Scale ("HealthBar"));
		Assert.Equal (0, Constants.getPlayerCoins ());
	}

	[Fact]
	public void KillsAndDummyHitsUpdateTheCount () {
		Load (1);
		Find ("enemy1").SendMessage ("Die");
		Assert.Equal ("1/3", Text ("txtEnemyCount"));
		Find ("Dummy").SendMessage ("Hit");
		Assert.Equal ("2/3", Text ("txtEnemyCount"));
		Assert.Equal (0.67f, Scale ("enemiesKilledBar"), 2);
		Object.FindObjectOfType<Sniper3DEnemyHandler> ().totalEnemies = 2000;
		Find ("enemy2").SendMessage ("Die");
		Assert.Equal ("3/Infinity", Text ("txtEnemyCount"));
		Assert.Equal (0, Scale ("enemiesKilledBar"));
	}

	[Fact]
	public void DeathOrEscapeFailsTheLevelAndCompletionShowsTheScreen () {
		Constants.LevelFail = false;
		Load (1).player.setHealth (0);
		Application.Run (0.4f);
		Assert.False (Find ("levelFailComplete").activeSelf);
		Application.Run (0.2f);
		Assert.True (Find ("levelFailComplete").activeSelf);
		Assert.False (Find ("hudItems").activeSelf);
		Assert.True (Constants.LevelFail);

		Load (1);
		Find ("Exit").SendMessage ("OnTargetEscaped");
		Application.Run (0.6f);
		Assert.True (Find ("levelFailComplete").activeSelf);

		HudScript hud = Load (1);
		hud.lvlComplete ();
		Application.Run (0.6f);
		Assert.True (Find ("levelFailComplete").activeSelf);
		Assert.False (Constants.isGameOver);
		hud.disableLvlComplete ();
		Assert.False (Find ("levelFailComplete").activeSelf);
		hud.SetFailReasonText ("The target escaped through the north gate");
		Assert.Equal ("The target escaped through the\nnorth gate", Text ("failReasonText"));
	}

	[Fact]
	public void PauseStopsTimeMutesSoundAndQuitsToTheMenu () {
		HudScript hud = Load (1);
		AudioSource music = Find ("MENU_BG").GetComponent<AudioSource> ();
		hud.onBackPause ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (Find ("pausePanel").activeSelf);
		Assert.Equal (0, music.volume);
		hud.onPauseNo ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, music.volume);
		hud.OnPausePressed ();
		Assert.Equal (0, Time.timeScale);
		hud.OnResumePressed ();
		Assert.Equal (1, Time.timeScale);

		Constants.MenuFromPause = false;
		hud.onBackPause ();
		hud.onPauseYes ();
		Assert.Equal (1, music.volume);
		Assert.True (Constants.MenuFromPause);
		Assert.NotNull (GameObject.Find ("GameModes"));
	}

	[Fact]
	public void StoreOpensAndItsPlayButtonResumesTheGame () {
		HudScript hud = Load (1);
		hud.showStore ();
		Assert.True (Find ("store").activeSelf);
		Assert.False (Find ("aim").activeSelf);
		Assert.Equal (Constants.Android_Scene.STORE, Constants.Current_Scene);
		Find ("store").SendMessage ("OnPlayPressed");
		Assert.False (Find ("store").activeSelf);
		Assert.True (Find ("aim").activeSelf);
		Assert.Equal (Constants.Android_Scene.GAMEPLAY, Constants.Current_Scene);
	}

	[Fact]
	public void ShotNoticesShowGrowAndHide () {
		HudScript hud = Load (1);
		hud.ShowHeadShot ();
		hud.ShowWingShot ();
		hud.ShowDistanceShot ();
		hud.RecoilScope ();
		Assert.True (Find ("headShot").activeSelf && Find ("wingShot").activeSelf && Find ("distaceShot").activeSelf);
		Application.Run (0.15f);
		Assert.Equal (1.3f, Scale ("zoomScope"), 2);
		Application.Run (0.45f);
		Assert.Equal (1, Scale ("zoomScope"));
		foreach (string notice in new string[] { "headShot", "wingShot", "distaceShot" }) {
			Assert.False (Find (notice).activeSelf);
			Assert.Equal (1.2f, Scale (notice), 2);
		}
		Application.Run (0.5f);
		Assert.Equal (1, Scale ("distaceShot"));
	}

	[Fact]
	public void SlowMotionRunsOnceAtATimeAndLeadsTheTutorials () {
		PlayerPrefs.SetInt ("HasBeenThroughGamePlayTutorial", 0);
		PlayerPrefs.SetInt ("HasBeenThroughGamePlayTutorial3", 0);
		GameObject hud = Load (3).gameObject;
		hud.SendMessage ("OnSloMoPressed");
		Assert.Equal (0.3f, Time.timeScale);
		Assert.True (Find ("zoomHint").activeSelf);
		Assert.False (Find ("slowMoHint").activeSelf);
		Assert.True (Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial ());
		Assert.True (Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3 ());

		Find ("zoomHint").SetActive (false);
		PlayerPrefs.SetInt ("HasBeenThroughGamePlayTutorial3", 0);
		hud.SendMessage ("OnSloMoPressed");
		Assert.False (Find ("zoomHint").activeSelf);
		Application.Run (5.1f);
		Assert.Equal (1, Time.timeScale);
		hud.SendMessage ("OnSloMoPressed");
		Assert.True (Find ("zoomHint").activeSelf);
	}

	[Fact]
	public void SoundButtonTogglesTheSavedStatus () {
		HudScript hud = Load (1);
		hud.OnSound ();
		Assert.Equal ("Sound/Off", Text ("SoundText"));
		Assert.False (PreferenceManager.getSoundStatus ());
		hud.OnSound ();
		Assert.Equal ("Sound/On", Text ("SoundText"));
		Assert.True (PreferenceManager.getSoundStatus ());
	}

	[Fact]
	public void SquadTogglesShowOnlyThatMember () {
		GameObject hud = Load (1).gameObject;
		for (int member = 1; member <= 4; member++) {
			hud.SendMessage ("ToggleToSquadMember" + member);
			for (int other = 1; other <= 4; other++) {
				Assert.Equal (other == member, Find ("squadMembers" + other).activeSelf);
				Assert.Equal (other == member, Find ("_squadIcons" + other).activeSelf);
			}
			Assert.False (Find ("_squadButtons" + member).activeSelf);
		}
		Assert.True (Find ("_squadButtons1").activeSelf);
	}

	[Fact]
	public void HudTogglesWarningStickySpriteAndCamera () {
		HudScript hud = Load (1);
		hud.ShowCivilianWarning (true);
		Assert.True (Find ("CivilianWarning").activeSelf);
		hud.ShowCivilianWarning (false);
		Assert.False (Find ("CivilianWarning").activeSelf);
		hud.setStickyPressedSprite ();
		Assert.Equal (19, Find ("stickyButton").GetComponent<tk2dSprite> ().spriteId);
		hud.setStickyUpSprite ();
		Assert.Equal (14, Find ("stickyButton").GetComponent<tk2dSprite> ().spriteId);
		hud.disableEnableHudCamera ();
		Assert.NotEqual (0, hud.hudCamera.camera.cullingMask & 1 << LayerMask.NameToLayer ("HUDLayer"));
	}

	[Fact]
	public void MenuUnlocksEpisode2AtLevel15 () {
		PlayerPrefs.SetInt ("LatestLevel", 15);
		Application.LoadLevel ("Menu");
		Assert.True (Find ("episode2ActiveButton").activeSelf);
		Assert.False (Find ("episode2InactiveButton").activeSelf);
		PlayerPrefs.SetInt ("LatestLevel", 14);
		Application.LoadLevel ("Menu");
		Assert.False (Find ("episode2ActiveButton").activeSelf);
		Assert.True (Find ("episode2InactiveButton").activeSelf);
	}

	[Fact]
	public void MenuTabsSwitchTheEpisodePanels () {
		Application.LoadLevel ("Menu");
		GameObject modes = Find ("GameModes");
		modes.SendMessage ("OnEpisode1");
		Assert.True (Find ("CampaignDown").activeSelf && Find ("campaignLevels").activeSelf);
		Assert.False (Find ("SurvivalDown").activeSelf || Find ("TrainingDown").activeSelf || Find ("episode2Levels").activeSelf);
		modes.SendMessage ("OnEpisode2");
		Assert.True (Find ("SurvivalDown").activeSelf && Find ("episode2Levels").activeSelf);
		Assert.False (Find ("CampaignDown").activeSelf || Find ("TrainingDown").activeSelf || Find ("campaignLevels").activeSelf);
	}

	[Fact]
	public void ResolveTextSizeFillsEachLineUpToItsLength () {
		Assert.Equal ("aaa bbb\nccc", Constants.ResolveTextSize ("aaa bbb ccc", 7));
	}
}
