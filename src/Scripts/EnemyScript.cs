using UnityEngine;

public class EnemyScript : MonoBehaviour {
	public static event System.Action OnEnemyKilled;

	public void Die () {
		gameObject.SetActive (false);
		Constants.incrementLevelKP ();
		if (OnEnemyKilled != null) { OnEnemyKilled (); }
	}
}
