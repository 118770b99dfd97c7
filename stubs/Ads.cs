// Stand-in for the ad services (AdMob, Chartboost, Tapdaq): requests are logged and no ad ever loads.
using System;
using UnityEngine;

public class AdManager {
	public static void RequestAdMobInterstitial () {
		Debug.Log ("AdMob: interstitial requested, none loaded");
	}

	public static void showChartBoost () {
		Debug.Log ("Chartboost: no ad loaded");
	}

	public static void ShowAdmonInterstitial () {
		Debug.Log ("AdMob: no interstitial loaded");
	}
}

public class TapdaqCaller : MonoBehaviour {
	public event Func<int> CurrentLevel;
}

public class ShowTapdaq : MonoBehaviour {
	public event Func<int> CurrentLevel;
	public event Action onAdClose;
	public TapdaqManager tapdaqManager = new TapdaqManager ();

	public void ShowTapDaqAd () {
		Debug.Log ("Tapdaq: no ad loaded for level " + CurrentLevel ());
	}
}

public class TapdaqManager {
	public TapdaqAd PH2_Ad = new TapdaqAd ();
}

public class TapdaqAd {
	public bool isloaded;
}
