// One test a job of ../shared/JOBS.md, each on the example's scene, sent Start, frames and clicks as the example sends them.
// The stand-in's PlayerPrefs and Input are static, so the tests share one class and never run side by side.
using UnityEngine;
using Xunit;

/// <summary>
/// Checks each level-select behaviour by building a fresh Scene per case, so PlayerPrefs is cleared
/// and saved values are given as name=value. Actions go through Act or Swipe, which is how the
/// example drives the screen. Results are read back through Scene.Shown, the image, the audio log,
/// PlayerPrefs and the loaded level name.
/// </summary>
public class JobTests {
	[Fact]
	public void OpeningHidesTheSavedLocksAndTheFade () {
		Scene scene = new Scene ("glob=3");
		// With glob=3 saved, levels 1 to 3 are expected unlocked after Start and 4 to 10 still
		// locked.
		Assert.Equal (new[] { 4, 5, 6, 7, 8, 9, 10 }, Scene.Shown (scene.level.lck));
		Assert.False (scene.image.enabled);
	}

	[Fact]
	public void PickingALevelFadesPlaysTheSoundSavesTheQuestAndLoads () {
		// A new Scene each pass, so the audio log and PlayerPrefs hold only this click; L1 expects
		// Quest 0.
		for (int level = 1; level <= 10; level++) {
			Scene scene = new Scene ();
			scene.Act ("L" + level);
			Assert.True (scene.image.enabled);
			Assert.Equal (Color.black, scene.image.color);
			Assert.Equal (new[] { (scene.level.button_sound, 0.7f) }, scene.audio.played);
			Assert.Equal (level - 1, PlayerPrefs.GetInt ("Quest"));
			Assert.Equal ("Loading", Application.loadedLevelName);
		}
	}

	[Fact]
	public void ButtonsTurnOnePageAtATime () {
		Scene scene = new Scene ();
		string[] buttons = { "Next", "Next1", "Next2", "Back2", "Back1", "back" };
		// Each entry is the one page expected after the button at the same index.
		int[] pages = { 2, 3, 4, 3, 2, 1 };
		for (int i = 0; i < buttons.Length; i++) {
			scene.Act (buttons[i]);
			Assert.Equal (new[] { pages[i] }, Scene.Shown (scene.pages));
		}
		Assert.Equal (6, scene.audio.played.Count);
	}

	[Fact]
	public void SwipesTurnOnePageAndADownwardSwipeNone () {
		Scene scene = new Scene ("Lock_F=4");
		scene.Act ("swipe-left");
		scene.Act ("swipe-left");
		Assert.Equal (new[] { 3 }, Scene.Shown (scene.pages));
		scene.Act ("swipe-right");
		Assert.Equal (new[] { 2 }, Scene.Shown (scene.pages));
		// Mostly downward: dx 50, dy -300 must leave page 2.
		scene.Swipe (50, -300);
		Assert.Equal (new[] { 2 }, Scene.Shown (scene.pages));
		Assert.Equal (4, scene.level.lock_);
	}

	[Theory]
	[InlineData ("unLocking", 2, new[] { 1, 3, 4, 5, 6, 7, 8, 9, 10 })]
	[InlineData ("saved", 4, new[] { 5, 6, 7, 8, 9, 10 })]
	[InlineData ("off_lock", 3, new[] { 5, 6, 7, 8, 9, 10 })]
	public void UnlockingHidesTheLocksLock_FNames (string button, int lockF, int[] locked) {
		Scene scene = new Scene ("Lock_F=" + lockF);
		scene.Act (button);
		Assert.Equal (locked, Scene.Shown (scene.level.lck));
	}

	[Fact]
	public void TheObjectSpinsAboutTheUpAxisEachFrame () {
		Scene scene = new Scene ();
		scene.Frame ();
		scene.Frame ();
		// Three steps of 50 × 0.02 make 3 degrees, compared to three decimal places.
		Assert.Equal (3 * 50f * Time.deltaTime, scene.spinner.eulerAngles.y, 3);
	}
}
