using UnityEngine;

public class Sniper3DGameplayTutorialManager : MonoBehaviour {
	public const int SlowMoTutorialNum = 3;

	public bool TutorialIsSlowMoPressed;
	public GameObject slowMoHint;
	public GameObject zoomHint;

	public void slowMo () {
		slowMoHint.SetActive (false);
		Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial (true);
	}

	public void ReInforceZoom () {
		zoomHint.SetActive (true);
		Sniper3DTutorialPreferenceManager.SetHasBeenThroughGamePlayTutorial3 (true);
	}
}
