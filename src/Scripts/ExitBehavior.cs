using UnityEngine;

public class ExitBehavior : MonoBehaviour {
	public static event System.Action OnGameOver;

	public void OnTargetEscaped () {
		if (OnGameOver != null) { OnGameOver (); }
	}
}
