/*
 * Main registers the scenes, loads scene 0, runs one frame, then reads standard input until it
 * ends. It hands each line to Command and prints the lines Command rejects. Command splits a line
 * into words and dispatches on the first word and the word count: wait advances time, tap and drag
 * send mouse gestures through Engine, show prints an object's state, and add builds a component by
 * reflection and attaches it. A handler returns false for an unknown object or type, and that
 * false is what makes Main print the rejection.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part: loads the first scene and plays the game from commands on standard input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		// Engine.Run rounds seconds / deltaTime, which here is exactly 1, so one frame runs before
		// the first command is read.
		Engine.Run(Time.deltaTime);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Command(line))
			{
				Console.WriteLine("not understood: " + line.Trim());
			}
		}
	}

	/// <summary>
	/// One typed command; false when the command or its object is unknown.
	/// </summary>
	public static bool Command(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines whose first word starts with # count as understood and do nothing.
		return words.Length == 0 || words[0].StartsWith("#") || Command(words);
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static bool Command(string[] words)
	{
		// The key pairs the verb with the word count, so "drag ball 1 2" gives drag/4. A known
		// verb with the wrong count falls through and is rejected.
		switch (words[0] + "/" + words.Length)
		{
			case "wait/2":
				Engine.Run(Number(words[1]));
				return true;
			case "tap/2":
				return Engine.Tap(words[1]);
			case "drag/4":
				return Engine.Drag(words[1], Number(words[2]), Number(words[3]));
			case "show/2":
				// An active object is tried first, and Engine.Find then also reaches inactive
				// ones.
				return Show(GameObject.Find(words[1]) ?? Engine.Find(words[1]));
		}
		return words[0] == "add" && words.Length >= 3 && Add(words[1], words[2], words.Skip(3).ToArray());
	}

	/// <summary>
	/// Puts one of the game's components on the object, built by the constructor that takes the
	/// given arguments.
	/// </summary>
	static bool Add(string name, string typeName, string[] arguments)
	{
		Type type = typeof(Making).Assembly.GetType(typeName);
		// If several constructors take the same number of parameters, whichever one reflection
		// lists first is used.
		ConstructorInfo constructor = type == null || !typeof(Component).IsAssignableFrom(type) ? null : type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(c => c.GetParameters().Length == arguments.Length);
		if (constructor == null)
		{
			return false;
		}
		ParameterInfo[] parameters = constructor.GetParameters();
		object[] values = new object[arguments.Length];
		for (int i = 0; i < values.Length; i++)
		{
			values[i] = Convert.ChangeType(arguments[i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
		}
		Engine.Attach(Engine.Find(name) ?? new GameObject(name), (Component)constructor.Invoke(values));
		return true;
	}

	static bool Show(GameObject go)
	{
		if (go == null)
		{
			return false;
		}
		Transform t = go.transform;
		string text = string.Format(CultureInfo.InvariantCulture, "{0} {1} position {2:0.###} {3:0.###} {4:0.###} scale {5:0.###} {6:0.###} {7:0.###} rotation {8:0.###}", go.name, go.activeInHierarchy ? "active" : "inactive", t.position.x, t.position.y, t.position.z, t.localScale.x, t.localScale.y, t.localScale.z, t.eulerAngles.z);
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		if (sprite != null)
		{
			text += string.Format(CultureInfo.InvariantCulture, " sprite {0} alpha {1:0.###} order {2}", sprite.SpriteName ?? "-", sprite.color.a, sprite.SortingOrder);
		}
		if (go.GetComponent<tk2dButton>() != null)
		{
			text += go.GetComponent<tk2dButton>().enabled ? " button on" : " button off";
		}
		if (go.audio != null && go.audio.isPlaying)
		{
			text += " sound playing";
		}
		if (go.particleSystem != null && go.particleSystem.isPlaying)
		{
			text += " particles playing";
		}
		if (go.GetComponent<tk2dSpriteAnimator>() != null && go.GetComponent<tk2dSpriteAnimator>().Playing)
		{
			text += " animation playing";
		}
		Console.WriteLine(text);
		return true;
	}
}
