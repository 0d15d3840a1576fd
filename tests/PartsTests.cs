/*
 * Runs single parts of the game, on bare objects or in the scene at index 2, and checks what they
 * do. The parts are drag-and-return, the effects' value ranges over sampled game time, the ad
 * lines logged in order, and SlideEffect's flag and self-removal. Watch gives each effect a fresh
 * object and returns the lowest and highest values seen, which Between checks against the expected
 * ends.
 */
using System;
using UnityEngine;
using Xunit;

public class PartsTests
{
	static float[] Watch<T>(float seconds, Func<Transform, float> value) where T : Component
	{
		Transform effect = new GameObject(typeof(T).Name).AddComponent<T>().transform;
		return Stage.Sample(seconds, () => value(effect));
	}

	/// <summary>
	/// The range seen reaches both ends, give or take a twentieth of its span.
	/// </summary>
	static void Between(float low, float high, float[] range)
	{
		// For 0.98 to 1 the slack is 0.001, so the lowest value must lie in 0.979..0.981 and the
		// highest in 0.999..1.001.
		float slack = (high - low) / 20f;
		Assert.InRange(range[0], low - slack, low + slack);
		Assert.InRange(range[1], high - slack, high + slack);
	}

	[Fact]
	public void DraggedObjectsReturnUnlessTheScoopLandsInItsTarget()
	{
		GameManager.Instance.i_SelectedGlass = 1;
		Stage.Open(2);
		GameObject box = new GameObject("Box");
		box.transform.position = new Vector3(1f, 2f, 5f);
		box.AddComponent<Drag1>();
		Stage.Play("drag Box 3 3");
		// The box returns to its starting x and y, but its z of 5 comes back as 0.
		Assert.Equal(new Vector3(1f, 2f, 0f), box.transform.position);
		GameObject scoop = GameObject.Find("Scoop");
		scoop.AddComponent<Drag>();
		Stage.Play("drag Scoop 3 3");
		Assert.Equal(new Vector3(6f, -1.35f, 0f), scoop.transform.position);
		// This drop lands in the target: ScoopRect shrinks to zero and the Drag component is gone.
		Stage.Play("drag Scoop -0.5 0.5");
		Assert.Equal(Vector3.zero, Stage.Place("ScoopRect").localScale);
		Assert.Null(scoop.GetComponent<Drag>());
		// Scoop2Rect appears between 1.9 and 2.1 s after the drop.
		Stage.Play("wait 1.9");
		Assert.Equal(0f, Stage.Place("Scoop2Rect").localScale.x);
		Stage.Play("wait 0.2");
		Assert.Equal(1f, Stage.Place("Scoop2Rect").localScale.x);
	}

	[Fact]
	public void EffectsMoveScaleTurnAndBlinkOnTime()
	{
		Engine.Reset();
		Between(0.98f, 1f, Watch<ArrowEffect>(0.5f, t => t.localScale.x));
		Between(-5f, 5f, Watch<ButtonEffect>(0.5f, t => t.eulerAngles.z));
		Between(-0.2f, 0f, Watch<DownArrowEffect>(0.52f, t => t.position.y));
		Between(0f, 0.2f, Watch<LeftArrowEffect>(1.02f, t => t.position.x));
		Between(-0.2f, 0f, Watch<RightArrowEffect>(1.02f, t => t.position.x));
		Between(-0.2f, 0f, Watch<SideArrowEffect>(0.52f, t => t.position.x));
		Between(1f, 1.06f, Watch<PlayButtonTween>(0.52f, t => t.localScale.y));
		float[] pulse = Watch<ScaleBtnEffect>(0.52f, t => t.localScale.x);
		// The lowest scale seen is 1, to two decimals, and the pulse grows to between 1.1 and 1.2.
		Assert.Equal(1f, pulse[0], 2);
		Assert.InRange(pulse[1], 1.1f, 1.2f);
		Assert.InRange(Watch<Rotation>(1f, t => t.eulerAngles.z)[0], -15f, -14f);
		Transform jelly = null;
		// Assigning jelly inside the lambda keeps the transform, so its scale can be checked back
		// at 1 after 4.5 s.
		float[] wide = Watch<jellyEffect>(4.5f, t => (jelly = t).localScale.x);
		Assert.InRange(wide[1], 1.3f, 2f);
		Assert.Equal(new Vector3(1f, 1f, 1f), jelly.localScale);
		GameObject blink = new GameObject("Blink");
		tk2dSprite sprite = blink.AddComponent<tk2dSprite>();
		blink.AddComponent<BlinkEffect>();
		Between(0f, 1f, Stage.Sample(2.1f, () => sprite.color.a));
	}

	[Fact]
	public void AdsShowAndHideWhatEachCallNames()
	{
		Engine.Reset();
		ShowAds ads = ShowAds.Instance;
		ads.lcAdmobBanner = "banner-id";
		ads.lcAdmobIntstl = "interstitial-id";
		ads.lcLbAlert = "alert-id";
		ads.lcLbIntstl = "leadbolt-id";
		ads.InitializeAds();
		ads.HideAdmobBanner();
		ads.VisibleAdmobBanner();
		ads.ShowAdmobInterstitial();
		ads.ShowChartboost();
		ads.ShowLeadboltAlert();
		ads.ShowLeadboltInterstitial();
		// InitializeAds alone logs the first three lines, and each later call adds one, in call
		// order.
		Assert.Equal(new string[]
		{
			"ad admob banner banner-id loaded", "ad admob banner banner-id shown at Top", "ad admob interstitial interstitial-id loaded",
			"ad admob banner banner-id hidden", "ad admob banner banner-id shown at Top", "ad admob interstitial interstitial-id shown",
			"ad chartboost interstitial Default shown", "ad leadbolt display alert-id shown", "ad leadbolt display leadbolt-id shown",
		}, Engine.Log);
	}

	[Fact]
	public void SlideEffectTurnsThenSetsItsFlagBackAndLeaves()
	{
		Engine.Reset();
		GameObject board = new GameObject("Board");
		// At 0.7 s the turn is under way but not done; 1.5 s more finish it at 90 and remove the
		// component.
		Stage.Play("add Board SlideEffect 90 1 180 z; wait 0.7");
		Assert.False(SlideEffect.isSlideEffectDone);
		Assert.InRange(board.transform.eulerAngles.z, 1f, 89f);
		Stage.Play("wait 1.5");
		Assert.Equal(90f, board.transform.eulerAngles.z);
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Null(board.GetComponent<SlideEffect>());
		// A second SlideEffect, added after the first has removed itself, also finishes within 3
		// s.
		Stage.Play("add Board SlideEffect 180 0.5 90 z; wait 3");
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Null(board.GetComponent<SlideEffect>());
		Stage.NoErrors();
	}
}
