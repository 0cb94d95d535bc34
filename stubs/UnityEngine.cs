// A plain stand-in for the Unity engine, with only what src/ uses. Nothing is drawn; Engine.Play
// plays frames of 1/60 s.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageSharp;

namespace UnityEngine {
	public static class Engine {
		public static int frame;

		public static void Play (float seconds) {
			for (int n = (int) Math.Round (seconds * 60); n > 0; n--, frame++) {
				var live = GameObject.all.Where (g => g.activeSelf).SelectMany (g => g.components).ToList ();
				foreach (var b in live.Where (b => !b.started))
					b.started = b.Call ("Start");
				live.ForEach (b => b.Call ("Update"));
				live.ForEach (b => b.Resume ());
				Input.keys.Clear ();
			}
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject;
		internal bool started;
		Dictionary<IEnumerator, int> waits = new ();
		public Transform transform => gameObject.transform;
		/// <summary>
		/// This stub does nothing, unlike Unity, which removes the object or component at the end
		/// of the frame.
		/// </summary>
		public static void Destroy (object o) { }
		public T GetComponent<T> () => gameObject.components.OfType<T> ().FirstOrDefault ();

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				waits[routine] = Engine.frame + (routine.Current is WaitForSeconds w ? (int) Math.Ceiling (w.seconds * 60) : 1);
			else
				waits.Remove (routine);
		}

		internal bool Call (string name) {
			if (GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null) is IEnumerator routine)
				StartCoroutine (routine);
			return true;
		}

		internal void Resume () {
			foreach (var routine in waits.Keys.Where (r => waits[r] <= Engine.frame).ToList ())
				StartCoroutine (routine);
		}
	}

	public class GameObject {
		public static List<GameObject> all = new ();
		public Transform transform = new ();
		public bool activeSelf = true;
		internal List<MonoBehaviour> components = new ();
		public GameObject () => all.Add (this);
		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : MonoBehaviour, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
	}

	public class Transform { public Vector3 position; }
	public struct Vector2 { public Vector2 (float x, float y) { } }
	public struct Vector3 (float x, float y, float z) { public float x = x, y = y, z = z; }
	public struct Rect { public Rect (float x, float y, float width, float height) { } }
	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, AutoRotation = 5 }
	public enum KeyCode { Escape = 27 }
	public enum TextureFormat { RGBA32 = 4 }
	public class WaitForSeconds (float seconds) { public float seconds = seconds; }

	public static class Screen {
		/// <summary>
		/// These are fixed at 800 by 480 here, unlike Unity, where they give the real screen size
		/// in pixels.
		/// </summary>
		public static int width = 800, height = 480;
		public static ScreenOrientation orientation;
	}

	// The keys pressed in this frame, cleared after it.
	public static class Input {
		public static List<KeyCode> keys = new ();
		public static bool GetKeyDown (KeyCode key) => keys.Contains (key);
	}

	// Scenes are not written: only the level's name is kept.
	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel (string name) => loadedLevelName = name;
	}

	// The image hosts cannot be reached: the URL's path is read below stubs/www/.
	public class WWW (string url) {
		public byte[] bytes = File.ReadAllBytes (AppContext.BaseDirectory + "stubs/www" + new Uri (url).AbsolutePath);

		/// <summary>
		/// This stub takes only the width and height, while Unity also loads the pixels into the
		/// texture.
		/// </summary>
		public void LoadImageIntoTexture (Texture2D texture) {
			var image = ImageResult.FromMemory (bytes, ColorComponents.RedGreenBlueAlpha);
			(texture.width, texture.height) = (image.Width, image.Height);
		}
	}

	public class Texture2D (int width, int height) {
		public int width = width, height = height;
		public Texture2D (int width, int height, TextureFormat format, bool mipChain) : this (width, height) { }
	}

	public class Sprite {
		public Texture2D texture;
		/// <summary>
		/// This stub ignores the rect and the pivot, unlike Unity's sprite.
		/// </summary>
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
	}
}

namespace UnityEngine.UI {
	public class RawImage : MonoBehaviour { public Texture2D texture; }
	public class Image : MonoBehaviour { public Sprite sprite; }
	public class LayoutElement : MonoBehaviour { public bool ignoreLayout; }
}
