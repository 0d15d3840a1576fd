/*
 * Runs a step-by-step drink-making screen as a chain of animations. Awake caches the scene
 * objects, and Start shows the glass chosen in GameManager and slides the step buttons in. Each
 * step ends in an iTween oncomplete callback, named by string, that enables or pulses whatever
 * comes next. That chains the steps: tray pick, soda pour, two scoops, milk flavour, topping,
 * sticker, straw and the final drinking screen. Handlers that nothing here calls take no arguments
 * so they can be reached by message name, the same way iTween reaches its callbacks. The steps
 * share the cached objects, which glass and bottle are active, and the tap counter used by Drink.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IceCream : MonoBehaviour {
		
	/// <summary>
	/// Step buttons found by tag in Awake; Start slides them into place, and each is enabled and
	/// pulsed only when its step becomes current, then disabled again when pressed.
	/// </summary>
	GameObject glassButton;
	GameObject sodaButton;
	GameObject milkButton;
	GameObject syrupButton;

	/// <summary>
	/// tray is brought in by SodaButton and holds the lowercase glass1–glass4 items; tray2 is
	/// brought in by GlassButton and sent away by the Soda*Button handlers; both leave by moving to
	/// x 7 at speed 50.
	/// </summary>
	GameObject tray;
	GameObject tray2;
	GameObject traySyrup;

	/// <summary>
	/// Serving glasses: Awake hides all four and Start shows the one picked in GameManager; later
	/// steps choose their branch by testing which of these is activeInHierarchy.
	/// </summary>
	GameObject Glass1;
	GameObject Glass2;
	GameObject Glass3;
	GameObject Glass4;

	/// <summary>
	/// Items on tray that drop into place one after another in SodaButton.
	/// </summary>
	GameObject glass1;
	GameObject glass2;
	GameObject glass3;
	GameObject glass4;

	/// <summary>
	/// Bottles hidden in Awake; a Soda*Button handler reactivates one through these cached
	/// references, and every later soda branch tests activeInHierarchy to tell which was chosen.
	/// </summary>
	GameObject Soda1;
	GameObject Soda2;
	GameObject Soda3;
	GameObject Soda4;

	GameObject banana;
	GameObject strawberry;
	GameObject chocolate;
	GameObject mango;

	/// <summary>
	/// scoop, scoopFlavour and cup move in together when a tray item is chosen and leave together
	/// in backCup.
	/// </summary>
	GameObject scoop;
	GameObject cup;

	GameObject scoopFlavour;

	/// <summary>
	/// milk is the flavour panel that MilkButton drops to y -0.3 and each *Flav handler lifts to y
	/// 9.
	/// </summary>
	GameObject milk;
	GameObject straw;
	GameObject mint;
	GameObject mang;
	GameObject blak;
	GameObject blub;
	GameObject choc;

	/// <summary>
	/// Topping is the panel that SyrupButton drops in and that each *TopButton handler lifts back
	/// to y 9.
	/// </summary>
	GameObject Topping;
	GameObject strawTopping;
	GameObject mintTopping;
	GameObject mangTopping;
	GameObject blakTopping;
	GameObject blubTopping;
	GameObject chocTopping;

	/// <summary>
	/// Rows of three choices; a *TopButton handler slides one row to x 0, and that row's Right, Mid
	/// and Left handlers slide it out to x 6.
	/// </summary>
	GameObject sticks;
	GameObject cherry;
	GameObject lolipop;
	GameObject sprinkles;
	GameObject biscuits;
	GameObject almonds;

	/// <summary>
	/// Sprite collections set in the Inspector; topping handlers switch a tk2dSprite to one of them
	/// before SetSprite, since GetSpriteIdByName gives an id only valid inside the collection it
	/// was asked of.
	/// </summary>
	public tk2dSpriteCollection mainmenu;
	public tk2dSpriteCollection making;

	/// <summary>
	/// waitNewScene drops sticker and creamstraw to y 2; Sticker, the Cartoon handlers, Pipes and
	/// the Pipe handlers lift them to y 6.
	/// </summary>
	GameObject sticker;
	GameObject creamstraw;

	/// <summary>
	/// One of these is reparented under the object named IceCream in LetsDrink, chosen by which
	/// glass is active.
	/// </summary>
	GameObject Layer1;
	GameObject Layer2;
	GameObject Layer3;
	GameObject Layer4;

	/// <summary>
	/// finish is set true by Scoop2 once the second scoop is placed; tap counts Drink calls, and
	/// from the third call on the glass contents are zeroed.
	/// </summary>
	bool finish;
	int tap;

	/// <summary>
	/// Awake runs before Start, so every reference below exists before Start reads GameManager and
	/// activates a glass.
	/// </summary>
	void Awake()
	{
		// FindGameObjectWithTag and GameObject.Find return only active objects, so everything
		// looked up here must be active when the scene loads.
		glassButton = GameObject.FindGameObjectWithTag("glassButton");
		sodaButton = GameObject.FindGameObjectWithTag("sodaButton");
		milkButton = GameObject.FindGameObjectWithTag("milkButton");
		syrupButton = GameObject.FindGameObjectWithTag("syrupButton");


		tray = GameObject.FindGameObjectWithTag("glassTray");

		// The glasses are found before being hidden because inactive objects can no longer be
		// found by tag; afterwards they are reached only through these fields.
		Glass1 = GameObject.FindGameObjectWithTag("Glass1");
		Glass2 = GameObject.FindGameObjectWithTag("Glass2");
		Glass3 = GameObject.FindGameObjectWithTag("Glass3");
		Glass4 = GameObject.FindGameObjectWithTag("Glass4");

		Glass1.SetActive(false);
		Glass2.SetActive(false);
		Glass3.SetActive(false);
		Glass4.SetActive(false);

		// Lowercase tags, distinct from the capitalised Glass1–Glass4 tags above; tags are
		// case-sensitive.
		glass1 = GameObject.FindGameObjectWithTag("glass1");
		glass2 = GameObject.FindGameObjectWithTag("glass2");
		glass3 = GameObject.FindGameObjectWithTag("glass3");
		glass4 = GameObject.FindGameObjectWithTag("glass4");


		tray2 = GameObject.FindGameObjectWithTag("sodaTray");

		// Same order as the glasses: find the bottles while active, then hide them, so Soda*Button
		// can reactivate one by reference.
		Soda1 = GameObject.FindGameObjectWithTag("Soda1");
		Soda2 = GameObject.FindGameObjectWithTag("Soda2");
		Soda3 = GameObject.FindGameObjectWithTag("Soda3");
		Soda4 = GameObject.FindGameObjectWithTag("Soda4");

		Soda1.SetActive(false);
		Soda2.SetActive(false);
		Soda3.SetActive(false);
		Soda4.SetActive(false);
		// From here on objects are found by name rather than tag; the name must match the scene
		// object exactly.
		scoop = GameObject.Find("Scoop");
		scoopFlavour = GameObject.Find("scoopFlavor");


		cup = GameObject.Find("cup");

		// Both are reset each time the scene loads, so a Replay starts the drink counter from
		// zero.
		finish = false;

		tap = 0;

		traySyrup = GameObject.Find("traySyrup");


		banana = GameObject.Find("banana");
		strawberry = GameObject.Find("strawberry");
		chocolate = GameObject.Find("chocolate");
		mango = GameObject.Find("mango");

		milk = GameObject.Find("milk");
		straw = GameObject.Find("straw");
		mint = GameObject.Find("mint");
		choc = GameObject.Find("choc");
		mang = GameObject.Find("mang");
		blak = GameObject.Find("blak");
		blub = GameObject.Find("blub");

		Topping = GameObject.Find("Topping");
		strawTopping = GameObject.Find("strawTopping");
		mintTopping = GameObject.Find("mintTopping");
		chocTopping = GameObject.Find("chocTopping");
		mangTopping = GameObject.Find("mangTopping");
		blakTopping = GameObject.Find("blakTopping");
		blubTopping = GameObject.Find("blubTopping");

		sticks = GameObject.Find("stick");
		lolipop = GameObject.Find("lolipop");
		biscuits = GameObject.Find("biscuits");
		almonds = GameObject.Find("almonds");
		cherry = GameObject.Find("cherry");
		sprinkles = GameObject.Find("sprinkles");

		sticker = GameObject.Find("sticker");
		creamstraw = GameObject.Find("creamstraw");

		Layer1 = GameObject.Find("Layer1");
		Layer2 = GameObject.Find("Layer2");
		Layer3 = GameObject.Find("Layer3");
		Layer4 = GameObject.Find("Layer4");




	}

	void Start () {
		// Only values 1 to 4 show a glass; any other value leaves all four hidden, and every later
		// branch that tests Glass1–Glass4 then does nothing.
		if(GameManager.Instance.i_SelectedGlass==1)
		{
			Glass1.SetActive(true);
		}
		if(GameManager.Instance.i_SelectedGlass==2)
		{
			Glass2.SetActive(true);
		}
		if(GameManager.Instance.i_SelectedGlass==3)
		{
			Glass3.SetActive(true);
		}
		if(GameManager.Instance.i_SelectedGlass==4)
		{
			Glass4.SetActive(true);
		}

		// Only the glass button's slide has an oncomplete, so scaleGlassbutton enables it after it
		// lands; the other three settle at y 0.5, -1.3 and -3 but stay inert until their own step
		// enables them.
		iTween.MoveTo(glassButton,iTween.Hash("y",2.5f,"speed",5,"easetype",iTween.EaseType.easeOutBack,"oncomplete","scaleGlassbutton","oncompletetarget",this.gameObject));
		iTween.MoveTo(sodaButton,iTween.Hash("y",0.5f,"speed",5,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(milkButton,iTween.Hash("y",-1.3f,"speed",5,"easetype",iTween.EaseType.easeOutBack));
		iTween.MoveTo(syrupButton,iTween.Hash("y",-3f,"speed",5,"easetype",iTween.EaseType.easeOutBack));

		// Sorting order 500 draws both particle systems above every sprite order set in this
		// class.
		GameObject.Find("TaskParticles").particleSystem.renderer.sortingOrder = 500;
		GameObject.Find("ButtonParticles").particleSystem.renderer.sortingOrder = 500;

		// The four checks are independent, so if several Making flags are true the last applied
		// wins, in the order yellow, brown, red, white; with none true child1 keeps its scene
		// sprite.
		if(Making.white)
		{
			GameObject.Find("child1").GetComponent<tk2dSprite>().SetSprite("white");
		}
		if(Making.red)
		{
			GameObject.Find("child1").GetComponent<tk2dSprite>().SetSprite("red");
		}
		if(Making.brown)
		{
			GameObject.Find("child1").GetComponent<tk2dSprite>().SetSprite("brown");
		}
		if(Making.yellow)
		{
			GameObject.Find("child1").GetComponent<tk2dSprite>().SetSprite("yellow");
		}


		// Requests the interstitial ad as the screen starts.
		ShowAds.Instance.ShowAdmobInterstitial();
	}

	/// <summary>
	/// Short burst played on each step-button press.
	/// </summary>
	void ButtonParticles()
	{
		GameObject.Find("ButtonParticles").particleSystem.Play();
	}

	/// <summary>
	/// Effect and sound played at the end of most steps; both objects are found by name on every
	/// call, so they must stay active.
	/// </summary>
	void TaskComplete()
	{
		GameObject.Find("TaskParticles").particleSystem.Play();
		GameObject.Find("TaskSound").audio.Play();
	}


	/// <summary>
	/// Called by iTween when the glass button's slide ends; enabling it only here keeps it from
	/// being pressed mid-slide, and the ping-pong loop pulses it between its scale and 1.1 until it
	/// is stopped.
	/// </summary>
	void scaleGlassbutton()
	{
		glassButton.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(glassButton,iTween.Hash("x",1.1f,"y",1.1f,"speed",1,"looptype",iTween.LoopType.pingPong));
	}


	void SodaButton()
	{
		// iTween.Stop ends the soda button's pulsing tween before the tray animation starts.
		iTween.Stop(sodaButton);
		iTween.MoveTo(tray,iTween.Hash("x",0,"speed",5,"easetype",iTween.EaseType.easeOutBack));

		// The four items drop in local space with delays of 2, 2.5, 3 and 3.5 s; only the last
		// carries EnableGlassButton, so their buttons turn on after the final drop completes.
		iTween.MoveTo(glass1,iTween.Hash("delay",2,"y",1.3f,"islocal",true,"easetype",iTween.EaseType.easeInBounce));
		iTween.MoveTo(glass2,iTween.Hash("delay",2.5f,"y",1.35f,"islocal",true,"easetype",iTween.EaseType.easeInBounce));
		iTween.MoveTo(glass3,iTween.Hash("delay",3,"y",-1.54f,"islocal",true,"easetype",iTween.EaseType.easeInBounce));
		iTween.MoveTo(glass4,iTween.Hash("delay",3.5f,"y",-1.6f,"islocal",true,"easetype",iTween.EaseType.easeInBounce,"oncomplete","EnableGlassButton","oncompletetarget",this.gameObject));


		// Sets the glass button back to scale 1 with no loop.
		iTween.ScaleTo(glassButton,iTween.Hash("x",1,"y",1,"looptype",iTween.LoopType.none));

		// Disabled so a second press cannot restart the tray animation.
		sodaButton.GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("buttonSound").audio.Play();
		ButtonParticles();
	}

	void EnableGlassButton()
	{

		// Scans every active GameObject and enables the tk2dButton on each whose name contains
		// "glassbuttons" (case-sensitive); every match must carry a tk2dButton because the
		// GetComponent result is used without a check.
		GameObject[] fillButton = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		for(int i=0;i<fillButton.Length;i++)
		{
			if(fillButton[i].name.Contains("glassbuttons"))
			{
				fillButton[i].GetComponent<tk2dButton>().enabled = true;


			}
		}
	}



	/// <summary>
	/// Handles the first tray item: sends the tray to x 7, brings scoop, scoopFlavour and cup to
	/// fixed points and loads the yellow scoop sprites; Glass2Button to Glass4Button differ only in
	/// sprite names.
	/// </summary>
	void Glass1Button()
	{

		iTween.MoveTo(tray,iTween.Hash("x",7,"speed",50,"easetype",iTween.EaseType.easeOutBack));




		iTween.MoveTo(scoop,iTween.Hash("x",2.29f,"y",-1.35f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(scoopFlavour,iTween.Hash("x",1.3f,"y",-2.03f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(cup,iTween.Hash("x",1.35f,"y",-2.93f,"easetype",iTween.EaseType.easeInOutBack));

		// child1flav and child2flav are the two scoop layers in the cup, which Scoop and Scoop2
		// later reveal by raising their sorting order.
		GameObject.Find("child1flav").GetComponent<tk2dSprite>().SetSprite("yellow1");
		GameObject.Find("child2flav").GetComponent<tk2dSprite>().SetSprite("yellow2");
		GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SetSprite("flavor19");
		GameObject.Find("scoopFlavor").GetComponent<tk2dSprite>().SetSprite("flavor_66");

		// Adds Drag to the object named Scoop, the same one cached as scoop; Scoop and Scoop2
		// destroy this component, so the scoop can only be dragged during the scooping steps.
		GameObject.Find("Scoop").AddComponent<Drag>();


		GameObject.Find("InSound").audio.Play();
		TaskComplete();




	}

	/// <summary>
	/// Same as Glass1Button with the pink sprite set.
	/// </summary>
	void Glass2Button()
	{

		iTween.MoveTo(tray,iTween.Hash("x",7,"speed",50,"easetype",iTween.EaseType.easeOutBack));



		iTween.MoveTo(scoop,iTween.Hash("x",2.29f,"y",-1.35f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(scoopFlavour,iTween.Hash("x",1.3f,"y",-2.03f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(cup,iTween.Hash("x",1.35f,"y",-2.93f,"easetype",iTween.EaseType.easeInOutBack));

		GameObject.Find("child1flav").GetComponent<tk2dSprite>().SetSprite("pink1");
		GameObject.Find("child2flav").GetComponent<tk2dSprite>().SetSprite("pink2");
		GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SetSprite("flavor37");
		GameObject.Find("scoopFlavor").GetComponent<tk2dSprite>().SetSprite("flavor_70");

		GameObject.Find("Scoop").AddComponent<Drag>();

		GameObject.Find("InSound").audio.Play();
		TaskComplete();



	}

	/// <summary>
	/// Same as Glass1Button with the white sprite set.
	/// </summary>
	void Glass3Button()
	{


		iTween.MoveTo(tray,iTween.Hash("x",7,"speed",50,"easetype",iTween.EaseType.easeOutBack));



		iTween.MoveTo(scoop,iTween.Hash("x",2.29f,"y",-1.35f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(scoopFlavour,iTween.Hash("x",1.3f,"y",-2.03f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(cup,iTween.Hash("x",1.35f,"y",-2.93f,"easetype",iTween.EaseType.easeInOutBack));

		GameObject.Find("child1flav").GetComponent<tk2dSprite>().SetSprite("white1");
		GameObject.Find("child2flav").GetComponent<tk2dSprite>().SetSprite("white2");
		GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SetSprite("flavor13");
		GameObject.Find("scoopFlavor").GetComponent<tk2dSprite>().SetSprite("flavor_68");
		GameObject.Find("Scoop").AddComponent<Drag>();

		GameObject.Find("InSound").audio.Play();
		TaskComplete();



	}

	/// <summary>
	/// Same as Glass1Button with the choco sprite set.
	/// </summary>
	void Glass4Button()
	{

		iTween.MoveTo(tray,iTween.Hash("x",7,"speed",50,"easetype",iTween.EaseType.easeOutBack));



		iTween.MoveTo(scoop,iTween.Hash("x",2.29f,"y",-1.35f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(scoopFlavour,iTween.Hash("x",1.3f,"y",-2.03f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(cup,iTween.Hash("x",1.35f,"y",-2.93f,"easetype",iTween.EaseType.easeInOutBack));

		GameObject.Find("child1flav").GetComponent<tk2dSprite>().SetSprite("choco1");
		GameObject.Find("child2flav").GetComponent<tk2dSprite>().SetSprite("choco2");
		GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SetSprite("flavor22");
		GameObject.Find("scoopFlavor").GetComponent<tk2dSprite>().SetSprite("flavor_30");

		GameObject.Find("Scoop").AddComponent<Drag>();

		GameObject.Find("InSound").audio.Play();
		TaskComplete();

	}

	/// <summary>
	/// Reached from StopParticles once the bottle has slid away; enables and pulses the soda
	/// button, which opens the tray step.
	/// </summary>
	void scaleSodaButton()
	{
		sodaButton.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(sodaButton,iTween.Hash("x",1.1f,"y",1.1f,"speed",1,"looptype",iTween.LoopType.pingPong));
	}

	void GlassButton()
	{
		// Stops the glass button's pulse and brings tray2 in to x 0.
		iTween.Stop(glassButton);
		iTween.MoveTo(tray2,iTween.Hash("x",0,"speed",5,"easetype",iTween.EaseType.easeOutBack));

		iTween.ScaleTo(glassButton,iTween.Hash("x",1,"y",1,"looptype",iTween.LoopType.none));
		glassButton.GetComponent<tk2dButton>().enabled = false;

		// Every active object whose name contains "soda" gets an elastic ping-pong scale to 0.7
		// over 0.5 s; the match is by substring, so any other active object with "soda" in its
		// name pulses as well.
		GameObject[] scaleButton = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		for(int i=0;i<scaleButton.Length;i++)
		{
			if(scaleButton[i].name.Contains("soda"))
			{
				iTween.ScaleTo(scaleButton[i],iTween.Hash("x",0.7f,"y",0.7f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
			}
		}
		GameObject.Find("buttonSound").audio.Play();
		ButtonParticles();
	}


	/// <summary>
	/// Sends tray2 away, shows the white bottle through its cached field and starts its pulse;
	/// Soda2Button to Soda4Button repeat this for their own bottle and pulse method.
	/// </summary>
	void Soda1Button()
	{
		iTween.MoveTo(tray2,iTween.Hash("x",7,"speed",50,"easetype",iTween.EaseType.easeOutBack));
		// Reactivated through the field because GameObject.Find cannot reach an object Awake has
		// hidden.
		Soda1.SetActive(true);
		scaleWhiteSodabutton();
		GameObject.Find("InSound").audio.Play();

		Soda1.AddComponent<ScaleBtnEffect>();
	}

	void Soda2Button()
	{
		iTween.MoveTo(tray2,iTween.Hash("x",7,"speed",50,"easetype",iTween.EaseType.easeOutBack));
		Soda2.SetActive(true);
		scaleYellowSodabutton();
		GameObject.Find("InSound").audio.Play();
		Soda2.AddComponent<ScaleBtnEffect>();
	}

	void Soda3Button()
	{
		iTween.MoveTo(tray2,iTween.Hash("x",7,"speed",50,"easetype",iTween.EaseType.easeOutBack));
		Soda3.SetActive(true);
		scaleGreenSodabutton();
		GameObject.Find("InSound").audio.Play();
		Soda3.AddComponent<ScaleBtnEffect>();
	}

	void Soda4Button()
	{
		iTween.MoveTo(tray2,iTween.Hash("x",7,"speed",50,"easetype",iTween.EaseType.easeOutBack));
		Soda4.SetActive(true);
		scaleRedSodabutton();
		GameObject.Find("InSound").audio.Play();
		Soda4.AddComponent<ScaleBtnEffect>();
	}


	/// <summary>
	/// Enables the bottle's button and pulses it at speed 0.5, half the speed of the step-button
	/// pulses; the other three scale methods match this for their own bottle.
	/// </summary>
	void scaleWhiteSodabutton()
	{
		Soda1.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(Soda1,iTween.Hash("x",1.1f,"y",1.1f,"speed",0.5f,"looptype",iTween.LoopType.pingPong));
	}
	void scaleYellowSodabutton()
	{
		Soda2.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(Soda2,iTween.Hash("x",1.1f,"y",1.1f,"speed",0.5f,"looptype",iTween.LoopType.pingPong));
	}
	void scaleGreenSodabutton()
	{
		Soda3.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(Soda3,iTween.Hash("x",1.1f,"y",1.1f,"speed",0.5f,"looptype",iTween.LoopType.pingPong));
	}
	void scaleRedSodabutton()
	{
		Soda4.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(Soda4,iTween.Hash("x",1.1f,"y",1.1f,"speed",0.5f,"looptype",iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Disabling the button first blocks repeat presses, and iTween.Stop removes the pulse before
	/// the bottle moves linearly to (1, 0), where RotateBottle takes over.
	/// </summary>
	void WhiteButton()
	{
		Soda1.GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(Soda1);
		iTween.MoveTo(Soda1,iTween.Hash("x",1,"y",0,"easetype",iTween.EaseType.linear,"oncomplete","RotateBottle","oncompletetarget",this.gameObject));
	}

	void YellowButton()
	{
		Soda2.GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(Soda2);
		iTween.MoveTo(Soda2,iTween.Hash("x",1,"y",0,"easetype",iTween.EaseType.linear,"oncomplete","RotateBottle","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Here Stop comes before disabling; both happen in the same call, so the result matches
	/// WhiteButton.
	/// </summary>
	void GreenButton()
	{
		iTween.Stop(Soda3);
		Soda3.GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(Soda3,iTween.Hash("x",1,"y",0,"easetype",iTween.EaseType.linear,"oncomplete","RotateBottle","oncompletetarget",this.gameObject));
	}

	void RedButton()
	{
		iTween.Stop(Soda4);
		Soda4.GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(Soda4,iTween.Hash("x",1,"y",0,"easetype",iTween.EaseType.linear,"oncomplete","RotateBottle","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Tilts all four bottles to z 90 after a 1 s delay, each with BottleParticles as callback;
	/// only the chosen bottle is active, and BottleParticles chooses its branch by
	/// activeInHierarchy.
	/// </summary>
	void RotateBottle()
	{
		iTween.RotateTo(Soda1,iTween.Hash("delay",1,"z",90,"oncomplete","BottleParticles","oncompletetarget",this.gameObject));
		iTween.RotateTo(Soda2,iTween.Hash("delay",1,"z",90,"oncomplete","BottleParticles","oncompletetarget",this.gameObject));
		iTween.RotateTo(Soda3,iTween.Hash("delay",1,"z",90,"oncomplete","BottleParticles","oncompletetarget",this.gameObject));
		iTween.RotateTo(Soda4,iTween.Hash("delay",1,"z",90,"oncomplete","BottleParticles","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Starts the pour for the active bottle: white fills child1 straight away, while yellow, green
	/// and red start a coroutine that waits 1 s and tints the milk layer before filling.
	/// </summary>
	void BottleParticles()
	{
		GameObject.Find("BottleSound").audio.Play();
		if(Soda1.activeInHierarchy)
		{
			GameObject.Find("WhiteParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find("WhiteParticles").particleSystem.Play();

			if(Glass1.activeInHierarchy)
			{
				// Whichever glass is active, the same object named child1 grows to scale 1 over 5
				// s, and its completion calls StopParticles.
				iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
			}
			if(Glass2.activeInHierarchy)
			{
				iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
			}
			if(Glass3.activeInHierarchy)
			{
				iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
			}
			if(Glass4.activeInHierarchy)
			{
				iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
			}
		}
		if(Soda2.activeInHierarchy)
		{
			GameObject.Find("YellowParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find("YellowParticles").particleSystem.Play();

			StartCoroutine(milkyellow());

		}
		if(Soda3.activeInHierarchy)
		{
			GameObject.Find("GreenParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find("GreenParticles").particleSystem.Play();
			StartCoroutine(milkgreen());
		}
		if(Soda4.activeInHierarchy)
		{
			GameObject.Find("RedParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find("RedParticles").particleSystem.Play();
			StartCoroutine(milkred());
		}
	}

	/// <summary>
	/// Ends the pour for the active bottle: task effect, sound and particles stop, the bottle is
	/// turned back to z 0 after 1 s and slid to x 4 after 2 s, and its arrival calls
	/// scaleSodaButton.
	/// </summary>
	void StopParticles()
	{
		TaskComplete();
		GameObject.Find("BottleSound").audio.Stop();
		if(Soda1.activeInHierarchy)
		{
			GameObject.Find("WhiteParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find("WhiteParticles").particleSystem.Stop();
			iTween.RotateTo(Soda1,iTween.Hash("delay",1,"z",0));
			iTween.MoveTo(Soda1,iTween.Hash("delay",2,"x",4,"easetype",iTween.EaseType.easeInBack,"oncomplete","scaleSodaButton","oncompletetarget",this.gameObject));
		}
		if(Soda2.activeInHierarchy)
		{
			GameObject.Find("YellowParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find("YellowParticles").particleSystem.Stop();
			iTween.MoveTo(Soda2,iTween.Hash("delay",2,"x",4,"easetype",iTween.EaseType.easeInBack,"oncomplete","scaleSodaButton","oncompletetarget",this.gameObject));
			iTween.RotateTo(Soda2,iTween.Hash("delay",1,"z",0));

		}
		if(Soda3.activeInHierarchy)
		{
			GameObject.Find("GreenParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find("GreenParticles").particleSystem.Stop();
			iTween.MoveTo(Soda3,iTween.Hash("delay",2,"x",4,"easetype",iTween.EaseType.easeInBack,"oncomplete","scaleSodaButton","oncompletetarget",this.gameObject));
			iTween.RotateTo(Soda3,iTween.Hash("delay",1,"z",0));
		}
		if(Soda4.activeInHierarchy)
		{
			GameObject.Find("RedParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find("RedParticles").particleSystem.Stop();
			iTween.MoveTo(Soda4,iTween.Hash("delay",2,"x",4,"easetype",iTween.EaseType.easeInBack,"oncomplete","scaleSodaButton","oncompletetarget",this.gameObject));
			iTween.RotateTo(Soda4,iTween.Hash("delay",1,"z",0));
		}
	}



	/// <summary>
	/// Public, so other components can call it when the first scoop is dropped; destroying Drag
	/// stops the scoop from being dragged while it returns.
	/// </summary>
	public void Scoop()
	{
		Destroy(scoop.GetComponent<Drag>());
		// Order 4 draws the first scoop layer in the cup, and -1 on scoopchild hides the ball
		// still shown on the scoop.
		GameObject.Find("child1flav").GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SortingOrder = -1;
		// Shrinking ScoopRect to zero removes the first drop target so the next drop lands on
		// Scoop2Rect.
		GameObject.Find("ScoopRect").transform.localScale = Vector3.zero;


		// The return starts after 2 s, the same moment waitDrag shows the second target.
		iTween.MoveTo(scoop,iTween.Hash("delay",2,"x",2.29f,"y",-1.35f,"easetype",iTween.EaseType.easeInOutBack));
		StartCoroutine(waitDrag());
		GameObject.Find("ScoopSound").audio.Play();
	}

	/// <summary>
	/// Second scoop: its layer takes order 5, above the first's 4, and the scoop's return calls
	/// backCup to close the step.
	/// </summary>
	public void Scoop2()
	{
		Destroy(scoop.GetComponent<Drag>());
		GameObject.Find("child2flav").GetComponent<tk2dSprite>().SortingOrder = 5;
		GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SortingOrder = -1;

		iTween.MoveTo(scoop,iTween.Hash("delay",2,"x",2.29f,"y",-1.35f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","backCup","oncompletetarget",this.gameObject));
		GameObject.Find("Scoop2Rect").transform.localScale = Vector3.zero;
		finish = true;
		GameObject.Find("ScoopSound").audio.Play();
	}

	/// <summary>
	/// After 2 s shows Scoop2Rect at scale 1 and after 4 s re-adds Drag, so the second target
	/// exists before the scoop can be moved again.
	/// </summary>
	IEnumerator waitDrag()
	{
		yield return new WaitForSeconds(2);
		GameObject.Find("Scoop2Rect").transform.localScale = new Vector3(1f,1f,1f);
		yield return new WaitForSeconds(2);
		scoop.AddComponent<Drag>();
	}

	/// <summary>
	/// Sends scoop, scoopFlavour and cup off to around x 5.3; only the cup's tween has a callback,
	/// so scaleMilkButton runs once the cup has left.
	/// </summary>
	void backCup()
	{
		TaskComplete();

		iTween.MoveTo(scoop,iTween.Hash("x",5.29f,"y",-1.35f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(scoopFlavour,iTween.Hash("x",5.3f,"y",-2.03f,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(cup,iTween.Hash("x",5.35f,"y",-2.93f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","scaleMilkButton","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Enables the milk button and pulses it between its scale and 1.1.
	/// </summary>
	void scaleMilkButton()
	{
		milkButton.GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(milkButton,iTween.Hash("x",1.1f,"y",1.1f,"speed",1,"looptype",iTween.LoopType.pingPong));

	}

	/// <summary>
	/// Stops the milk button's pulse, drops the milk panel to y -0.3 at speed 3 with ScrollSound on
	/// landing, and disables the button against repeat presses.
	/// </summary>
	void MilkButton()
	{
		iTween.Stop(milkButton);
		iTween.MoveTo(milk,iTween.Hash("y",-0.3f,"speed",3,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","ScrollSound","oncompletetarget",this.gameObject));
		milkButton.GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("buttonSound").audio.Play();
		ButtonParticles();

	}

	/// <summary>
	/// Landing sound for the panels dropped by MilkButton and SyrupButton.
	/// </summary>
	void ScrollSound()
	{
		GameObject.Find("MenuSound").audio.Play();
	}

	/// <summary>
	/// One of six flavour handlers that differ only in sprite name: lifts the milk panel to y 9 at
	/// speed 30 and shows the flavour on child3flav; the panel's arrival calls scaleSyrupButton.
	/// </summary>
	void strawFlav()
	{

		// TaskComplete plays here and again in scaleSyrupButton, so the effect runs at the tap and
		// once more when the panel has left.
		TaskComplete();
		iTween.MoveTo(milk,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","scaleSyrupButton","oncompletetarget",this.gameObject));
		// Order 5 equals the second scoop layer's order in Scoop2.
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SortingOrder = 5;
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SetSprite("straw");
		GameObject.Find("ChildSound").audio.Play();
	}

	void mintFlav()
	{
		TaskComplete();
		iTween.MoveTo(milk,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","scaleSyrupButton","oncompletetarget",this.gameObject));
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SortingOrder = 5;
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SetSprite("mint");
		GameObject.Find("ChildSound").audio.Play();
	}

	void blakFlav()
	{
		TaskComplete();
		iTween.MoveTo(milk,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","scaleSyrupButton","oncompletetarget",this.gameObject));
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SortingOrder = 5;
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SetSprite("blak");
		GameObject.Find("ChildSound").audio.Play();
	}

	void mangFlav()
	{
		TaskComplete();
		iTween.MoveTo(milk,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","scaleSyrupButton","oncompletetarget",this.gameObject));
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SortingOrder = 5;
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SetSprite("mang");
		GameObject.Find("ChildSound").audio.Play();
	}

	void chocFlav()
	{
		TaskComplete();
		iTween.MoveTo(milk,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","scaleSyrupButton","oncompletetarget",this.gameObject));
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SortingOrder = 5;
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SetSprite("choc");
		GameObject.Find("ChildSound").audio.Play();
	}

	void blubFlav()
	{
		TaskComplete();
		iTween.MoveTo(milk,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","scaleSyrupButton","oncompletetarget",this.gameObject));
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SortingOrder = 5;
		GameObject.Find("child3flav").GetComponent<tk2dSprite>().SetSprite("blub");
		GameObject.Find("ChildSound").audio.Play();
	}

	/// <summary>
	/// Enables and pulses the syrup button, which opens the toppings step.
	/// </summary>
	void scaleSyrupButton()
	{
		TaskComplete();
		syrupButton.GetComponent<tk2dButton>().enabled=true;
		iTween.ScaleTo(syrupButton,iTween.Hash("x",1.1f,"y",1.1f,"speed",1,"looptype",iTween.LoopType.pingPong));

	}

	/// <summary>
	/// Stops the syrup button's pulse, drops the Topping panel to y -0.3 and disables the button.
	/// </summary>
	void SyrupButton()
	{
		iTween.Stop(syrupButton);
		iTween.MoveTo(Topping,iTween.Hash("y",-0.3f,"speed",3,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","ScrollSound","oncompletetarget",this.gameObject));
		syrupButton.GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("buttonSound").audio.Play();
		ButtonParticles();

	}

	/// <summary>
	/// Lifts the Topping panel away and slides the stick row to x 0; the other *TopButton handlers
	/// do the same for their own row.
	/// </summary>
	void stickTopButton()
	{
		iTween.MoveTo(Topping,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(sticks,iTween.Hash("x",0,"easetype",iTween.EaseType.easeInOutBack));
		GameObject.Find("ChildSound").audio.Play();
		ButtonParticles();

	}

	/// <summary>
	/// Shows the chosen stick on canetopflav at order 4, then slides the row out to x 6; its
	/// arrival calls newScene, which ends the topping step.
	/// </summary>
	void RightStick()
	{

		TaskComplete();
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().SortingOrder = 4;
		// The collection is set before SetSprite because the id passed in is looked up in
		// mainmenu's collection and means nothing in another.
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().Collection = mainmenu.spriteCollection;
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().SetSprite(mainmenu.spriteCollection.GetSpriteIdByName("redstick"));
		iTween.MoveTo(sticks,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	/// <summary>
	/// Same as RightStick with the blue stick sprite.
	/// </summary>
	void MidStick()
	{

		TaskComplete();
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().Collection = mainmenu.spriteCollection;
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().SetSprite(mainmenu.spriteCollection.GetSpriteIdByName("bluestick"));
		iTween.MoveTo(sticks,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	/// <summary>
	/// Same as RightStick with the yellow stick sprite.
	/// </summary>
	void LeftStick()
	{

		TaskComplete();
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().Collection = mainmenu.spriteCollection;
		GameObject.Find("canetopflav").GetComponent<tk2dSprite>().SetSprite(mainmenu.spriteCollection.GetSpriteIdByName("yellowstick"));
		iTween.MoveTo(sticks,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}

	/// <summary>
	/// Lifts the Topping panel and slides the cherry row to x 0.
	/// </summary>
	void cherryTopButton()
	{
		iTween.MoveTo(Topping,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(cherry,iTween.Hash("x",0,"easetype",iTween.EaseType.easeInOutBack));
		GameObject.Find("ChildSound").audio.Play();
		ButtonParticles();

	}

	/// <summary>
	/// Shows cherry1 from the making collection on cherrytopflav at order 6; MidCherry uses cherry3
	/// and LeftCherry cherry2.
	/// </summary>
	void RightCherry()
	{
		
		TaskComplete();
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("cherry1"));
		iTween.MoveTo(cherry,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}
	void MidCherry()
	{

		TaskComplete();
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("cherry3"));
		iTween.MoveTo(cherry,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void LeftCherry()
	{
		
		TaskComplete();
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("cherrytopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("cherry2"));
		iTween.MoveTo(cherry,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}

	/// <summary>
	/// Lifts the Topping panel and slides the sprinkle row to x 0.
	/// </summary>
	void sprinkleTopButton()
	{
		iTween.MoveTo(Topping,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(sprinkles,iTween.Hash("x",0,"easetype",iTween.EaseType.easeInOutBack));
		GameObject.Find("ChildSound").audio.Play();
		ButtonParticles();
	}

	/// <summary>
	/// Shows the chosen sprinkle sprite at order 6 and slides the row out; its arrival calls
	/// newScene, as every topping choice does.
	/// </summary>
	void RightSprinkle()
	{
		TaskComplete();
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("cherrysprinkels1"));
		iTween.MoveTo(sprinkles,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}
	void MidSprinkle()
	{
		TaskComplete();
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("cherrysprinkels3"));
		iTween.MoveTo(sprinkles,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void LeftSprinkle()
	{
		TaskComplete();
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("sprinkletopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("cherrysprinkels2"));
		iTween.MoveTo(sprinkles,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}

	/// <summary>
	/// Lifts the Topping panel and slides the lollipop row to x 0.
	/// </summary>
	void lolipopTopButton()
	{
		iTween.MoveTo(Topping,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(lolipop,iTween.Hash("x",0,"easetype",iTween.EaseType.easeInOutBack));
		GameObject.Find("ChildSound").audio.Play();
		ButtonParticles();
	}

	/// <summary>
	/// This choice takes its sprite from mainmenu while MidLolipop and LeftLolipop use making, so
	/// the collection is set per choice before SetSprite.
	/// </summary>
	void RightLolipop()
	{

		TaskComplete();
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().Collection = mainmenu.spriteCollection;
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().SetSprite(mainmenu.spriteCollection.GetSpriteIdByName("pinkloli"));
		iTween.MoveTo(lolipop,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}
	void MidLolipop()
	{

		TaskComplete();
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("orangeloli"));
		iTween.MoveTo(lolipop,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}
	void LeftLolipop()
	{
		
		TaskComplete();
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().SortingOrder = 4;
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("lolitopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("redloli"));
		iTween.MoveTo(lolipop,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}

	/// <summary>
	/// Lifts the Topping panel and slides the biscuit row to x 0.
	/// </summary>
	void biscuitTopButton()
	{
		iTween.MoveTo(Topping,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(biscuits,iTween.Hash("x",0,"easetype",iTween.EaseType.easeInOutBack));
		GameObject.Find("ChildSound").audio.Play();
		ButtonParticles();
	}

	/// <summary>
	/// Shows biscuit1 at order 6; Mid and Left use biscuit2 and biscuit3.
	/// </summary>
	void RightBiscuit()
	{

		TaskComplete();
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("biscuit1"));
		iTween.MoveTo(biscuits,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}
	void MidBiscuit()
	{

		TaskComplete();
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("biscuit2"));
		iTween.MoveTo(biscuits,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}
	void LeftBiscuit()
	{
		
		TaskComplete();
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("biscuittopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("biscuit3"));
		iTween.MoveTo(biscuits,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}

	/// <summary>
	/// Lifts the Topping panel and slides the almond row to x 0.
	/// </summary>
	void almondTopButton()
	{
		iTween.MoveTo(Topping,iTween.Hash("y",9f,"speed",30,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(almonds,iTween.Hash("x",0,"easetype",iTween.EaseType.easeInOutBack));
		GameObject.Find("ChildSound").audio.Play();
		ButtonParticles();
	}

	/// <summary>
	/// Shows almond1 at order 6; Mid and Left use almond2 and almond3.
	/// </summary>
	void RightAlmond()
	{

		TaskComplete();
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("almond1"));
		iTween.MoveTo(almonds,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}
	void MidAlmond()
	{

		TaskComplete();
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("almond2"));
		iTween.MoveTo(almonds,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}
	void LeftAlmond()
	{
		
		TaskComplete();
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().SortingOrder = 6;
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().Collection = making.spriteCollection;
		GameObject.Find("almondtopflav").GetComponent<tk2dSprite>().SetSprite(making.spriteCollection.GetSpriteIdByName("almond3"));
		iTween.MoveTo(almonds,iTween.Hash("x",6,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","newScene","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}

	/// <summary>
	/// iTween reaches callbacks by name, and an IEnumerator method called that way would not run as
	/// a coroutine, so this wrapper starts it.
	/// </summary>
	void newScene()
	{
		StartCoroutine(waitNewScene());
	}

	IEnumerator waitNewScene()
	{
		// A 5 s pause before the sticker step, while the topping row leaves and the task effect
		// plays.
		yield return new WaitForSeconds(5);

		// The four step buttons are shrunk to zero rather than deactivated.
		glassButton.transform.localScale = Vector3.zero;
		sodaButton.transform.localScale = Vector3.zero;
		milkButton.transform.localScale = Vector3.zero;
		syrupButton.transform.localScale = Vector3.zero;
		// Only the sticker becomes pressable here; creamstraw's button waits for enableCreamStraw.
		sticker.GetComponent<tk2dButton>().enabled = true;


		sticker.AddComponent<ScaleBtnEffect>();
		iTween.MoveTo(sticker,iTween.Hash("y",2f,"easetype",iTween.EaseType.easeInOutBounce));
		// creamstraw drops 2 s after the sticker.
		iTween.MoveTo(creamstraw,iTween.Hash("delay",2,"y",2f,"easetype",iTween.EaseType.easeInOutBounce));

	}

	/// <summary>
	/// Drops the Cartoons panel to y -1 and lifts the sticker to y 6; that arrival calls
	/// enableCreamStraw, so the straw is pressable while the cartoon panel is still open.
	/// </summary>
	void Sticker()
	{

		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",-1f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("InSound").audio.Play();
		ButtonParticles();
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
	}

	/// <summary>
	/// Enables the straw button and adds ScaleBtnEffect to it.
	/// </summary>
	void enableCreamStraw()
	{
		creamstraw.GetComponent<tk2dButton>().enabled = true;
		creamstraw.AddComponent<ScaleBtnEffect>();
	}

	/// <summary>
	/// Cartoon1 to Cartoon12 differ only in sprite name: the choice shows on cartoon1 at order 10,
	/// above the other orders set here except the particles' 500, and the Cartoons panel lifts to y
	/// 9.
	/// </summary>
	void Cartoon1()
	{

		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon1");
		// The sticker is already at y 6 after Sticker, so this tween mainly acts as a trigger: its
		// completion calls enableCreamStraw again.
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();
	}

	void Cartoon2()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon2");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}

	void Cartoon3()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon3");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void Cartoon4()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon4");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void Cartoon5()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon5");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void Cartoon6()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon6");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}

	void Cartoon7()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon7");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void Cartoon8()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon8");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void Cartoon9()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon9");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void Cartoon10()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon10");
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void Cartoon11()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon11");
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("ChildSound").audio.Play();

	}
	void Cartoon12()
	{
		TaskComplete();
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SortingOrder = 10;
		iTween.MoveTo(GameObject.Find("Cartoons"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(sticker,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","enableCreamStraw","oncompletetarget",this.gameObject));
		GameObject.Find("cartoon1").GetComponent<tk2dSprite>().SetSprite("cartoon12");
		GameObject.Find("ChildSound").audio.Play();

	}

	/// <summary>
	/// Drops the Pipes panel to y -1 and lifts creamstraw to y 6 out of the way.
	/// </summary>
	void Pipes()
	{
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",-1f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce));
		ButtonParticles();
	}

	/// <summary>
	/// Pipe1 to Pipe12 differ only in sprite name: the choice shows on pipe1 at order 2 and the
	/// panel lifts to y 9.
	/// </summary>
	void Pipe1()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe1");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		// creamstraw is already at y 6 from Pipes, so this tween acts as the trigger that calls
		// FinalScene on completion.
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe2()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe2");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe3()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe3");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe4()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe4");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe5()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe5");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe6()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe6");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe7()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe7");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe8()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe8");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe9()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe9");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe10()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe10");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe11()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe11");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	void Pipe12()
	{
		
		TaskComplete();
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SortingOrder = 2;
		GameObject.Find("pipe1").GetComponent<tk2dSprite>().SetSprite("pipe12");
		iTween.MoveTo(GameObject.Find("Pipes"),iTween.Hash("y",9f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(creamstraw,iTween.Hash("y",6f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","FinalScene","oncompletetarget",this.gameObject));
		GameObject.Find("PipeSound").audio.Play();
	}

	/// <summary>
	/// Enlarges the active glass for the final view, then starts waitFinalScene through
	/// StartCoroutine for the same reason as newScene.
	/// </summary>
	void FinalScene()
	{
		if(Glass1.activeInHierarchy)
		{
			// Scale 1.5 on x and y with z 0.
			Glass1.transform.localScale = new Vector3(1.5f,1.5f,0f);
			// The local position takes the glass's world x and z and a local y of -1.8.
			Glass1.transform.localPosition = new Vector3(Glass1.transform.position.x,-1.8f,Glass1.transform.position.z);
		}
		if(Glass2.activeInHierarchy)
		{
			Glass2.transform.localScale = new Vector3(1.5f,1.5f,0f);
			Glass2.transform.localPosition = new Vector3(Glass2.transform.position.x,-1.8f,Glass2.transform.position.z);
		}
		if(Glass3.activeInHierarchy)
		{
			Glass3.transform.localScale = new Vector3(1.5f,1.5f,0f);
			Glass3.transform.localPosition = new Vector3(Glass3.transform.position.x,-1.8f,Glass3.transform.position.z);
		}
		if(Glass4.activeInHierarchy)
		{
			Glass4.transform.localScale = new Vector3(1.5f,1.5f,0f);
			Glass4.transform.localPosition = new Vector3(Glass4.transform.position.x,-1.8f,Glass4.transform.position.z);
		}


		StartCoroutine(waitFinalScene());	
	}

	/// <summary>
	/// After 5 s shows the ad, switches to the final background, brings in Home and Replay, turns
	/// the task effect into a lasting celebration and attaches the finished decorations to
	/// IceCream.
	/// </summary>
	IEnumerator waitFinalScene()
	{
		yield return new WaitForSeconds(5);
		ShowAds.Instance.ShowChartboost();
		// Backgrounds are swapped by sorting order: Bg drops behind at -1 and FinalBg takes 0.
		GameObject.Find("Bg").GetComponent<tk2dSprite>().SortingOrder = -1;
		GameObject.Find("FinalBg").GetComponent<tk2dSprite>().SortingOrder = 0;
		iTween.MoveTo(GameObject.Find("Home"),iTween.Hash("y",-3f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(GameObject.Find("Replay"),iTween.Hash("y",-3f,"easetype",iTween.EaseType.easeInOutBounce));
		// TaskParticles now loop with up to 1000 particles, so the effect keeps running on the
		// final screen.
		GameObject.Find("TaskParticles").particleSystem.renderer.sortingOrder = 500;
		GameObject.Find("TaskParticles").particleSystem.Play();
		GameObject.Find("TaskParticles").particleSystem.maxParticles = 1000;
		GameObject.Find("TaskParticles").GetComponent<ParticleSystem>().playOnAwake = true;
		GameObject.Find("TaskParticles").GetComponent<ParticleSystem>().loop = true;
		// The pipe1 button is enabled here; Drink disables it again from the third tap on.
		GameObject.Find("pipe1").GetComponent<tk2dButton>().enabled = true;
		// Setting transform.parent keeps world position, so these objects stay where they are but
		// from now on move with IceCream.
		GameObject.Find("pipe1").transform.parent = GameObject.Find("IceCream").transform;
		GameObject.Find("cartoon1").transform.parent = GameObject.Find("IceCream").transform;
		if(Glass1.activeInHierarchy)
		{
			GameObject.Find("Layer1").transform.parent = GameObject.Find("IceCream").transform;
		}
		if(Glass2.activeInHierarchy)
		{
			GameObject.Find("Layer2").transform.parent = GameObject.Find("IceCream").transform;
		}
		if(Glass3.activeInHierarchy)
		{
			GameObject.Find("Layer3").transform.parent = GameObject.Find("IceCream").transform;
		}
		if(Glass4.activeInHierarchy)
		{
			GameObject.Find("Layer4").transform.parent = GameObject.Find("IceCream").transform;
		}
		// The LetsDrink object drops after 2 s to y 2.78; its arrival calls the LetsDrink method
		// below.
		iTween.MoveTo(GameObject.Find("LetsDrink"),iTween.Hash("delay",2,"y",2.78f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","LetsDrink","oncompletetarget",this.gameObject));

	}

	/// <summary>
	/// Plays the drink sound and reparents the active glass's layer under IceCream again, through
	/// the field for glasses 1, 2 and 4 and by name for glass 3.
	/// </summary>
	void LetsDrink()
	{
		GameObject.Find("DrinkSound").audio.Play();
	    if(Glass1.activeInHierarchy)
		{
			Layer1.transform.parent = GameObject.Find("IceCream").transform;
		}
		if(Glass2.activeInHierarchy)
		{
			Layer2.transform.parent = GameObject.Find("IceCream").transform;
		}
		if(Glass3.activeInHierarchy)
		{
			GameObject.Find("Layer3").transform.parent = GameObject.Find("IceCream").transform;
		}
		if(Glass4.activeInHierarchy)
		{
			Layer4.transform.parent = GameObject.Find("IceCream").transform;
		}

	}

	/// <summary>
	/// Loads the scene at build index 0.
	/// </summary>
	void Home()
	{
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Loads the scene at build index 1.
	/// </summary>
	void Replay()
	{
		Application.LoadLevel(1);
	}

	/// <summary>
	/// Each call empties the active glass in steps; tap is never reset here, so only a scene reload
	/// starts it again.
	/// </summary>
	void Drink()
	{
		tap++;

			if(Glass1.activeInHierarchy)
			{
				for(int i = 0; i < Glass1.transform.childCount; i++)
				{
					// Every child of the glass shrinks by 0.35 on x and y and is flattened to z 0:
					// a child at scale 1 goes to 0.65, then 0.3, and on the third tap is set to
					// zero outright.
					Glass1.transform.GetChild(i).localScale=new Vector3(Glass1.transform.GetChild(i).localScale.x-0.35f,Glass1.transform.GetChild(i).localScale.y-0.35f,0f);
					// The check sits inside the loop, so it runs only when the glass has children,
					// and it stays true for every later tap.
					if(tap>=3)
					{
						Glass1.transform.GetChild(i).localScale=Vector3.zero;
						GameObject.Find("pipe1").GetComponent<tk2dButton>().enabled = false;
						// In this Glass1 branch the LetsDrink object also slides away to y 6 once
						// the glass is empty.
						iTween.MoveTo(GameObject.Find("LetsDrink"),iTween.Hash("delay",2,"y",6f,"easetype",iTween.EaseType.easeInOutBounce));
					}
				}
			}
			if(Glass2.activeInHierarchy)
			{
				for(int i = 0; i < Glass2.transform.childCount; i++)
				{
					Glass2.transform.GetChild(i).localScale=new Vector3(Glass2.transform.GetChild(i).localScale.x-0.35f,Glass2.transform.GetChild(i).localScale.y-0.35f,0f);
					if(tap>=3)
					{
						Glass2.transform.GetChild(i).localScale=Vector3.zero;
						GameObject.Find("pipe1").GetComponent<tk2dButton>().enabled = false;
					}
				}
			}
			if(Glass3.activeInHierarchy)
			{
				for(int i = 0; i < Glass3.transform.childCount; i++)
				{
					Glass3.transform.GetChild(i).localScale=new Vector3(Glass3.transform.GetChild(i).localScale.x-0.35f,Glass3.transform.GetChild(i).localScale.y-0.35f,0f);
					if(tap>=3)
					{
						Glass3.transform.GetChild(i).localScale=Vector3.zero;
						GameObject.Find("pipe1").GetComponent<tk2dButton>().enabled = false;
					}
				}
			}
			if(Glass4.activeInHierarchy)
			{
				for(int i = 0; i < Glass4.transform.childCount; i++)
				{
					Glass4.transform.GetChild(i).localScale=new Vector3(Glass4.transform.GetChild(i).localScale.x-0.35f,Glass4.transform.GetChild(i).localScale.y-0.35f,0f);
					if(tap>=3)
					{
						Glass4.transform.GetChild(i).localScale=Vector3.zero;
						GameObject.Find("pipe1").GetComponent<tk2dButton>().enabled = false;
					}
				}
			}
	}


	/// <summary>
	/// Waits 1 s after the yellow particles start, then shows the yellow milkflav sprite
	/// (yellowflav2 for Glass2, yellowflav1 otherwise). It tints the milk layer for the active
	/// glass (child1milk to child4milk) and grows child1 over 5 s, which ends in StopParticles.
	/// </summary>
	IEnumerator milkyellow()
	{
		yield return new WaitForSeconds(1);

		if(Glass1.activeInHierarchy)
		{
			// Logs child1milk's colour before it is replaced.
			Debug.Log(GameObject.Find("child1milk").GetComponent<tk2dSprite>().color);
			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("yellowflav1");
			GameObject.Find("child1milk").GetComponent<tk2dSprite>().color = new Color(255,255,0.6f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass2.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("yellowflav2");
			GameObject.Find("child2milk").GetComponent<tk2dSprite>().color = new Color(255,255,0.6f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass3.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("yellowflav1");
			GameObject.Find("child3milk").GetComponent<tk2dSprite>().color = new Color(255,255,0.6f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass4.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("yellowflav1");
			GameObject.Find("child4milk").GetComponent<tk2dSprite>().color = new Color(255,255,0.6f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}



	}

	/// <summary>
	/// Green counterpart of milkyellow: the same 1 s wait and 5 s fill into StopParticles, with
	/// greenflav sprites and a green tint.
	/// </summary>
	IEnumerator milkgreen()
	{
		yield return new WaitForSeconds(1);
		if(Glass1.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("greenflav1");
			GameObject.Find("child1milk").GetComponent<tk2dSprite>().color = new Color(0,0.8f,0.3f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass2.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("greenflav2");
			GameObject.Find("child2milk").GetComponent<tk2dSprite>().color = new Color(0,0.8f,0.3f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass3.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("greenflav1");
			GameObject.Find("child3milk").GetComponent<tk2dSprite>().color = new Color(0,0.8f,0.3f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass4.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("greenflav1");
			GameObject.Find("child4milk").GetComponent<tk2dSprite>().color = new Color(0,0.8f,0.3f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}




	}

	/// <summary>
	/// Red counterpart of milkyellow: the same 1 s wait and 5 s fill into StopParticles, with
	/// redflav sprites and a red tint.
	/// </summary>
	IEnumerator milkred()
	{
		yield return new WaitForSeconds(1);
		if(Glass1.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("redflav1");
			GameObject.Find("child1milk").GetComponent<tk2dSprite>().color = new Color(1,0.4f,0.4f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass2.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("redflav2");
			GameObject.Find("child2milk").GetComponent<tk2dSprite>().color = new Color(1,0.4f,0.4f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass3.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("redflav1");
			GameObject.Find("child3milk").GetComponent<tk2dSprite>().color = new Color(1,0.4f,0.4f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}
		if(Glass4.activeInHierarchy)
		{

			GameObject.Find("milkflav").GetComponent<tk2dSprite>().SetSprite("redflav1");
			GameObject.Find("child4milk").GetComponent<tk2dSprite>().color = new Color(1,0.4f,0.4f,255);
			iTween.ScaleTo(GameObject.Find("child1"),iTween.Hash("x",1,"y",1,"time",5,"oncomplete","StopParticles","oncompletetarget",this.gameObject));
		}


	}
}
