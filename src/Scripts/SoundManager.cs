using UnityEngine;

public class SoundManager : MonoBehaviour {
	public enum Sound { MENU_BG, PANIC }

	public static SoundManager INSTANCE;
	public AudioSource[] sounds;

	void Awake () {
		INSTANCE = this;
	}

	public static SoundManager GetInstance () {
		return INSTANCE;
	}

	public void Play (Sound sound) {
		Methods.playSound (sounds [(int)sound]);
	}

	public void StopSound (Sound sound) {
		sounds [(int)sound].Stop ();
	}

	public void StopAllSounds () {
		foreach (AudioSource source in sounds) {
			source.Stop ();
		}
	}
}
