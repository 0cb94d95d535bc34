// The example does the scene's part: it builds one scene and plays it 8 s, then 1 s after each
// argument, a key (Escape) or a button (a public method, as loadCity2).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program {
	/// <summary>
	/// Each call makes a new GameObject that holds only one component of T. The GameObject
	/// constructor adds it to GameObject.all, so Engine.Play will start and update it.
	/// </summary>
	public static T Add<T> () where T : MonoBehaviour, new () => new GameObject ().AddComponent<T> ();

	/// <summary>
	/// The returned object has no components. Callers read its activeSelf later to see whether the
	/// scene's code turned it on.
	/// </summary>
	public static GameObject Hidden () {
		var panel = new GameObject ();
		panel.SetActive (false);
		return panel;
	}

	/// <summary>
	/// Each public field of loadCityContact gets its own hidden object. Shown can then report just
	/// the fields whose object the component made active.
	/// </summary>
	public static loadCityContact Cities () {
		var cities = Add<loadCityContact> ();
		foreach (var panel in typeof (loadCityContact).GetFields ())
			panel.SetValue (cities, Hidden ());
		return cities;
	}

	/// <summary>
	/// Casts every public field to GameObject, so it fails if loadCityContact has a public field of
	/// any other type.
	/// </summary>
	public static string Shown (loadCityContact cities) => string.Join (" ", typeof (loadCityContact).GetFields ().Where (p => ((GameObject) p.GetValue (cities)).activeSelf).Select (p => p.Name));

	static void Main (string[] args) {
		Add<spScTimer> ();
		Add<setScreen> ();
		var scanner = Add<scannerEffect> ();
		scanner.ScanLine1 = new GameObject ();
		scanner.ScanLine2 = new GameObject ();
		Add<escapeCircular> ();
		var popup = Add<loadArPopup> ();
		popup.popbutton = Hidden ();
		var cities = Cities ();
		var lay = Add<ignoreLay> ();
		lay.lElement = Add<LayoutElement> ();
		var access = Add<accessImage> ();
		access.gImage = Add<RawImage> ();
		var image = Add<testImageUpload> ().gameObject.AddComponent<Image> ();
		Engine.Play (8);
		// The first pass uses the name splash with Play(0), which runs no frames, so it prints the
		// state after the first 8 s.
		foreach (var arg in args.Prepend ("splash")) {
			// An argument that parses as a KeyCode is pressed for the next frame only, because
			// Play clears Input.keys after each frame. Any other argument is invoked as a public
			// parameterless method on the popup and on the cities, and is skipped where GetMethod
			// finds none.
			if (Enum.TryParse (arg, out KeyCode key))
				Input.keys.Add (key);
			else
				foreach (var button in new MonoBehaviour[] { popup, cities })
					button.GetType ().GetMethod (arg)?.Invoke (button, null);
			Engine.Play (arg == "splash" ? 0 : 1);
			Console.WriteLine ($"{arg}: {Application.loadedLevelName} {Screen.orientation}, shown [{Shown (cities)}] popbutton {popup.popbutton.activeSelf}, scan {scanner.ScanLine1.transform.position.x:0} {scanner.ScanLine2.transform.position.y:0}, images {access.gImage.texture.width}x{access.gImage.texture.height} {image.sprite.texture.width}x{image.sprite.texture.height}, ignoreLayout {lay.lElement.ignoreLayout}");
		}
	}
}
