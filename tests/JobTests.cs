// One test a job of ../shared/JOBS.md, each on the example's scene, sent Start, frames and clicks as the example sends them.
// The stand-in's PlayerPrefs and Input are static, so the tests share one class and never run side by side.
using UnityEngine;
using Xunit;

public class JobTests {
	[Fact]
	public void PickingALevelFadesPlaysTheSoundSavesTheQuestAndLoads () {
		Scene scene = new Scene ();
		scene.Act ("L7");
		Assert.True (scene.image.enabled);
		Assert.Equal (Color.black, scene.image.color);
		Assert.Equal (new[] { (scene.level.button_sound, 0.7f) }, scene.audio.played);
		Assert.Equal (6, PlayerPrefs.GetInt ("Quest"));
		Assert.Equal ("Loading", Application.loadedLevelName);
	}
}
