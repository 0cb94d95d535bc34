/*
 * Repeatedly downloads url into one reused texture, showing it as a fresh sprite on this object's
 * Image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class testImageUpload : MonoBehaviour {
	private string url ="http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";

	IEnumerator Start(){
		Texture2D tex = new Texture2D (320, 320);
		Sprite image = null;
		while (true) {
			WWW www =new WWW(url);
			yield return www;
			www.LoadImageIntoTexture(tex);
			// Frees the previous sprite; null on the first pass.
			Destroy (image);
			image = Sprite.Create (tex, new Rect ( 0 , 0, tex.width , tex.height ) , new Vector2 ( 0.5f, 0.5f));
			GetComponent<Image>().sprite = image;	
		}
	}
}
