using UnityEngine;

public class Sniper3DEnemyHandler : MonoBehaviour {
	public int totalEnemies;

	void Awake () {
		Constants.resetLevelKP ();
	}
}
