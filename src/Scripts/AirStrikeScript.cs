using UnityEngine;

public class AirStrikeScript : MonoBehaviour {
	public static event System.Action OnAirstrikeComplete;

	public void launchStrike () {
		gameObject.SetActive (true);
		Invoke ("strike", 3);
	}

	void strike () {
		foreach (EnemyScript enemy in FindObjectsOfType<EnemyScript> ()) {
			enemy.Die ();
		}
		gameObject.SetActive (false);
		if (OnAirstrikeComplete != null) { OnAirstrikeComplete (); }
	}
}
