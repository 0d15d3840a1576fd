/*
 * Opens the menu scene at index 0 and checks its intro and buttons, the delayed load behind Play,
 * and the store links it logs. It also checks that its music controller is not duplicated when the
 * menu loads again.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void IntroLandsTheGlassesThenEnablesTheButtons()
	{
		ShowAds.Instance.interstitial = null;
		Stage.Open(0);
		Stage.Play("wait 3; tap playButton; wait 13");
		// The tap at 3 s lands before the intro has enabled the buttons, so it must log no
		// PlaySound.
		Assert.Equal(0, Stage.Count("sound PlaySound"));
		Assert.Equal(3, Stage.Count("sound bottleSound"));
		GameObject[] finish = GameObject.FindGameObjectsWithTag("Finish");
		Assert.Equal(2, finish.Length);
		Assert.All(finish, icon => Assert.True(icon.GetComponent<Animator>().enabled));
		Assert.True(Stage.Button("playButton") && Stage.Button("shareButton") && Stage.Button("moreButton"));
		Assert.Contains(Engine.Log, line => line.StartsWith("ad admob banner") && line.Contains(" shown"));
		Stage.NoErrors();
	}

	[Fact]
	public void PlayLoadsTheMakingSceneAfterItsSound()
	{
		Stage.Open(0);
		Stage.Play("wait 16; tap playButton; wait 1.9");
		Assert.Equal(1, Stage.Count("sound PlaySound"));
		// The load waits about two seconds after the tap: the level is still 0 at 1.9 s and is
		// Making by 2.1 s.
		Assert.Equal(0, Application.loadedLevel);
		Stage.Play("wait 0.2");
		Assert.Equal("Making", Application.loadedLevelName);
		Assert.Contains("scene 1 Making", Engine.Log);
	}

	[Fact]
	public void MoreGamesAndRateUsOpenTheirStorePages()
	{
		Stage.Open(0);
		Stage.Play("wait 16; tap moreButton; tap shareButton");
		Assert.Contains("url https://play.google.com/store/apps/developer?id=Example+Games", Engine.Log);
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.examplegames.ice.cream.soda.maker", Engine.Log);
	}

	[Fact]
	public void TheFirstMusicControllerOutlivesTheMenuLoadingAgain()
	{
		Stage.Open(0);
		BgSoundController first = BgSoundController.Instance;
		Application.LoadLevel(0);
		// This is two frames at the stub's fixed 0.02 s step, enough for the pending load to take
		// effect.
		Engine.Run(0.04f);
		UnityEngine.Object[] controllers = UnityEngine.Object.FindObjectsOfType(typeof(BgSoundController));
		Assert.Single(controllers);
		Assert.Same(first, controllers[0]);
	}
}
