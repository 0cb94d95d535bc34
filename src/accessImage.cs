using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class accessImage : MonoBehaviour {
	public WWW wImage;
	private Texture2D tempTex;
	public RawImage gImage;
	private string imgurl = "https://upload.wikimedia.org/wikipedia/en/6/69/Audi_R8_3_Quarter.jpg";

	IEnumerator Start() {
		// Repeats forever: each pass loads the image into a new 1x1 texture, which LoadImageIntoTexture
		// resizes, and only then shows it, so gImage keeps the last image until the next is loaded.
		while (true) {
			tempTex = new Texture2D (1, 1, TextureFormat.RGBA32, false);
			wImage = new WWW (imgurl);
			yield return wImage;
			wImage.LoadImageIntoTexture (tempTex);
			Destroy (gImage.texture);
			gImage.texture = tempTex;
		}
	}
}
