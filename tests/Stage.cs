using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does and plays it with the example's typed commands.
/// </summary>
static class Stage
{
	public static readonly string[] Sodas = { "white", "yellow", "green", "red" };
	public static readonly string[] Trays = { "banana", "strawberry", "chocolate", "mango" };

	/// <summary>
	/// The menu first, as the game starts, then the scene asked for, up to its first Start.
	/// </summary>
	public static void Open(int level)
	{
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Run(Time.deltaTime);
		if (level > 0)
		{
			Application.LoadLevel(level);
			Engine.Run(Time.deltaTime);
		}
		Engine.Run(Time.deltaTime);
	}

	public static void Play(string script)
	{
		foreach (string line in script.Split(';'))
		{
			Assert.True(Program.Command(line), line);
		}
	}

	/// <summary>
	/// Glass, soda, pour, milk, syrup and flavour, up to the full flavour layer, before the change
	/// of scene.
	/// </summary>
	public static void PlayMaking(int glass, int soda, int flavour)
	{
		string tray = Trays[flavour - 1];
		Play("wait 2; tap glassButton; wait 5; tap glass" + glass + "; wait 1.5; tap sodaButton; wait 1.5; tap soda" + soda + "; wait 0.5; tap Soda" + soda + "; wait 14");
		Play("tap milkButton; wait 2; tap milk; wait 11; tap syrupButton; wait 4; tap " + tray + "; wait 0.5; tap " + char.ToUpper(tray[0]) + tray.Substring(1) + "; wait 9");
	}

	public static void NoErrors()
	{
		Assert.DoesNotContain(Engine.Log, line => line.StartsWith("error"));
	}

	public static int Count(string line)
	{
		return Engine.Log.FindAll(logged => logged == line).Count;
	}

	/// <summary>
	/// The names of the sounds played so far, in order.
	/// </summary>
	public static List<string> Sounds()
	{
		return Engine.Log.FindAll(line => line.StartsWith("sound ")).ConvertAll(line => line.Substring(6));
	}

	public static Transform Place(string name)
	{
		return GameObject.Find(name).transform;
	}

	public static tk2dSprite Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>();
	}

	public static bool Button(string name)
	{
		return Engine.Find(name).GetComponent<tk2dButton>().enabled;
	}

	/// <summary>
	/// The lowest and highest value seen, frame by frame, over that much game time.
	/// </summary>
	public static float[] Sample(float seconds, Func<float> value)
	{
		float[] range = { value(), value() };
		for (float t = 0f; t < seconds; t += Time.deltaTime)
		{
			Engine.Run(Time.deltaTime);
			range[0] = Math.Min(range[0], value());
			range[1] = Math.Max(range[1], value());
		}
		return range;
	}
}
