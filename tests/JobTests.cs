/*
 * Checks each scene script by building it on fresh objects with Program's helpers, playing frames
 * through Engine.Play, and then reading the static Screen and Application state or the fields the
 * script was given. The stub engine keeps everything in statics, so the constructor's reset is
 * what stops one test from seeing another's objects or level name. Play turns seconds into whole
 * frames at 60 a second, and the timing bounds rely on that.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

public class JobTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test. Without clearing
	/// GameObject.all, objects from earlier tests would keep updating.
	/// </summary>
	public JobTests () {
		GameObject.all.Clear ();
		Screen.orientation = default;
		Application.loadedLevelName = null;
	}

	[Fact]
	public void SplashLoadsHomescreenAfterDelay () {
		Add<spScTimer> ();
		// 6.9 s rounds to 414 frames and the next 0.2 s adds 12, so the load must happen between
		// frame 414 and frame 426, about 7 s in.
		Engine.Play (6.9f);
		Assert.Equal (ScreenOrientation.Portrait, Screen.orientation);
		Assert.Null (Application.loadedLevelName);
		Engine.Play (0.2f);
		Assert.Equal ("Homescreen", Application.loadedLevelName);
	}

	[Fact]
	public void SetScreenLocksPortrait () {
		Add<setScreen> ();
		Engine.Play (0.1f);
		Assert.Equal (ScreenOrientation.Portrait, Screen.orientation);
	}

	[Fact]
	public void ScannerSweepsToTheFarEdgeAndBack () {
		var scanner = Add<scannerEffect> ();
		scanner.ScanLine1 = new GameObject ();
		scanner.ScanLine2 = new GameObject ();
		scannerEffect.timer = 0.5f;
		List<float> xs = new (), ys = new ();
		// Playing one frame at a time records both lines' positions after every frame.
		for (int frame = 0; frame < 70; frame++) {
			Engine.Play (1 / 60f);
			xs.Add (scanner.ScanLine1.transform.position.x);
			ys.Add (scanner.ScanLine2.transform.position.y);
		}
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		foreach (var (path, edge) in new[] { (xs, Screen.width), (ys, Screen.height) }) {
			// far is the first frame in which a line comes within 20 px of its edge, x = 780 or y
			// = 460. It must fall in frames 25 to 35, and after it the line must come back to
			// within 20 of zero.
			int far = path.FindIndex (p => p >= edge - 20);
			Assert.InRange (far, 25, 35);
			Assert.Contains (path.Skip (far), p => p <= 20);
		}
	}

	[Fact]
	public void EscapeLoadsCircularPro () {
		Add<escapeCircular> ();
		Engine.Play (0.1f);
		Assert.Null (Application.loadedLevelName);
		// The first 0.1 s without a key shows that nothing loads on its own. The key then lasts
		// only the single frame played next.
		Input.keys.Add (KeyCode.Escape);
		Engine.Play (1 / 60f);
		Assert.Equal (ScreenOrientation.AutoRotation, Screen.orientation);
		Assert.Equal ("CircularPro", Application.loadedLevelName);
	}

	[Fact]
	public void PopupShowsButtonAndLoadsAr () {
		var popup = Add<loadArPopup> ();
		popup.popbutton = Hidden ();
		// This is called directly, with no frame played, so its effects must be immediate.
		popup.setPopup ();
		Assert.True (popup.popbutton.activeSelf);
		Assert.Equal ("sellanexArNew", Application.loadedLevelName);
	}

	[Fact]
	public void CityContactShowsOnlyChosenPanels () {
		var cities = Cities ();
		// One frame runs Start and the first Update. Together they must leave exactly zoneA and
		// zoneB active out of the hidden panels.
		Engine.Play (1 / 60f);
		Assert.Equal ("zoneA zoneB", Shown (cities));
		// These calls also take effect without a frame, and each one hides the panels the previous
		// one showed.
		cities.loadCity3 ();
		Assert.Equal ("city3", Shown (cities));
		cities.loadZone ();
		Assert.Equal ("zoneA zoneB", Shown (cities));
	}

	[Fact]
	public void IgnoreLaySetsIgnoreLayout () {
		var lay = Add<ignoreLay> ();
		lay.lElement = Add<LayoutElement> ();
		Engine.Play (0.1f);
		Assert.True (lay.lElement.ignoreLayout);
	}

	[Fact]
	public void WebImagesAreShown () {
		var access = Add<accessImage> ();
		access.gImage = Add<RawImage> ();
		var image = Add<testImageUpload> ().gameObject.AddComponent<Image> ();
		// 60 frames must be enough for both images to be loaded and assigned. The expected sizes
		// are those of the images the two components read.
		Engine.Play (1);
		Assert.Equal ((64, 32), (access.gImage.texture.width, access.gImage.texture.height));
		Assert.Equal ((48, 48), (image.sprite.texture.width, image.sprite.texture.height));
	}
}
