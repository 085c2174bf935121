// The engine's part for the level-select screen: sets the scene up as it would hold it, sends Start and Update,
// and hands in the player's clicks and swipes.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene {
	public Happy_level level;
	public AudioSource audio;
	public GameObject[] pages;
	public Image image;
	public Transform spinner;
	GameObject[] scripted;

	// A fresh install, then the saved progress given as name=value, then Start sent to every script.
	public Scene (params string[] prefs) {
		// PlayerPrefs is static and outlives a Scene, so it is cleared first or an earlier scene's
		// progress would leak into this one.
		PlayerPrefs.DeleteAll ();
		Application.LoadLevel ("LevelSelect");
		// A fixed frame time makes every Update advance by the same amount, so printed results
		// repeat from run to run.
		Time.deltaTime = 0.02f;
		GameObject screen = new GameObject ();
		level = screen.AddComponent<Happy_level> ();
		audio = screen.AddComponent<AudioSource> ();
		level.button_sound = new AudioClip ();
		pages = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			pages[i] = new GameObject ();
			// The screen opens on page 1 only.
			pages[i].SetActive (i == 0);
		}
		level.panal1 = pages[0];
		level.panal2 = pages[1];
		level.panal3 = pages[2];
		level.Panal4 = pages[3];
		level.lck = new GameObject[10];
		for (int i = 0; i < 10; i++)
			level.lck[i] = new GameObject ();
		image = level.image = new GameObject ().AddComponent<Image> ();
		spinner = new GameObject ().AddComponent<NewBehaviourScript> ().transform;
		// Only these two objects get Start and Update; the pages, locks and image are only set
		// active or read.
		scripted = new GameObject[] { screen, spinner.gameObject };
		foreach (string pref in prefs) {
			string[] nameValue = pref.Split ('=');
			// A value that is not an integer makes int.Parse throw; with "a=b=c" only "b" is used.
			PlayerPrefs.SetInt (nameValue[0], int.Parse (nameValue[1]));
		}
		// Start comes after the prefs so the scripts read the saved progress.
		foreach (GameObject o in scripted)
			o.SendMessage ("Start");
	}

	// One player action: a button of Happy_level clicked, then one frame; or a swipe over two frames.
	public void Act (string action) {
		if (action == "swipe-left")
			Swipe (-300, 0);
		else if (action == "swipe-right")
			Swipe (300, 0);
		else {
			// Only public methods are found, and the name must match its case exactly; a method
			// that takes parameters throws on Invoke.
			MethodInfo button = typeof (Happy_level).GetMethod (action);
			if (button == null)
				throw new ArgumentException ("Happy_level has no button " + action);
			button.Invoke (level, null);
			Frame ();
		}
	}

	// The finger, and the mouse it moves, go down in one frame and come up moved by (dx, dy) in the next.
	public void Swipe (float dx, float dy) {
		Hand (TouchPhase.Began, 500, 400);
		Input.mouseDown = true;
		Frame ();
		// The touch comes up 300 along x for a swipe, in a frame after the one it went down in.
		Hand (TouchPhase.Ended, 500 + dx, 400 + dy);
		Input.mouseUp = true;
		Frame ();
	}

	void Hand (TouchPhase phase, float x, float y) {
		Input.mousePosition = new Vector3 (x, y);
		Input.touches = new Touch[] { new Touch { phase = phase, position = new Vector2 (x, y) } };
	}

	public void Frame () {
		foreach (GameObject o in scripted)
			if (o.activeSelf)
				o.SendMessage ("Update");
		// Cleared after each frame so a touch or a button edge is seen in one frame only.
		Input.touches = new Touch[0];
		Input.mouseDown = Input.mouseUp = false;
	}

	// The numbers, from 1, of the objects that are active: the page shown, the levels still locked.
	public static int[] Shown (GameObject[] objects) {
		// For example, objects active at index 0 and 3 give {1, 4}.
		return Enumerable.Range (1, objects.Length).Where (i => objects[i - 1].activeSelf).ToArray ();
	}

	public override string ToString () {
		return "page " + string.Join (",", Shown (pages))
			+ " | locked " + string.Join (" ", Shown (level.lck))
			+ " | fade " + (image.enabled ? "on " : "off ") + image.color
			+ " | sounds " + string.Join (" ", audio.played.Select (p => p.volume))
			+ " | Quest " + PlayerPrefs.GetInt ("Quest")
			+ " | scene " + Application.loadedLevelName
			+ " | spin " + spinner.eulerAngles.y;
	}
}
