// A plain stand-in for the Unity engine: only what the game's scripts and the example (the engine's part) use.
// What the player would see or hear is kept where it can be printed and read: Application.loadedLevelName,
// Image.color, AudioSource.played and Transform.eulerAngles.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		internal List<Component> components = new List<Component> ();
		bool active = true;
		public Transform transform;

		public GameObject () {
			transform = AddComponent<Transform> ();
		}
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public void SetActive (bool value) {
			active = value;
		}
		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		// Calls the method of that name on each component that has one, as the engine sends Start and Update.
		public void SendMessage (string methodName) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A component without the method is skipped silently, unlike Unity, which by
				// default logs an error for a message with no receiver.
				if (method != null)
					method.Invoke (component, null);
			}
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component {
			return gameObject.components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;

		public static void print (object message) {
			System.Console.WriteLine (message);
		}
		// Runs the routine through at once; WaitForSeconds waits for nothing here.
		public void StartCoroutine (IEnumerator routine) {
			while (routine.MoveNext ()) {
			}
		}
		// Nothing is left running, so there is nothing to stop.
		public void StopCoroutine (IEnumerator routine) {
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) {
		}
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			// The point is ignored and position never moves, unlike Unity, which also swings the
			// position around the point.
			eulerAngles = new Vector3 (eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
		}
	}

	public class AudioClip {
	}

	public class AnimationClip {
	}

	public class AudioSource : Component {
		public List<(AudioClip clip, float volume)> played = new List<(AudioClip clip, float volume)> ();

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			played.Add ((clip, volumeScale));
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static Color black { get { return new Color (0, 0, 0, 1); } }
		public override string ToString () {
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
		public void Normalize () {
			float length = (float)System.Math.Sqrt (x * x + y * y);
			if (length > 0) {
				x /= length;
				y /= length;
			}
		}
		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z = 0) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}
		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	// What the engine's part sets for each frame: the touches, the mouse position and whether button 0 went down or up.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;

		public static Touch GetTouch (int index) {
			return touches[index];
		}
		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}
		public static bool GetMouseButtonUp (int button) {
			return button == 0 && mouseUp;
		}
	}
}

namespace UnityEngine.UI {
	public class Image : MonoBehaviour {
		public Color color = new Color (1, 1, 1, 1);

		// Takes the colour at once: the stand-in draws nothing, so there is no fade to wait for.
		public void CrossFadeColor (Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) {
			color = targetColor;
		}
	}
}
