using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class accessImage : MonoBehaviour {
	public WWW wImage;
	private Texture2D tempTex;
	public RawImage gImage;
	private string imgurl = "https://upload.wikimedia.org/wikipedia/en/6/69/Audi_R8_3_Quarter.jpg";

	IEnumerator Start() {
		// Repeats forever: each pass assigns a new 1x1 texture, which LoadImageIntoTexture resizes
		// to the downloaded image.
		while (true) {
			gImage.texture = new Texture2D (1, 1, TextureFormat.RGBA32, false);
			tempTex = gImage.texture as Texture2D;
			wImage = new WWW (imgurl);
			yield return wImage;
			wImage.LoadImageIntoTexture (tempTex);
		}
	}
}
