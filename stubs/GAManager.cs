// Stand-in for GameAnalytics: design events are logged to the console.
using UnityEngine;

public class GAManager : SingeltonBase<GAManager> {
	public void LogDesignEvent (string eventName) {
		Debug.Log ("GameAnalytics: " + eventName);
	}
}
