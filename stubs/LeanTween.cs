// Stand-in for LeanTween: when a tween's time is up its end value is set, then its callback runs.
using System;
using UnityEngine;

public class LTDescr {
	Timer timer;
	Action onComplete;

	public LTDescr (float time, Action setEndValue) {
		timer = Application.After (time, () => {
			setEndValue ();
			if (onComplete != null) { onComplete (); }
		});
	}

	public LTDescr setUseEstimatedTime (bool useEstimatedTime) {
		timer.realTime = useEstimatedTime;
		return this;
	}

	public LTDescr setOnComplete (Action onComplete) {
		this.onComplete = onComplete;
		return this;
	}
}

public class LeanTween {
	public static LTDescr scale (GameObject gameObject, Vector3 to, float time) {
		return new LTDescr (time, () => gameObject.transform.localScale = to);
	}

	public static LTDescr moveLocal (GameObject gameObject, Vector3 to, float time) {
		return new LTDescr (time, () => gameObject.transform.localPosition = to);
	}
}
