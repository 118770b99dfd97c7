using UnityEngine;

public class SwitchScreenScript : MonoBehaviour {
	public static string Target;

	void Start () {
		Application.LoadLevel (Target);
	}
}
