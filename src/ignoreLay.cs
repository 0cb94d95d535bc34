using UnityEngine;
using UnityEngine.UI;

public class ignoreLay : MonoBehaviour {
	public LayoutElement lElement;
	// Use this for initialization
	void Start () {
		// Lets this element be placed freely, outside its parent layout group.
		lElement.ignoreLayout = true;
	}
}
