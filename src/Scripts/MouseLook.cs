using UnityEngine;

public class MouseLook : MonoBehaviour {
	public void StartSloMo () {
		Time.timeScale = 0.3f;
		Invoke ("EndSloMo", 1.5f);
	}

	void EndSloMo () {
		Time.timeScale = 1;
		FindObjectOfType<HudScript> ().AllowSloMo ();
	}
}
