using UnityEngine;

public class setScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Locks portrait when this scene starts, overriding orientation set by earlier scenes.
		Screen.orientation=ScreenOrientation.Portrait;
	}
}
