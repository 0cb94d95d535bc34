/*
 * Shows the popup object, then loads the sellanexArNew scene.
 */
using UnityEngine;

public class loadArPopup : MonoBehaviour {
	public GameObject popbutton;

	public void setPopup(){
		popbutton.SetActive(true);
		Application.LoadLevel ("sellanexArNew");
	}
}
