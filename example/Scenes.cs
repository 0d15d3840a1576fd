/*
 * Register adds the three builders in order, so level 0 is MainMenu, 1 is Making and 2 is
 * IceCream. Every object is made through Put, and the other helpers add to what it returns: a
 * tk2dSprite, a tk2dButton aimed at a target object, an AudioSource or a ParticleSystem. Buttons
 * send their message to the scene's script object (mainMenu, Making or IceCream), so each builder
 * creates that object first and passes it as the target.
 */
using UnityEngine;

/// <summary>
/// The three scenes in build order, as the editor would lay them out: the objects the scripts look
/// up by tag or name, with the components they get from them, placed where the code moves them from.
/// Buttons that the scripts enable start disabled.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.AddScene("MainMenu", BuildMenu);
		Engine.AddScene("Making", BuildMaking);
		Engine.AddScene("IceCream", BuildIceCream);
	}

	static GameObject Put(string name, float x, float y, GameObject parent = null, string tag = null)
	{
		GameObject go = new GameObject(name);
		go.tag = tag ?? go.tag;
		// The parent is set before localPosition because the parent setter keeps the world
		// position and rewrites localPosition. Set afterwards, x and y become offsets from the
		// parent: a parent at (7, 0) with local (-1.5, 6) gives world (5.5, 6).
		go.transform.parent = parent == null ? null : parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	static GameObject Sprite(string name, float x, float y, GameObject parent = null, float scale = 1f)
	{
		GameObject go = Put(name, x, y, parent);
		go.AddComponent<tk2dSprite>();
		// Only x and y take the scale, and a scale of 0 gives the object zero size.
		go.transform.localScale = new Vector3(scale, scale, 1f);
		return go;
	}

	static GameObject Button(string name, float x, float y, GameObject target, string message, bool enabled, GameObject parent = null, string tag = null)
	{
		GameObject go = Put(name, x, y, parent, tag);
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = enabled;
		return go;
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names)
		{
			Put(name, 0f, 0f).AddComponent<AudioSource>();
		}
	}

	static void Particles(params string[] names)
	{
		foreach (string name in names)
		{
			Put(name, 0f, 0f).AddComponent<ParticleSystem>();
		}
	}

	/// <summary>
	/// Buttons in rows of four on parent, each with its name, its tag when tags are given, and its
	/// message.
	/// </summary>
	static void Row(GameObject parent, GameObject target, bool enabled, string[] names, string[] tags, params string[] messages)
	{
		for (int i = 0; i < messages.Length; i++)
		{
			// Entry i goes to column i % 4 and row i / 4, so x runs -1.5, -0.5, 0.5, 1.5 and y
			// steps down by 2 from 6; i = 5 gives (-0.5, 4). The messages array sets the count, so
			// names, and tags when given, need at least that many entries.
			Button(names[i], (i % 4) - 1.5f, 6f - 2f * (i / 4), target, messages[i], enabled, parent, tags == null ? null : tags[i]);
		}
	}

	static string[] Numbered(string prefix, int count)
	{
		string[] names = new string[count];
		for (int i = 0; i < count; i++)
		{
			// Numbering starts at 1, so Numbered("glass", 4) gives glass1 to glass4.
			names[i] = prefix + (i + 1);
		}
		return names;
	}

	/// <summary>
	/// The four step buttons below the screen, each tagged with its name and switched on by its step.
	/// </summary>
	static void StepButtons(GameObject target)
	{
		foreach (string step in new string[] { "glass", "soda", "milk", "syrup" })
		{
			// For soda this makes an object named and tagged sodaButton that sends SodaButton. All
			// four sit at (-4, -7).
			Button(step + "Button", -4f, -7f, target, char.ToUpper(step[0]) + step.Substring(1) + "Button", false, null, step + "Button");
		}
	}

	static void BuildMenu()
	{
		GameObject menu = Put("mainMenu", 0f, 0f);
		menu.AddComponent<mainMenu>();
		Put("van", -12f, -1f, null, "van");
		Put("glass", 0f, 8f, null, "glass");
		Put("whiteglass", -2f, 8f, null, "whiteglass");
		Put("yellowglass", 2f, 8f, null, "yellowglass");
		Put("greenglass", 4f, 8f, null, "greenglass");
		Button("playButton", 0f, -7f, menu, "Play", false, null, "playButton");
		Button("shareButton", 2f, -7f, menu, "rateUseButtonAction", false, null, "shareButton");
		Button("moreButton", -2f, -4f, menu, "moreGameAction", false, null, "moreButton");
		// Two objects share the Finish tag, so while both are active, FindGameObjectWithTag
		// returns Finish1, the one created first.
		Put("Finish1", -1f, 3f, null, "Finish").AddComponent<Animator>().enabled = false;
		Put("Finish2", 1f, 3f, null, "Finish").AddComponent<Animator>().enabled = false;
		Particles("TaskParticles");
		Sounds("bottleSound", "PlaySound");
		GameObject music = Put("BgSound", 0f, 0f);
		music.AddComponent<BgSoundController>();
		music.AddComponent<AudioSource>();
	}

	static void BuildMaking()
	{
		GameObject making = Put("Making", 0f, 0f);
		making.AddComponent<Making>();
		StepButtons(making);
		for (int i = 1; i <= 4; i++)
		{
			GameObject glass = Put("Glass" + i, -6f, 0f, null, "Glass" + i);
			// Each glass gets its own child{i} layers but the same four flav names. So child1flav
			// exists under every glass, and GameObject.Find returns the first active copy, the one
			// under Glass1 when all are active.
			foreach (string layer in new string[] { "child" + i, "child" + i + "milk", "child" + i + "milktop", "child1flav", "child2flav", "child3flav", "child4flav" })
			{
				Sprite(layer, 0f, 0f, glass, 0f);
			}
		}
		GameObject tray = Put("glassTray", 7f, 0f, null, "glassTray");
		Row(tray, making, true, Numbered("glass", 4), Numbered("glass", 4), "Glass1Button", "Glass2Button", "Glass3Button", "Glass4Button");
		GameObject sodaTray = Put("sodaTray", 7f, 0f, null, "sodaTray");
		Row(sodaTray, making, true, Numbered("soda", 4), null, "Soda1Button", "Soda2Button", "Soda3Button", "Soda4Button");
		// These root buttons, Soda1 to Soda4, differ from the tray's soda1 to soda4 only in case.
		// Name lookups compare case-sensitively, so the two sets stay distinct. They start
		// disabled and send the colour messages.
		Row(null, making, false, Numbered("Soda", 4), Numbered("Soda", 4), "WhiteButton", "YellowButton", "GreenButton", "RedButton");
		// milk is itself a button aimed at Making, with a sprite and an animator on the same
		// object.
		GameObject milk = Button("milk", 6f, -0.5f, making, "Milk", true);
		milk.AddComponent<tk2dSprite>();
		milk.AddComponent<tk2dSpriteAnimator>();
		GameObject traySyrup = Put("traySyrup", 6f, 0f);
		Row(traySyrup, making, false, new string[] { "banana", "strawberry", "chocolate", "mango" }, null, "BananaButton", "StrawberryButton", "ChocolateButton", "MangoButton");
		Row(null, making, false, new string[] { "Banana", "Strawberry", "Chocolate", "Mango" }, null, "Flavour1Button", "Flavour2Button", "Flavour3Button", "Flavour4Button");
		Particles("TaskParticles", "ButtonParticles", "WhiteParticles", "YellowParticles", "GreenParticles", "RedParticles", "BananaParticles", "StrawberryParticles", "ChocolateParticles", "MangoParticles");
		Sounds("bounce1Sound", "bounce2Sound", "bounce3Sound", "TaskSound", "buttonSound", "InSound", "BottleSound", "MilkSound", "FlavorSound");
	}

	static void BuildIceCream()
	{
		GameObject ice = Put("IceCream", 0f, 0f);
		IceCream iceCream = ice.AddComponent<IceCream>();
		iceCream.mainmenu = new tk2dSpriteCollection { spriteCollection = new tk2dSpriteCollectionData("redstick", "bluestick", "yellowstick", "pinkloli") };
		iceCream.making = new tk2dSpriteCollection { spriteCollection = new tk2dSpriteCollectionData("cherry1", "cherry2", "cherry3", "cherrysprinkels1", "cherrysprinkels2", "cherrysprinkels3", "orangeloli", "redloli", "biscuit1", "biscuit2", "biscuit3", "almond1", "almond2", "almond3") };
		StepButtons(ice);
		for (int i = 1; i <= 4; i++)
		{
			GameObject glass = Put("Glass" + i, -0.5f, 0f, null, "Glass" + i);
			// Here only child1 starts at scale 0; the flavour and milk layers keep scale 1.
			Sprite("child1", 0f, 0f, glass, 0f);
			foreach (string layer in new string[] { "child1flav", "child2flav", "child3flav", "child" + i + "milk" })
			{
				Sprite(layer, 0f, 0f, glass);
			}
			Put("Layer" + i, -0.5f, 0f);
		}
		Sprite("milkflav", -0.5f, 0f);
		GameObject tray = Put("glassTray", 7f, 0f, null, "glassTray");
		// Unlike in Making, these tray buttons are named glassbuttons1 to glassbuttons4, keep the
		// tags glass1 to glass4, and start disabled.
		Row(tray, ice, false, Numbered("glassbuttons", 4), Numbered("glass", 4), "Glass1Button", "Glass2Button", "Glass3Button", "Glass4Button");
		GameObject sodaTray = Put("sodaTray", 7f, 0f, null, "sodaTray");
		Row(sodaTray, ice, true, Numbered("soda", 4), null, "Soda1Button", "Soda2Button", "Soda3Button", "Soda4Button");
		Row(null, ice, false, Numbered("Soda", 4), Numbered("Soda", 4), "WhiteButton", "YellowButton", "GreenButton", "RedButton");
		Sprite("scoopchild", 0f, 0f, Put("Scoop", 6f, -1.35f));
		Sprite("scoopFlavor", 6f, -2.03f);
		Put("cup", 6f, -2.93f);
		// At scale 1 and position (-0.5, 0.5), Renderer.bounds spans (-1, 0) to (0, 1).
		// Scoop2Rect, scaled to zero, gets bounds collapsed to that point.
		Put("ScoopRect", -0.5f, 0.5f).AddComponent<Renderer>();
		Put("Scoop2Rect", -0.5f, 0.5f).AddComponent<Renderer>().transform.localScale = Vector3.zero;
		GameObject traySyrup = Put("traySyrup", 6f, 0f);
		foreach (string item in new string[] { "banana", "strawberry", "chocolate", "mango" })
		{
			Put(item, 0f, 0f, traySyrup);
		}
		GameObject milk = Put("milk", 0f, 9f);
		// The six flavour buttons fill one row of four plus two in a second row, so with milk at
		// (0, 9) they sit at world y 15 and 13.
		Row(milk, ice, true, new string[] { "straw", "mint", "choc", "mang", "blak", "blub" }, null, "strawFlav", "mintFlav", "chocFlav", "mangFlav", "blakFlav", "blubFlav");
		GameObject topping = Put("Topping", 0f, 9f);
		Row(topping, ice, true, new string[] { "strawTopping", "mintTopping", "chocTopping", "mangTopping", "blakTopping", "blubTopping" }, null, "stickTopButton", "cherryTopButton", "sprinkleTopButton", "lolipopTopButton", "biscuitTopButton", "almondTopButton");
		// Each entry is a suffix and a parent name. Cherry:cherry makes a root cherry at (-6, 0)
		// holding RightCherry, MidCherry and LeftCherry, each sending its own name.
		foreach (string kind in new string[] { "Stick:stick", "Cherry:cherry", "Sprinkle:sprinkles", "Lolipop:lolipop", "Biscuit:biscuits", "Almond:almonds" })
		{
			string[] names = kind.Split(':');
			Row(Put(names[1], -6f, 0f), ice, true, new string[] { "Right" + names[0], "Mid" + names[0], "Left" + names[0] }, null, "Right" + names[0], "Mid" + names[0], "Left" + names[0]);
		}
		foreach (string top in new string[] { "canetopflav", "cherrytopflav", "sprinkletopflav", "lolitopflav", "biscuittopflav", "almondtopflav" })
		{
			Sprite(top, -0.5f, 1f);
		}
		Button("sticker", 3f, 6f, ice, "Sticker", false);
		Button("creamstraw", -3f, 6f, ice, "Pipes", false);
		// The twelve cartoons fill three rows of four, at world y 15, 13 and 11, and send their
		// own names as messages.
		Row(Put("Cartoons", 0f, 9f), ice, true, Numbered("Cartoon", 12), null, Numbered("Cartoon", 12));
		Sprite("cartoon1", -0.5f, 0f);
		Row(Put("Pipes", 0f, 9f), ice, true, Numbered("Pipe", 12), null, Numbered("Pipe", 12));
		Button("pipe1", -0.5f, 1f, ice, "Drink", false).AddComponent<tk2dSprite>();
		Button("Home", -1f, -6f, ice, "Home", true);
		Button("Replay", 1f, -6f, ice, "Replay", true);
		Put("LetsDrink", 0f, 6f);
		Sprite("Bg", 0f, 0f);
		Sprite("FinalBg", 0f, 0f);
		Particles("TaskParticles", "ButtonParticles", "WhiteParticles", "YellowParticles", "GreenParticles", "RedParticles");
		Sounds("TaskSound", "buttonSound", "InSound", "BottleSound", "ScoopSound", "MenuSound", "ChildSound", "PipeSound", "DrinkSound");
	}
}
