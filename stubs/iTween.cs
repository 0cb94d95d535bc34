// A plain stand-in for iTween, with only MoveTo: a straight move, an equal part of what is left a frame.
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 to;
	float frames;

	// A new move of the same object replaces the one still running.
	public static void MoveTo (GameObject target, Vector3 position, float time) {
		var tween = target.components.OfType<iTween> ().FirstOrDefault () ?? target.AddComponent<iTween> ();
		(tween.to, tween.frames) = (position, time * 60);
	}

	void Update () {
		var p = transform.position;
		float t = frames > 1 ? 1 / frames-- : 1;
		transform.position = new Vector3 (p.x + (to.x - p.x) * t, p.y + (to.y - p.y) * t, p.z + (to.z - p.z) * t);
	}
}
