// The start: it does the engine's part. It builds the scenes in code, loads one, presses the buttons
// typed on standard input and prints what changed on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Program {
	static Dictionary<GameObject, string> shown = new Dictionary<GameObject, string> ();

	public static void RegisterScenes () {
		Application.scenes ["Gameplay"] = BuildGameplay;
		Application.scenes ["Menu"] = BuildMenu;
		Application.scenes ["LoadingScene"] = () => Add<SwitchScreenScript> ("LoadingScene");
	}

	static void BuildGameplay () {
		HudScript hud = Add<HudScript> ("HUD");
		hud.gameObject.AddComponent<TapdaqCaller> ();
		hud.gameObject.AddComponent<ShowTapdaq> ();
		hud.mine = Add<PowerMineScript> ("mine");
		hud.mine.mines = new GameObject[] { new GameObject ("mine1"), new GameObject ("mine2") };
		Wire (hud, 4);
		hud.hudCamera.gameObject.AddComponent<Camera> ();
		hud.stickyButton.AddComponent<tk2dSprite> ();
		hud.stickyButton.AddComponent<AnimateTweenUsingPositionArray> ().positions = new Vector3[1];
		Add<SoundManager> ("SoundManager").sounds = new AudioSource[] { Add<AudioSource> ("MENU_BG"), Add<AudioSource> ("PANIC") };
		Add<MouseLook> ("MouseLook");
		Wire (Add<SquadSwitcher> ("Squad"), 4);
		Wire (Add<Sniper3DGameplayTutorialManager> ("Tutorial"), 0);
		Add<ExitBehavior> ("Exit");
		Add<FiringRangeDummy> ("Dummy");
		Add<Sniper3DEnemyHandler> ("Enemies").totalEnemies = 3;
		for (int enemy = 1; enemy <= 3; enemy++) {
			Add<EnemyScript> ("enemy" + enemy);
		}
		foreach (string name in new string[] { "store", "airstrike", "mine1", "mine2", "shield", "pausePanel", "levelFailComplete",
				"distaceShot", "headShot", "wingShot", "CivilianWarning", "zoomHint", "zoomScope" }) {
			Application.objects.Find (o => o.name == name).SetActive (false);
		}
	}

	static void BuildMenu () {
		MainMenu menu = Wire (Add<MainMenu> ("MainMenu"), 0);
		GameModes modes = Add<GameModes> ("GameModes");
		modes.menuScript = menu;
		Wire (modes, 3);
	}

	static T Add<T> (string name) where T : Component {
		return new GameObject (name).AddComponent<T> ();
	}

	// Gives each empty object field of the script a new object named after the field (count of them for arrays).
	static T Wire<T> (T script, int count) {
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType () : field.FieldType;
			if (field.GetValue (script) != null || type != typeof (GameObject) && !type.IsSubclassOf (typeof (Component))) {
				continue;
			}
			if (!field.FieldType.IsArray) {
				field.SetValue (script, Make (field.Name, type, count));
				continue;
			}
			Array parts = Array.CreateInstance (type, count);
			for (int part = 0; part < count; part++) {
				parts.SetValue (Make (field.Name + (part + 1), type, count), part);
			}
			field.SetValue (script, parts);
		}
		return script;
	}

	static object Make (string name, Type type, int count) {
		GameObject gameObject = new GameObject (name);
		if (type == typeof (GameObject)) {
			return gameObject;
		}
		Component component = gameObject.AddComponent (type);
		TextMesh textMesh = component as TextMesh;
		if (textMesh) {
			textMesh.text = name;
		}
		return Wire (component, count);
	}

	static void Print () {
		foreach (GameObject gameObject in Application.objects) {
			TextMesh textMesh = gameObject.GetComponent<TextMesh> ();
			string state = (gameObject.activeSelf ? "on" : "off") + " scale " + gameObject.transform.localScale.x.ToString ("0.##", CultureInfo.InvariantCulture)
				+ (textMesh ? " \"" + textMesh.text.Replace ("\n", "|") + "\"" : "");
			string last;
			if (!shown.TryGetValue (gameObject, out last) || last != state) {
				shown [gameObject] = state;
				Console.WriteLine ("  " + gameObject.name + ": " + state);
			}
		}
	}

	public static void Main (string[] args) {
		RegisterScenes ();
		Constants.Selected_Level = args.Length > 1 ? int.Parse (args [1]) : 1;
		Application.LoadLevel (args.Length > 0 ? args [0] : "Gameplay");
		Application.Run (1);
		Print ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Trim ().Split (' ', 3);
			float seconds;
			GameObject target = GameObject.Find (words [0]);
			if (words.Length == 1 && float.TryParse (words [0], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Application.Run (seconds);
			} else if (target == null) {
				Console.WriteLine ("No object " + words [0]);
			} else if (words.Length == 1) {
				Console.WriteLine ("No method for " + words [0]);
			} else {
				target.SendMessage (words [1], words.Length > 2 ? words [2] : null);
				Application.Run (0);
			}
			Print ();
		}
		PlayerPrefs.Save ();
	}
}
