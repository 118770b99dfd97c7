// Stand-in for 2D Toolkit: a sprite keeps the id it is set to; the camera hands on its Camera.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public int spriteId;

	public void SetSprite (int newSpriteId) {
		spriteId = newSpriteId;
	}
}

public class tk2dCamera : MonoBehaviour {
	public Camera camera { get { return GetComponent<Camera> (); } }
}
