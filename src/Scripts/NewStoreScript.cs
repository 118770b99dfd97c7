using UnityEngine;

public class NewStoreScript : MonoBehaviour {
	public static event System.Action OnStorePlayPressed;

	public void OnPlayPressed () {
		gameObject.SetActive (false);
		if (OnStorePlayPressed != null) { OnStorePlayPressed (); }
	}
}
