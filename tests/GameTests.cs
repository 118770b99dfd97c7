using System.IO;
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

	static bool Active (string name) {
		return Find (name).activeSelf;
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
		Assert.True (Active ("_squadButtons2"));
		Assert.False (Active ("_squadButtons3"));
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
		Assert.True (Active ("airstrike"));
		Assert.Equal (0.67f, Scale ("PowerBar"), 2);
		hud.OnInvulPressed ();
		hud.OnInvulPressed ();
		Assert.True (Active ("shield"));
		Assert.Equal (0.34f, Scale ("PowerBar"), 2);
		hud.OnMinesPressed ();
		Assert.True (Active ("mine1"));
		Assert.Equal (0.01f, Scale ("PowerBar"), 2);

		Application.Run (3.5f);
		Assert.False (Active ("airstrike"));
		Assert.False (Active ("enemy3"));
		Application.Run (7);
		Assert.False (Active ("shield"));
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
	}

	[Fact]
	public void KillsAndDummyHitsUpdateTheCount () {
		Constants.incrementLevelKP ();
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
		Assert.False (Active ("levelFailComplete"));
		Application.Run (0.2f);
		Assert.True (Active ("levelFailComplete"));
		Assert.False (Active ("hudItems"));
		Assert.True (Constants.LevelFail);

		Load (1);
		Find ("Exit").SendMessage ("OnTargetEscaped");
		Application.Run (0.6f);
		Assert.True (Active ("levelFailComplete"));

		HudScript hud = Load (1);
		hud.lvlComplete ();
		Application.Run (0.6f);
		Assert.True (Active ("levelFailComplete"));
		Assert.False (Constants.isGameOver);
		hud.disableLvlComplete ();
		Assert.False (Active ("levelFailComplete"));
		hud.SetFailReasonText ("The target escaped through the north gate");
		Assert.Equal ("The target escaped through the\nnorth gate", Text ("failReasonText"));
	}

	[Fact]
	public void PauseStopsTimeMutesSoundAndQuitsToTheMenu () {
		HudScript hud = Load (1);
		AudioSource music = Find ("MENU_BG").GetComponent<AudioSource> ();
		hud.onBackPause ();
		Assert.Equal (0, Time.timeScale);
		Assert.True (Active ("pausePanel"));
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
		Assert.True (Active ("store"));
		Assert.False (Active ("aim"));
		Assert.Equal (Constants.Android_Scene.STORE, Constants.Current_Scene);
		Find ("store").SendMessage ("OnPlayPressed");
		Assert.False (Active ("store"));
		Assert.True (Active ("aim"));
		Assert.Equal (Constants.Android_Scene.GAMEPLAY, Constants.Current_Scene);
	}

	[Fact]
	public void ShotNoticesShowGrowAndHide () {
		HudScript hud = Load (1);
		hud.ShowHeadShot ();
		hud.ShowWingShot ();
		hud.ShowDistanceShot ();
		hud.RecoilScope ();
		Assert.True (Active ("headShot") && Active ("wingShot") && Active ("distaceShot"));
		Application.Run (0.15f);
		Assert.Equal (1.3f, Scale ("zoomScope"), 2);
		Application.Run (0.45f);
		Assert.Equal (1, Scale ("zoomScope"));
		foreach (string notice in new string[] { "headShot", "wingShot", "distaceShot" }) {
			Assert.False (Active (notice));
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
		Assert.True (Active ("zoomHint"));
		Assert.False (Active ("slowMoHint"));
		Assert.True (Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial ());
		Assert.True (Sniper3DTutorialPreferenceManager.GetHasBeenThroughGamePlayTutorial3 ());

		Find ("zoomHint").SetActive (false);
		PlayerPrefs.SetInt ("HasBeenThroughGamePlayTutorial3", 0);
		hud.SendMessage ("OnSloMoPressed");
		Assert.False (Active ("zoomHint"));
		Application.Run (5.1f);
		Assert.Equal (1, Time.timeScale);
		hud.SendMessage ("OnSloMoPressed");
		Assert.True (Active ("zoomHint"));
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
				Assert.Equal (other == member, Active ("squadMembers" + other));
				Assert.Equal (other == member, Active ("_squadIcons" + other));
			}
			Assert.False (Active ("_squadButtons" + member));
		}
		Assert.True (Active ("_squadButtons1"));
	}

	[Fact]
	public void HudTogglesWarningStickySpriteAndCamera () {
		HudScript hud = Load (1);
		hud.ShowCivilianWarning (true);
		Assert.True (Active ("CivilianWarning"));
		hud.ShowCivilianWarning (false);
		Assert.False (Active ("CivilianWarning"));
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
		Assert.True (Active ("episode2ActiveButton"));
		Assert.False (Active ("episode2InactiveButton"));
		PlayerPrefs.SetInt ("LatestLevel", 14);
		Application.LoadLevel ("Menu");
		Assert.False (Active ("episode2ActiveButton"));
		Assert.True (Active ("episode2InactiveButton"));
	}

	[Fact]
	public void MenuTabsSwitchTheEpisodePanels () {
		Application.LoadLevel ("Menu");
		GameObject modes = Find ("GameModes");
		modes.SendMessage ("OnEpisode1");
		Assert.True (Active ("CampaignDown") && Active ("campaignLevels"));
		Assert.False (Active ("SurvivalDown") || Active ("TrainingDown") || Active ("episode2Levels"));
		modes.SendMessage ("OnEpisode2");
		Assert.True (Active ("SurvivalDown") && Active ("episode2Levels"));
		Assert.False (Active ("CampaignDown") || Active ("TrainingDown") || Active ("campaignLevels"));
	}

	[Fact]
	public void ResolveTextSizeFillsEachLineUpToItsLength () {
		Assert.Equal ("aaa bbb\nccc", Constants.ResolveTextSize ("aaa bbb ccc", 7));
	}

	[Fact]
	public void StartTellsOfAMistypedLineAndReadsOn () {
		StringWriter output = new StringWriter ();
		System.Console.SetOut (output);
		System.Console.SetIn (new StringReader ("HUD\nplayer setHealth\nHUD OnAirStrikePressed\n"));
		Program.Main (new string[0]);
		Assert.Contains ("No method for HUD", output.ToString ());
		Assert.Contains ("Failed to call setHealth", output.ToString ());
		Assert.Contains ("airstrike: on", output.ToString ());
	}
}
