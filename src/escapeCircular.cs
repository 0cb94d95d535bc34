using UnityEngine;

public class escapeCircular : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Unlocks rotation before loading CircularPro, since other screens here lock
			// orientation.
			Screen.orientation = ScreenOrientation.AutoRotation;
			Application.LoadLevel ("CircularPro");
		}
	}
}
