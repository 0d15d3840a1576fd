/*
 * Plays the scene at build index 2 through Stage's typed commands. It then checks what the run
 * leaves: logged sounds, transforms, sprite names and tints, ad lines, and the scenes that Home
 * and Replay load. Each test sets GameManager.Instance.i_SelectedGlass, or Making's static flags,
 * before Stage.Open(2) starts the scene.
 */
using UnityEngine;
using Xunit;

public class IceCreamTests
{
	/// <summary>
	/// Each piece between semicolons is one command for Program.Command, and waits are seconds of
	/// game time.
	/// </summary>
	const string Pass = "wait 3; tap glassButton; wait 2; tap soda3; wait 0.5; tap Soda3; wait 14; tap sodaButton; wait 6; tap glassbuttons2; wait 1.5;"
		+ "drag Scoop -0.5 0.5; wait 4.5; drag Scoop -0.5 0.5; wait 6; tap milkButton; wait 4; tap mint; wait 1; tap syrupButton; wait 4;"
		+ "tap mintTopping; wait 1.5; tap LeftCherry; wait 8; tap sticker; wait 1.5; tap Cartoon3; wait 1.5; tap creamstraw; wait 1.5; tap Pipe4; wait 10";

	[Fact]
	public void APassReachesTheFinalSceneAndTheDrinkEmpties()
	{
		GameManager.Instance.i_SelectedGlass = 2;
		Stage.Open(2);
		Stage.Play(Pass);
		// Stage.Sounds keeps only the log lines that start with "sound ", with that prefix
		// removed, so a missing, extra or reordered sound fails the test.
		string steps = "buttonSound InSound BottleSound TaskSound buttonSound InSound TaskSound ScoopSound ScoopSound TaskSound buttonSound MenuSound TaskSound ChildSound"
			+ " TaskSound buttonSound MenuSound ChildSound TaskSound ChildSound InSound TaskSound ChildSound TaskSound PipeSound DrinkSound";
		Assert.Equal(steps.Split(' '), Stage.Sounds());
		Transform glass = Stage.Place("Glass2");
		Assert.Equal(1.5f, glass.localScale.x);
		// The interstitial's id sits between these two ends, so only the ends are matched.
		Assert.Contains(Engine.Log, line => line.StartsWith("ad admob interstitial") && line.EndsWith(" shown"));
		Assert.Contains("ad chartboost interstitial Default shown", Engine.Log);
		Assert.Equal(-3f, Stage.Place("Home").position.y);
		Assert.Equal(-3f, Stage.Place("Replay").position.y);
		Assert.Equal("cherry2", Stage.Sprite("cherrytopflav").SpriteName);
		Assert.Equal("cartoon3", Stage.Sprite("cartoon1").SpriteName);
		// Three taps on pipe1 drink the glass down: every child of Glass2 ends at scale zero, and
		// pipe1's button is off.
		Stage.Play("tap pipe1; tap pipe1; tap pipe1");
		for (int i = 0; i < glass.childCount; i++)
		{
			Assert.Equal(Vector3.zero, glass.GetChild(i).localScale);
		}
		Assert.False(Stage.Button("pipe1"));
		Stage.NoErrors();
		// Application.LoadLevel only sets a pending level, so the 0.1 s wait lets the engine
		// switch before loadedLevel is read.
		Stage.Play("tap Home; wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Application.LoadLevel(2);
		Stage.Play("wait 0.1; tap Replay; wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MakingsFlavourFlagPicksTheDrinksSprite()
	{
		string[] sprites = { "white", "red", "brown", "yellow" };
		// Exactly one flag is true on each pass; for example, flavour 2 sets only brown, and
		// child1 should then show "brown".
		for (int flavour = 0; flavour < 4; flavour++)
		{
			Making.white = flavour == 0;
			Making.red = flavour == 1;
			Making.brown = flavour == 2;
			Making.yellow = flavour == 3;
			GameManager.Instance.i_SelectedGlass = 1;
			Stage.Open(2);
			Assert.Equal(sprites[flavour], Stage.Sprite("child1").SpriteName);
		}
	}

	[Fact]
	public void ColouredSodasTintTheMilkOfTheActiveGlass()
	{
		// Each row holds the soda number, the glass, the expected milkflav sprite and the expected
		// tint of that glass's milk layer, compared field by field with no tolerance.
		object[][] cases =
		{
			new object[] { 2, 1, "yellowflav1", new Color(255f, 255f, 0.6f, 255f) },
			new object[] { 3, 2, "greenflav2", new Color(0f, 0.8f, 0.3f, 255f) },
			new object[] { 4, 3, "redflav1", new Color(1f, 0.4f, 0.4f, 255f) },
		};
		foreach (object[] soda in cases)
		{
			GameManager.Instance.i_SelectedGlass = (int)soda[1];
			Stage.Open(2);
			Stage.Play("wait 3; tap glassButton; wait 2; tap soda" + soda[0] + "; wait 0.5; tap Soda" + soda[0] + "; wait 5");
			Assert.Equal(soda[2], Stage.Sprite("milkflav").SpriteName);
			Assert.Equal(soda[3], Stage.Sprite("child" + soda[1] + "milk").color);
			Stage.NoErrors();
		}
	}
}
