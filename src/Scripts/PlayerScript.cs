using UnityEngine;

public class PlayerScript : MonoBehaviour {
	public static event System.Action OnShieldDisaled;
	public static event System.Action OnGameOver;

	public float playerCurrentHealth = 100;
	public float MaxHealth = 100;
	public tk2dSprite hitSprite;
	public GameObject GameItems;
	public GameObject shield;

	public float getHealth () {
		return playerCurrentHealth;
	}

	public void setHealth (float health) {
		playerCurrentHealth = health;
		FindObjectOfType<HudScript> ().updateHealthBar ();
		if (health <= 0 && OnGameOver != null) { OnGameOver (); }
	}

	public void enableShield () {
		shield.SetActive (true);
		Invoke ("disableShield", 10);
	}

	void disableShield () {
		shield.SetActive (false);
		if (OnShieldDisaled != null) { OnShieldDisaled (); }
	}

	public void updatePlayerDetails () {
		FindObjectOfType<HudScript> ().updateHUD ();
	}
}
