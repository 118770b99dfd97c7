using UnityEngine;

public class FiringRangeDummy : MonoBehaviour {
	public static event System.Action OnDummyHit;

	public void Hit () {
		Constants.incrementLevelKP ();
		if (OnDummyHit != null) { OnDummyHit (); }
	}
}
