/*
 * Plays the scene at build index 1 through Stage.PlayMaking, which picks a glass, a soda and a
 * flavour tray by number. It then checks the sounds, the filled glass's sprite and layer scales,
 * and Making's static flags.
 */
using UnityEngine;
using Xunit;

public class MakingTests
{
	[Fact]
	public void APassFillsTheChosenGlassAndLoadsIceCream()
	{
		Stage.Open(1);
		// Soda 2 is Stage.Sodas[1], yellow, hence soda-yellow-glass-2; tray 2 is strawberry, which
		// leaves Making.red set.
		Stage.PlayMaking(2, 2, 2);
		string steps = "buttonSound bounce1Sound bounce2Sound bounce3Sound bounce1Sound TaskSound InSound buttonSound InSound BottleSound TaskSound buttonSound MilkSound TaskSound"
			+ " buttonSound InSound FlavorSound TaskSound";
		Assert.Equal(steps.Split(' '), Stage.Sounds());
		Assert.Equal(2, GameManager.Instance.i_SelectedGlass);
		Assert.Equal("soda-yellow-glass-2", Stage.Sprite("child2").SpriteName);
		Assert.Equal(new Vector3(1f, 1f, 1f), Stage.Place("child2milk").localScale);
		Assert.Equal(new Vector3(1f, 1f, 1f), Stage.Place("child2flav").localScale);
		Assert.True(Making.red);
		// PlayMaking stops before the scene change; five more seconds reach IceCream, where the
		// red flag shows as child1's sprite.
		Stage.Play("wait 5");
		Assert.Equal("IceCream", Application.loadedLevelName);
		Assert.Equal("red", Stage.Sprite("child1").SpriteName);
		Stage.NoErrors();
	}

	[Fact]
	public void EachGlassTakesItsSodaSpriteAndTheFlavoursLayer()
	{
		foreach (int choice in new int[] { 1, 3, 4 })
		{
			Stage.Open(1);
			Stage.PlayMaking(choice, choice, choice);
			Assert.Equal("soda-" + Stage.Sodas[choice - 1] + "-glass-" + choice, Stage.Sprite("child" + choice).SpriteName);
			for (int layer = 1; layer <= 4; layer++)
			{
				// Only the chosen glass's flavour layer is full: for choice 3, child3flav has a y
				// scale of 1 and the other three have 0.
				Assert.Equal(layer == choice ? 1f : 0f, Stage.Place("child" + layer + "flav").localScale.y);
			}
			Assert.Equal(new bool[] { choice == 1, choice == 2, choice == 3, choice == 4 }, new bool[] { Making.white, Making.red, Making.brown, Making.yellow });
			Stage.NoErrors();
		}
	}
}
