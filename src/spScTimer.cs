/*
 * Holds a portrait splash for delTime seconds, then loads the Homescreen scene.
 */
using UnityEngine;
using System.Collections;

public class spScTimer : MonoBehaviour {
	public float delTime = 7f;
	
	IEnumerator Start(){
		Screen.orientation = ScreenOrientation.Portrait;
		yield return new WaitForSeconds (delTime);
		Application.LoadLevel ("Homescreen");
	}
}
