using UnityEngine;

public class AnimateTweenUsingPositionArray : MonoBehaviour {
	public Vector3[] positions;

	public void MoveToPostion (int index, bool useEstimatedTime, float time) {
		LeanTween.moveLocal (gameObject, positions [index], time).setUseEstimatedTime (useEstimatedTime);
	}
}
