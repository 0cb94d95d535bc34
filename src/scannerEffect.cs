/*
 * Sweeps two scan lines across a landscape screen: ScanLine1 horizontally, ScanLine2 vertically,
 * each sent by iTween toward the far edge once within 20 pixels of one.
 */
using UnityEngine;
using System.Collections;

public class scannerEffect : MonoBehaviour {
	public GameObject ScanLine1, ScanLine2;
	/// <summary>
	/// Static, so shared by all instances; each sweep lasts this many seconds.
	/// </summary>
	public static float timer = 6.5f;
	public static bool istracked;

	// Use this for initialization
	void Start () {
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
	
	// Update is called once per frame
	void Update () {
		// While a line stays in an edge band, a new tween starts each frame toward the opposite
		// edge.
		if (ScanLine1.transform.position.x <= 20)
			StartCoroutine (StartScan ());
		else if (ScanLine1.transform.position.x >= Screen.width - 20)
			StartCoroutine (AntiStartScan ());
		if (ScanLine2.transform.position.y <= 20)
			StartCoroutine (StartScan1 ());
		else if (ScanLine2.transform.position.y >= Screen.height - 20)
			StartCoroutine (AntiStartScan1 ());
	}

	IEnumerator StartScan(){
		iTween.MoveTo(ScanLine1, new Vector3(Screen.width, 0f, 0f) , timer);
		yield return null;	
	}

	IEnumerator AntiStartScan(){
		iTween.MoveTo(ScanLine1, new Vector3(0, 0f, 0f) , timer);
		yield return null;
	}

	IEnumerator StartScan1(){
		iTween.MoveTo(ScanLine2, new Vector3(0, Screen.height, 0f) , timer);
		yield return null;
	}

	IEnumerator AntiStartScan1(){
		iTween.MoveTo(ScanLine2, new Vector3(0, 0, 0f) , timer);
		yield return null;
	}
}
