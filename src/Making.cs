/*
 * Runs a drink-making sequence in one scene: choose a glass, pour a soda, add milk, add a flavour,
 * then load the "IceCream" scene. Each step starts when a pulsing button is pressed. Its handler
 * slides items in with iTween, and iTween's oncomplete callbacks then call further methods of this
 * class by name, so those callback strings fix the step order. Objects are cached in Awake. Later
 * steps read which glass, bottle and flavour are active to pick sprites, particles and layers. The
 * chosen glass and flavour are also written to GameManager and to four static flags.
 */
using UnityEngine;
using System.Collections;
using System;

public class Making : MonoBehaviour {
	
	/// <summary>
	/// The four step buttons. Each one pulses while it is waiting, and is disabled and untagged
	/// once it has been pressed.
	/// </summary>
	GameObject glassButton, sodaButton, milkButton, syrupButton;
	/// <summary>
	/// tray holds the glass choices, tray2 the soda choices and traySyrup the flavour choices. Each
	/// slides in to x = 0 and slides out once a pick is made.
	/// </summary>
	GameObject tray, tray2, traySyrup;
	/// <summary>
	/// Glass1-Glass4 are the glasses hidden in Awake, one of which is shown once chosen.
	/// glass1-glass4 are the choices dropped onto the tray. activeInHierarchy of Glass1-Glass4 is
	/// how every later step knows which glass was picked.
	/// </summary>
	GameObject Glass1, Glass2, Glass3, Glass4, glass1, glass2, glass3, glass4;
	/// <summary>
	/// The four bottles. They are hidden until picked, and the one that is active decides which
	/// particles and milk layers are used.
	/// </summary>
	GameObject Soda1, Soda2, Soda3, Soda4;
	/// <summary>
	/// Lowercase names are the flavour choices on traySyrup; milk is the milk carton moved during
	/// the milk step.
	/// </summary>
	GameObject milk, banana, strawberry, chocolate, mango;
	/// <summary>
	/// The chosen flavour bottle. It is hidden in Awake and shown by its tray button, and the later
	/// flavour steps test which one is active.
	/// </summary>
	GameObject Banana, Strawberry, Chocolate, Mango;
	/// <summary>
	/// Becomes true only in scaleSyrupButton and gates the extra milk-top layering in backMilk.
	/// </summary>
	bool layer;
	
	/// <summary>
	/// Flavour flags set by the Flavour*Button handlers: banana sets white, strawberry red,
	/// chocolate brown and mango yellow. They are static, so they keep their values across scene
	/// loads, which is why Awake resets them.
	/// </summary>
	public static bool white;
	public static bool yellow;
	public static bool brown;
	public static bool red;
	
	/// <summary>
	/// Caches every scene object used later, then hides the choosable glasses, bottles and flavours
	/// and clears the flags.
	/// </summary>
	void Awake(){
		
		glassButton = GameObject.FindGameObjectWithTag ("glassButton");
		sodaButton = GameObject.FindGameObjectWithTag ("sodaButton");
		milkButton = GameObject.FindGameObjectWithTag ("milkButton");
		syrupButton = GameObject.FindGameObjectWithTag ("syrupButton");
		
		tray = GameObject.FindGameObjectWithTag ("glassTray");
		
		Glass1 = GameObject.FindGameObjectWithTag ("Glass1");
		Glass2 = GameObject.FindGameObjectWithTag ("Glass2");
		Glass3 = GameObject.FindGameObjectWithTag ("Glass3");
		Glass4 = GameObject.FindGameObjectWithTag ("Glass4");
		// The references must be taken before SetActive(false): GameObject.Find and
		// FindGameObjectWithTag return only active objects, so a hidden glass could not be looked
		// up afterwards.
		Glass1.SetActive (false);
		Glass2.SetActive (false);
		Glass3.SetActive (false);
		Glass4.SetActive (false);
		
		glass1 = GameObject.FindGameObjectWithTag ("glass1");
		glass2 = GameObject.FindGameObjectWithTag ("glass2");
		glass3 = GameObject.FindGameObjectWithTag ("glass3");
		glass4 = GameObject.FindGameObjectWithTag ("glass4");
		
		tray2 = GameObject.FindGameObjectWithTag ("sodaTray");
		
		Soda1 = GameObject.FindGameObjectWithTag ("Soda1");
		Soda2 = GameObject.FindGameObjectWithTag ("Soda2");
		Soda3 = GameObject.FindGameObjectWithTag ("Soda3");
		Soda4 = GameObject.FindGameObjectWithTag ("Soda4");
		Soda1.SetActive (false);
		Soda2.SetActive (false);
		Soda3.SetActive (false);
		Soda4.SetActive (false);
		
		// These objects are found by name rather than by tag, so renaming them in the scene breaks
		// this lookup.
		milk = GameObject.Find ("milk");
		
		traySyrup = GameObject.Find ("traySyrup");
		
		banana = GameObject.Find ("banana");
		strawberry = GameObject.Find ("strawberry");
		chocolate = GameObject.Find ("chocolate");
		mango = GameObject.Find ("mango");
		
		Banana = GameObject.Find ("Banana");
		Strawberry = GameObject.Find ("Strawberry");
		Chocolate = GameObject.Find ("Chocolate");
		Mango = GameObject.Find ("Mango");
		// Hidden only after caching, for the same reason as the glasses; the lowercase tray
		// choices stay visible.
		Banana.SetActive (false);
		Strawberry.SetActive (false);
		Chocolate.SetActive (false);
		Mango.SetActive (false);
		
		layer = false;
		
		// Static values survive Application.LoadLevel, so without this reset a replay would start
		// with the previous flavour still flagged.
		yellow = false;
		brown = false;
		red = false;
		white = false;
		
	}
	
	
	// Use this for initialization
	void Start () {
		
		// Moves the four buttons to their y positions with an overshoot ease. Only the glass
		// button's tween has a callback, so only the glass step becomes pressable at start; the
		// soda, milk and syrup buttons wait for their own enable calls later in the chain.
		iTween.MoveTo (syrupButton, iTween.Hash ("y", -2.8f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack));
		
		iTween.MoveTo (sodaButton, iTween.Hash ("y", 0.5f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack));
		
		iTween.MoveTo (milkButton, iTween.Hash ("y", -1.3f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack));
		
		iTween.MoveTo (glassButton, iTween.Hash ("y", 2.1f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "scaleGlassbutton", "oncompletetarget", gameObject));
		

		
		// A sorting order of 500 draws these particle renderers in front of the sprites, so the
		// bursts stay visible over the trays and glasses.
		GameObject.Find("TaskParticles").particleSystem.renderer.sortingOrder = 500;
		GameObject.Find("ButtonParticles").particleSystem.renderer.sortingOrder = 500;
		
		
	}
	
	/// <summary>
	/// oncomplete target for the glass drop tweens. It plays one of the bounce clips plus the
	/// shared button burst; the three variants differ only in which clip they play.
	/// </summary>
	void Bounce1Sound(){
		
		GameObject.Find ("bounce1Sound").audio.Play ();
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		
	}
	
	void Bounce2Sound(){
		
		GameObject.Find ("bounce2Sound").audio.Play ();
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		
	}
	
	void Bounce3Sound(){
		
		GameObject.Find ("bounce3Sound").audio.Play ();
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		
	}
	
	/// <summary>
	/// oncomplete target for the first three flavour items sliding onto traySyrup; it gives a burst
	/// as each one arrives.
	/// </summary>
	void ButtonParticles(){
		
		
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		
	}
	
	/// <summary>
	/// Feedback at the end of each step: after picking a glass, after a pour finishes, after the
	/// milk step and after the flavour pour.
	/// </summary>
	void TaskComplete(){
		
		GameObject.Find("TaskParticles").particleSystem.Play ();
		GameObject.Find ("TaskSound").audio.Play ();
		
	}
	
	
	
	
//-------Glass Section------------------------------------------------------------------------------	
	
	void scaleGlassbutton(){
		
		// The glass button's tk2dButton is enabled only here, after its entry tween ends, so it
		// cannot be pressed while still moving. The pingPong loop keeps scaling it between its
		// size and 1.1 until GlassButton replaces the tween.
		glassButton.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (glassButton, iTween.Hash ("x", 1.1f, "y", 1.1f, "speed", 1.0f, "looptype", iTween.LoopType.pingPong));
	}
	
	
	/// <summary>
	/// Slides the glass tray in and drops the four glass choices one after another, each landing
	/// with a bounce sound.
	/// </summary>
	void GlassButton(){
		
		
		iTween.MoveTo (tray, iTween.Hash ("x", 0.0f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack));
		
		// The delays are staggered by 0.5 s (2, 2.5, 3, 3.5), so the glasses land in order 1-4
		// with the first landing two seconds or more after the press. The y values are local to
		// the tray.
		iTween.MoveTo (glass1, iTween.Hash ("delay", 2f, "y", 1.3f, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "oncomplete", "Bounce1Sound", "oncompletetarget", gameObject));
		iTween.MoveTo (glass2, iTween.Hash ("delay", 2.5f, "y", 1.35f, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "oncomplete", "Bounce2Sound", "oncompletetarget", gameObject));
		iTween.MoveTo (glass3, iTween.Hash ("delay", 3f, "y", -1.54f, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "oncomplete", "Bounce3Sound", "oncompletetarget", gameObject));
		iTween.MoveTo (glass4, iTween.Hash ("delay", 3.5f, "y", -1.6f, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "oncomplete", "Bounce1Sound", "oncompletetarget", gameObject));
		
		// A new ScaleTo with no loop replaces the pulsing tween and returns the button to scale 1.
		iTween.ScaleTo (glassButton, iTween.Hash ("x", 1f, "y", 1f, "looptype", iTween.LoopType.none));
		
		// Removing the button component, rather than disabling it, means the glass step cannot be
		// started a second time.
		Destroy (glassButton.GetComponent<tk2dButton> ());		
		
		GameObject.Find ("buttonSound").audio.Play ();
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		glassButton.tag = "Untagged";
		
	}
	
//------------------Glasses--------------------------------------	
	void Glass1Button(){
		// Picking a glass hides the tray (x = 7 at speed 50, almost instantly), brings the
		// matching full-size glass to x = -0.5, and arms the soda button.
		// Glass2Button-Glass4Button follow the same pattern with their own indices.
		TaskComplete();
		iTween.MoveTo (tray, iTween.Hash ("x", 7f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));	
		iTween.MoveTo (Glass1, iTween.Hash ("x", -0.5f, "easetype", iTween.EaseType.easeInOutBack));
		Glass1.SetActive (true);
		scaleSodabutton ();
		// The index written here matches the glass number, 1-4, so other code can read the choice
		// after this scene is left.
		GameManager.Instance.i_SelectedGlass = 1;
		
		GameObject.Find ("InSound").audio.Play ();
	}
	
	void Glass2Button(){
		TaskComplete();
		iTween.MoveTo (tray, iTween.Hash ("x", 7f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));	
		Glass2.SetActive (true);
		iTween.MoveTo (Glass2, iTween.Hash ("x", -0.5f, "easetype", iTween.EaseType.easeInOutBack));
		scaleSodabutton ();
		GameManager.Instance.i_SelectedGlass = 2;
		
		GameObject.Find ("InSound").audio.Play ();
	}
	
	void Glass3Button(){
		TaskComplete();
		iTween.MoveTo (tray, iTween.Hash ("x", 7f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));	
		Glass3.SetActive (true);
		iTween.MoveTo (Glass3, iTween.Hash ("x", -0.5f, "easetype", iTween.EaseType.easeInOutBack));
		scaleSodabutton ();
		GameManager.Instance.i_SelectedGlass = 3;
		
		GameObject.Find ("InSound").audio.Play ();
	}
	
	void Glass4Button(){
		TaskComplete();
		iTween.MoveTo (tray, iTween.Hash ("x", 7f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));	
		Glass4.SetActive (true);
		iTween.MoveTo (Glass4, iTween.Hash ("x", -0.5f, "easetype", iTween.EaseType.easeInOutBack));
		scaleSodabutton ();
		GameManager.Instance.i_SelectedGlass = 4;
		
		GameObject.Find ("InSound").audio.Play ();
	}
	
//--------------Soda-------------------------------------
	
	
	
	void scaleSodabutton(){
		
		// Same arming pattern as scaleGlassbutton, applied to the soda button.
		sodaButton.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (sodaButton, iTween.Hash ("x", 1.1f, "y", 1.1f, "speed", 1.0f, "looptype", iTween.LoopType.pingPong));
	}
	
	
	/// <summary>
	/// Slides in the soda tray, stops the button's pulse and sets every scene object whose name
	/// contains "soda" pulsing.
	/// </summary>
	void SodaButton(){
		
		iTween.MoveTo (tray2, iTween.Hash ("x", 0.0f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack));
		// oncomplete names scaleSodameter, so that method has to exist on this object with that
		// name for the callback to land.
		iTween.ScaleTo (sodaButton, iTween.Hash ("x", 1f, "y", 1f, "looptype", iTween.LoopType.none, "oncomplete", "scaleSodameter", "oncompletetarget", gameObject));
		
		// FindObjectsOfType scans every active GameObject in the scene, so this loop costs more as
		// the scene grows. Hidden bottles are not found here.
		foreach (GameObject sodaObj in (GameObject[]) FindObjectsOfType(typeof(GameObject))) {
			
			// String.Contains is case-sensitive, so only names with lowercase "soda" match; a name
			// such as "Soda1" would not start pulsing.
			if(sodaObj.name.Contains("soda")){
				iTween.ScaleTo(sodaObj, iTween.Hash("x", 0.7f, "y",0.7f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong  ));
			}
			
		}
		
		
		GameObject.Find ("buttonSound").audio.Play ();
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		
		Destroy(sodaButton.GetComponent<tk2dButton>());
		sodaButton.tag = "Untagged";
	}
	
//--------------Sodas--------------------------------	
	
	void Soda1Button(){
		// Picking a bottle hides the soda tray, shows bottle 1 and makes it the next button to
		// press. Soda2Button-Soda4Button differ only in the bottle and the arming method they
		// call.
		iTween.MoveTo (tray2, iTween.Hash ("x", 7f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));	
		Soda1.SetActive (true);
		scaleWhiteSodabutton();
		
		GameObject.Find ("InSound").audio.Play ();
	}
	
	void Soda2Button(){
		iTween.MoveTo (tray2, iTween.Hash ("x", 7f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));	
		Soda2.SetActive (true);
		scaleYellowSodabutton();
		
		GameObject.Find ("InSound").audio.Play ();
		
	}
	
	void Soda3Button(){
		iTween.MoveTo (tray2, iTween.Hash ("x", 7f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));	
		Soda3.SetActive (true);
		scaleGreenSodabutton();
		GameObject.Find ("InSound").audio.Play ();
		
	}
	
	void Soda4Button(){
		iTween.MoveTo (tray2, iTween.Hash ("x", 7f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));	
		Soda4.SetActive (true);
		scaleRedSodabutton();
		GameObject.Find ("InSound").audio.Play ();
		
	}
	
	/// <summary>
	/// Enables bottle 1's button and pulses it faster than the step buttons (speed 0.5 against
	/// 1.0). The yellow, green and red variants do the same for bottles 2, 3 and 4.
	/// </summary>
	void scaleWhiteSodabutton(){
		
		Soda1.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (Soda1, iTween.Hash ("x", 1.1f, "y", 1.1f, "speed", 0.5f, "looptype", iTween.LoopType.pingPong));
	}
	
	
	void scaleYellowSodabutton(){
		Soda2.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (Soda2, iTween.Hash ("x", 1.1f, "y", 1.1f, "speed", 0.5f, "looptype", iTween.LoopType.pingPong));
	}
	
	void scaleGreenSodabutton(){
		Soda3.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (Soda3, iTween.Hash ("x", 1.1f, "y", 1.1f, "speed", 0.5f, "looptype", iTween.LoopType.pingPong));
	}
	
	void scaleRedSodabutton(){
		Soda4.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (Soda4, iTween.Hash ("x", 1.1f, "y", 1.1f, "speed", 0.5f, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Pressing bottle 1 starts the pour. The bottle moves over the glass and RotateBottle tilts
	/// it. The fill sprite of the chosen glass is set to the white soda variant, and
	/// BottleParticles later grows it.
	/// </summary>
	void WhiteButton(){
		
		Soda1.GetComponent<tk2dButton> ().enabled = false;
		
		// Stopping this bottle's tweens first ends the pingPong pulse, so it cannot fight the move
		// that follows.
		iTween.Stop (Soda1);
		
		iTween.MoveTo (Soda1, iTween.Hash ("x", 1f,"y" ,0f, "easetype", iTween.EaseType.linear, "oncomplete", "RotateBottle", "oncompletetarget", gameObject));

		// Only the glass that is showing gets its sprite swapped; for example, after Glass3Button
		// only child3 is set, to "soda-white-glass-3". Sprite names follow
		// soda-<colour>-glass-<n>.
		if(Glass1.activeInHierarchy){GameObject.Find("child1").GetComponent<tk2dSprite>().SetSprite ("soda-white-glass-1");}	
		if(Glass2.activeInHierarchy){GameObject.Find("child2").GetComponent<tk2dSprite>().SetSprite ("soda-white-glass-2");}	
		if(Glass3.activeInHierarchy){GameObject.Find("child3").GetComponent<tk2dSprite>().SetSprite ("soda-white-glass-3");}	
		if(Glass4.activeInHierarchy){GameObject.Find("child4").GetComponent<tk2dSprite>().SetSprite ("soda-white-glass-4");}	

	}

	void YellowButton(){

		Soda2.GetComponent<tk2dButton> ().enabled = false;		
		iTween.Stop (Soda2);
		
		iTween.MoveTo (Soda2, iTween.Hash ("x", 1f,"y" ,0f, "easetype", iTween.EaseType.linear, "oncomplete", "RotateBottle", "oncompletetarget", gameObject));

		if(Glass1.activeInHierarchy){GameObject.Find("child1").GetComponent<tk2dSprite>().SetSprite ("soda-yellow-glass-1");}	
		if(Glass2.activeInHierarchy){GameObject.Find("child2").GetComponent<tk2dSprite>().SetSprite ("soda-yellow-glass-2");}	
		if(Glass3.activeInHierarchy){GameObject.Find("child3").GetComponent<tk2dSprite>().SetSprite ("soda-yellow-glass-3");}	
		if(Glass4.activeInHierarchy){GameObject.Find("child4").GetComponent<tk2dSprite>().SetSprite ("soda-yellow-glass-4");}	

	}

	/// <summary>
	/// Same pour sequence as WhiteButton, for bottle 3 with the green fill sprites.
	/// </summary>
	void GreenButton(){		
		
		iTween.Stop (Soda3);
		
		Soda3.GetComponent<tk2dButton> ().enabled = false;
		
		iTween.MoveTo (Soda3, iTween.Hash ("x", 1f,"y" ,0f, "easetype", iTween.EaseType.linear, "oncomplete", "RotateBottle", "oncompletetarget", gameObject));

		if(Glass1.activeInHierarchy){GameObject.Find("child1").GetComponent<tk2dSprite>().SetSprite ("soda-green-glass-1");}	
		if(Glass2.activeInHierarchy){GameObject.Find("child2").GetComponent<tk2dSprite>().SetSprite ("soda-green-glass-2");
			// Glass 2 with green soda is the only case that also moves its child sprite, to a
			// fixed local position.
			GameObject.Find("child2").transform.localPosition = new Vector3(-0.13f,-0.4847381f,0f);}	
		if(Glass3.activeInHierarchy){GameObject.Find("child3").GetComponent<tk2dSprite>().SetSprite ("soda-green-glass-3");}	
		if(Glass4.activeInHierarchy){GameObject.Find("child4").GetComponent<tk2dSprite>().SetSprite ("soda-green-glass-4");}	

	}

	void RedButton(){
		
		iTween.Stop (Soda4);
		
		Soda4.GetComponent<tk2dButton> ().enabled = false;
		
		iTween.MoveTo (Soda4, iTween.Hash ("x", 1f,"y" ,0f, "easetype", iTween.EaseType.linear, "oncomplete", "RotateBottle", "oncompletetarget", gameObject));
		
		if(Glass1.activeInHierarchy){GameObject.Find("child1").GetComponent<tk2dSprite>().SetSprite ("soda-red-glass-1");}	
		if(Glass2.activeInHierarchy){GameObject.Find("child2").GetComponent<tk2dSprite>().SetSprite ("soda-red-glass-2");}	
		if(Glass3.activeInHierarchy){GameObject.Find("child3").GetComponent<tk2dSprite>().SetSprite ("soda-red-glass-3");}	
		if(Glass4.activeInHierarchy){GameObject.Find("child4").GetComponent<tk2dSprite>().SetSprite ("soda-red-glass-4");}	
		

	}

	/// <summary>
	/// All four bottles get the tilt to z = 90 after a 1 s delay, whichever one was poured.
	/// BottleParticles then checks activeInHierarchy, so only the shown bottle gets effects.
	/// </summary>
	void RotateBottle(){
		
		iTween.RotateTo (Soda1, iTween.Hash ("delay", 1f, "z", 90f, "oncomplete", "BottleParticles", "oncompletetarget", gameObject));
		iTween.RotateTo (Soda2, iTween.Hash ("delay", 1f, "z", 90f, "oncomplete", "BottleParticles", "oncompletetarget", gameObject));
		iTween.RotateTo (Soda3, iTween.Hash ("delay", 1f, "z", 90f, "oncomplete", "BottleParticles", "oncompletetarget", gameObject));
		iTween.RotateTo (Soda4, iTween.Hash ("delay", 1f, "z", 90f, "oncomplete", "BottleParticles", "oncompletetarget", gameObject));
	}

	
	/// <summary>
	/// Starts the pour effects. The active bottle's particles play, and the active glass's fill
	/// sprite scales to (1, 1) over 5 s. The end of that scale calls StopParticles, so the pour
	/// lasts as long as the fill animation.
	/// </summary>
	void BottleParticles(){
		
		GameObject.Find ("BottleSound").audio.Play ();
		
		if (Soda1.activeInHierarchy) { 
			GameObject.Find ("WhiteParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find ("WhiteParticles").particleSystem.Play ();
			
			
			if(Glass1.activeInHierarchy){
				// The same child scale is repeated under each bottle block; with one bottle and
				// one glass active, exactly one of these tweens runs and StopParticles is called
				// once.
				iTween.ScaleTo(GameObject.Find ("child1"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass2.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child2"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass3.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child3"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass4.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child4"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
		}
	
		if (Soda2.activeInHierarchy) { 
			GameObject.Find ("YellowParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find ("YellowParticles").particleSystem.Play ();
			
			if(Glass1.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child1"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass2.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child2"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass3.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child3"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass4.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child4"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
		}
	
		if (Soda3.activeInHierarchy) { 
			GameObject.Find ("GreenParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find ("GreenParticles").particleSystem.Play ();
			
			if(Glass1.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child1"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass2.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child2"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass3.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child3"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass4.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child4"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
		}
		
		if (Soda4.activeInHierarchy) { 
			GameObject.Find ("RedParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find ("RedParticles").particleSystem.Play ();
			if(Glass1.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child1"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass2.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child2"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass3.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child3"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass4.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child4"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
		}
	
		
		
	}
	
	/// <summary>
	/// Ends the pour. It stops the sound and the active bottle's particles, tilts the bottle back
	/// to z = 0 after 1 s, and sends it off to x = 4 after 2 s. Arrival there arms the milk button.
	/// </summary>
	void StopParticles(){
		
		TaskComplete();
		
		GameObject.Find ("BottleSound").audio.Stop ();
		
		if (Soda1.activeInHierarchy) { 
			GameObject.Find ("WhiteParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find ("WhiteParticles").particleSystem.Stop ();
			iTween.RotateTo (Soda1, iTween.Hash ("delay", 1f, "z", 0f));
			// This oncomplete is what moves the sequence on to the milk step; without it the milk
			// button would never be enabled.
			iTween.MoveTo (Soda1, iTween.Hash ("delay", 2f, "x", 4f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "scaleMilkButton", "oncompletetarget", gameObject));
			
			
		}
		
		if (Soda2.activeInHierarchy) { 
			GameObject.Find ("YellowParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find ("YellowParticles").particleSystem.Stop ();
			iTween.MoveTo (Soda2, iTween.Hash ("delay", 2f, "x", 4f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "scaleMilkButton", "oncompletetarget", gameObject));
			iTween.RotateTo (Soda2, iTween.Hash ("delay", 1f, "z", 0f));
		}
		
		if (Soda3.activeInHierarchy) { 
			GameObject.Find ("GreenParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find ("GreenParticles").particleSystem.Stop ();
			iTween.MoveTo (Soda3, iTween.Hash ("delay", 2f, "x", 4f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "scaleMilkButton", "oncompletetarget", gameObject));
			iTween.RotateTo (Soda3, iTween.Hash ("delay", 1f, "z", 0f));
		}
		
		if (Soda4.activeInHierarchy) { 
			GameObject.Find ("RedParticles").particleSystem.renderer.sortingOrder = 500;
			GameObject.Find ("RedParticles").particleSystem.Stop ();
			iTween.MoveTo (Soda4, iTween.Hash ("delay", 2f, "x", 4f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "scaleMilkButton", "oncompletetarget", gameObject));
			iTween.RotateTo (Soda4, iTween.Hash ("delay", 1f, "z", 0f));
		}

	}
	
	
		
//-------------Milk-----------------------
	
		void scaleMilkButton(){
		
		// Arming step for milk, reached when the poured bottle has left the screen.
		milkButton.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (milkButton, iTween.Hash ("x", 1.1f, "y", 1.1f, "speed", 1.0f, "looptype", iTween.LoopType.pingPong));
		}
	
	/// <summary>
	/// iTween.Stop ends the pulse, and the carton then moves to x = 1 at speed 3. Disabling and
	/// untagging the button prevents a second press.
	/// </summary>
	void MilkButton(){
		
		iTween.Stop (milkButton);

		iTween.MoveTo (milk, iTween.Hash ("x", 1f, "speed", 3.0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "scaleMilk", "oncompletetarget", gameObject));
		
		milkButton.GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("buttonSound").audio.Play ();
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		milkButton.tag = "Untagged";
		
	}
	
	/// <summary>
	/// Gets called when the carton arrives at x = 1 and adds a ScaleBtnEffect to it; Milk later
	/// destroys that component again.
	/// </summary>
	void scaleMilk(){
		
		milk.AddComponent<ScaleBtnEffect>();
	}
	
	/// <summary>
	/// Pressing the carton moves it to (0, -0.5) over the glass, removes its ScaleBtnEffect and
	/// disables its button, then RotateMilk begins the pour.
	/// </summary>
	void Milk(){
		

		iTween.Stop (milk);

		iTween.MoveTo (milk, iTween.Hash ("x",0, "y", -0.5f, "speed", 3.0f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "RotateMilk", "oncompletetarget", gameObject));		

		
		milk.GetComponent<tk2dButton> ().enabled = false;
		
		Destroy (milk.GetComponent<ScaleBtnEffect> ());
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		
	}
	
	/// <summary>
	/// Plays the carton's sprite animation and hands timing to the waitMilk coroutine.
	/// </summary>
	void RotateMilk(){
		
		
		milk.GetComponent<tk2dSpriteAnimator>().Play();
		
		StartCoroutine (waitMilk ());
	}
	
	/// <summary>
	/// Grows the milk layer sprites for the chosen glass to (1, 1) over 5 s, with no callback. The
	/// child*milktop layer is also grown for bottle 1 with glass 2, and for bottles 2 and 4 with
	/// glass 1; every other combination gets only child*milk.
	/// </summary>
	void MilkParticles(){
		
		if (Soda1.activeInHierarchy) { 
			
			if(Glass1.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child1milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass2.activeInHierarchy){

				iTween.ScaleTo(GameObject.Find ("child2milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
				iTween.ScaleTo(GameObject.Find ("child2milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass3.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child3milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass4.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child4milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
		}
		
		if (Soda2.activeInHierarchy) { 
			if(Glass1.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child1milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
				iTween.ScaleTo(GameObject.Find ("child1milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));


			}
			
			if(Glass2.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child2milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass3.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child3milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass4.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child4milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
		}
		
		if (Soda3.activeInHierarchy) { 
			if(Glass1.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child1milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass2.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child2milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass3.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child3milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass4.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child4milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
		}
		
		if (Soda4.activeInHierarchy) { 
			if(Glass1.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child1milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
				iTween.ScaleTo(GameObject.Find ("child1milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
				
			}
			
			if(Glass2.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child2milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass3.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child3milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
			
			if(Glass4.activeInHierarchy){
				
				iTween.ScaleTo(GameObject.Find ("child4milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 5f));
			}
		}
		
	}

	/// <summary>
	/// Timed milk step: 5 s after the carton animation starts, the milk layers begin to grow and
	/// MilkSound plays. 2 s later (7 s in all) the carton is sent back and the step is marked
	/// complete. The layers' 5 s scale is still running when backMilk is called.
	/// </summary>
	IEnumerator waitMilk(){
		yield return new WaitForSeconds (5.0f);
		MilkParticles();
		GameObject.Find ("MilkSound").audio.Play ();
		
		yield return new WaitForSeconds (2.0f);
		backMilk();
		GameObject.Find ("MilkSound").audio.Stop ();
		TaskComplete();
	}
	
	/// <summary>
	/// Resets the carton to its first frame and moves it off to x = 4; its arrival calls
	/// scaleSyrupButton, which arms the flavour step.
	/// </summary>
	void backMilk(){
		
		// Setting the first frame puts the carton back to its starting look after the pour
		// animation played in RotateMilk.
		milk.GetComponent<tk2dSprite> ().SetSprite ("milk-anim-1");
		iTween.MoveTo (milk, iTween.Hash ("x", 4f, "easetype", iTween.EaseType.linear, "oncomplete", "scaleSyrupButton", "oncompletetarget", gameObject));

		// layer is set true only in scaleSyrupButton, which is the oncomplete of the carton move
		// started just above. So on the call from waitMilk this block is skipped. All four bottle
		// blocks below sit inside this check, whatever their indentation shows.
		if(layer==true){
			
			if(Soda1.activeInHierarchy){
				
				if(Glass1.activeInHierarchy){					
					// Glass 1 is the only one whose tween here has a callback, and that callback
					// is StopParticles, the same routine that ends the soda pour.
					iTween.ScaleTo(GameObject.Find ("child1milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
				}
				
				if(Glass2.activeInHierarchy){					
					iTween.ScaleTo(GameObject.Find ("child2milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
				}
				
				if(Glass3.activeInHierarchy){					
					iTween.ScaleTo(GameObject.Find ("child3milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
				}
				
				if(Glass4.activeInHierarchy){					
					iTween.ScaleTo(GameObject.Find ("child4milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
				}
			}
		
		if(Soda2.activeInHierarchy){
			
			if(Glass1.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child1milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass2.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child2milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
			
			if(Glass3.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child3milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
			
			if(Glass4.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child4milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
		}
		
		if(Soda3.activeInHierarchy){
			
			if(Glass1.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child1milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass2.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child2milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
			
			if(Glass3.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child3milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
			
			if(Glass4.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child4milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
		}
		
		if(Soda4.activeInHierarchy){
			if(Glass1.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child1milk"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f, "oncomplete", "StopParticles", "oncompletetarget", gameObject));
			}
			
			if(Glass2.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child2milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
			
			if(Glass3.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child3milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
			
			if(Glass4.activeInHierarchy){
				iTween.ScaleTo(GameObject.Find ("child4milktop"), iTween.Hash("x",1.0f, "y", 1.0f, "time", 3f));
			}
		}
		
		}
		
	}
	
	
	//------------Syrup---------------------
	
	
	void scaleSyrupButton(){
		// Setting layer here is what opens the milk-top branch in any later backMilk call.
		layer=true;
		
		syrupButton.GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (syrupButton, iTween.Hash ("x", 1.1f, "y", 1.1f, "speed", 1.0f, "looptype", iTween.LoopType.pingPong));
	}
	
	/// <summary>
	/// Slides the four flavour choices onto traySyrup, 0.5 s apart (delays 1, 1.5, 2, 2.5), each
	/// with a burst on arrival. The choices become pressable only in ButtonEnable.
	/// </summary>
	void SyrupButton(){
		
		iTween.MoveTo (banana, iTween.Hash ("delay",1.0f, "x", 1.324f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "ButtonParticles", "oncompletetarget", gameObject));
		iTween.MoveTo (strawberry, iTween.Hash ("delay",1.5f, "x", -1.160571f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "ButtonParticles", "oncompletetarget", gameObject));
		iTween.MoveTo (chocolate, iTween.Hash ("delay",2.0f, "x", 1.309715f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "ButtonParticles", "oncompletetarget", gameObject));
		// Mango's tween is the one with ButtonEnable as its callback, so all flavour buttons
		// become pressable when mango finishes its slide rather than when the first item lands.
		iTween.MoveTo (mango, iTween.Hash ("delay",2.5f, "x", -1.240f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack, "oncomplete", "ButtonEnable", "oncompletetarget", gameObject));		

		iTween.MoveTo (traySyrup, iTween.Hash ("x", 0.0f, "speed", 5.0f, "easetype", iTween.EaseType.easeOutBack));
		iTween.ScaleTo (syrupButton, iTween.Hash ("x", 1f, "y", 1f, "looptype", iTween.LoopType.none));
		
		syrupButton.GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("buttonSound").audio.Play ();
		GameObject.Find ("ButtonParticles").particleSystem.Play ();
		syrupButton.tag = "Untagged";
		
	}
	/// <summary>
	/// Enables both sets of flavour buttons: the tray choices, and the bottles that are still
	/// hidden until one is picked.
	/// </summary>
	void ButtonEnable(){
		
		Banana.GetComponent<tk2dButton> ().enabled = true;
		Strawberry.GetComponent<tk2dButton> ().enabled = true;
		Mango.GetComponent<tk2dButton> ().enabled = true;
		Chocolate.GetComponent<tk2dButton> ().enabled = true;
		
		banana.GetComponent<tk2dButton> ().enabled = true;
		strawberry.GetComponent<tk2dButton> ().enabled = true;
		chocolate.GetComponent<tk2dButton> ().enabled = true;
		mango.GetComponent<tk2dButton> ().enabled = true;
		
	}
	
	//----------Syrups----------------------------------
	
	void BananaButton(){
		// Picking a flavour hides the syrup tray, shows the matching bottle and adds a
		// ScaleBtnEffect to it. The other three handlers repeat this for their own bottles.
		iTween.MoveTo (traySyrup, iTween.Hash ("x", 6f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));
		Banana.SetActive(true);
		GameObject.Find ("InSound").audio.Play ();
		Banana.AddComponent<ScaleBtnEffect>();
	}

	void StrawberryButton(){
		iTween.MoveTo (traySyrup, iTween.Hash ("x", 6f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));
		Strawberry.SetActive(true);
		GameObject.Find ("InSound").audio.Play ();
		Strawberry.AddComponent<ScaleBtnEffect>();	
	}
	
	void ChocolateButton(){
		iTween.MoveTo (traySyrup, iTween.Hash ("x", 6f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));
		Chocolate.SetActive(true);
		GameObject.Find ("InSound").audio.Play ();
		Chocolate.AddComponent<ScaleBtnEffect>();
	}
	
	void MangoButton(){
		iTween.MoveTo (traySyrup, iTween.Hash ("x", 6f, "speed", 50.0f, "easetype", iTween.EaseType.easeOutBack));
		Mango.SetActive(true);
		GameObject.Find ("InSound").audio.Play ();
		Mango.AddComponent<ScaleBtnEffect>();
	}
	
	//----------Flavor----------------------------------------------
	void Flavour1Button(){
		
		// Pressing the shown banana bottle moves it to (0.9, 0) for the pour and removes its
		// ScaleBtnEffect. It also sets the static flag that banana maps to.
		Banana.GetComponent<tk2dButton> ().enabled = false;
		
		iTween.Stop (Banana);
		
		iTween.MoveTo (Banana, iTween.Hash ("x", 0.9f, "y", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "RotateFlavour", "oncompletetarget", gameObject));
		
		Destroy (Banana.GetComponent<ScaleBtnEffect> ());
		// Banana sets white; strawberry sets red, chocolate brown and mango yellow in the handlers
		// below.
		white = true;
	}
	
	void Flavour2Button(){
		
		Strawberry.GetComponent<tk2dButton> ().enabled = false;
		

		
		iTween.Stop (Strawberry);
		
		iTween.MoveTo (Strawberry, iTween.Hash ("x", 0.9f, "y", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "RotateFlavour", "oncompletetarget", gameObject));
		
		Destroy (Strawberry.GetComponent<ScaleBtnEffect> ());
		red = true;
	}
	
	void Flavour3Button(){
		
		
		Chocolate.GetComponent<tk2dButton> ().enabled = false;
		

		
		iTween.Stop (Chocolate);
		
		iTween.MoveTo (Chocolate, iTween.Hash ("x", 0.9f, "y", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "RotateFlavour", "oncompletetarget", gameObject));
		
		Destroy (Chocolate.GetComponent<ScaleBtnEffect> ());
		brown = true;
	}
	
	void Flavour4Button(){
		
		
		Mango.GetComponent<tk2dButton> ().enabled = false;
		

		
		iTween.Stop (Mango);
		
		iTween.MoveTo (Mango, iTween.Hash ("x", 0.9f, "y", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "RotateFlavour", "oncompletetarget", gameObject));
		
		Destroy (Mango.GetComponent<ScaleBtnEffect> ());
		yellow = true;
	}
	
	
	/// <summary>
	/// As with RotateBottle, all four flavour bottles get the tilt; FlavourParticles then acts only
	/// on the active one.
	/// </summary>
	void RotateFlavour(){
		
		iTween.RotateTo (Banana, iTween.Hash ("delay", 1f, "z", 90f, "oncomplete", "FlavourParticles", "oncompletetarget", gameObject));
		iTween.RotateTo (Strawberry, iTween.Hash ("delay", 1f, "z", 90f, "oncomplete", "FlavourParticles", "oncompletetarget", gameObject));
		iTween.RotateTo (Chocolate, iTween.Hash ("delay", 1f, "z", 90f, "oncomplete", "FlavourParticles", "oncompletetarget", gameObject));
		iTween.RotateTo (Mango, iTween.Hash ("delay", 1f, "z", 90f, "oncomplete", "FlavourParticles", "oncompletetarget", gameObject));
	}
	
	/// <summary>
	/// Plays FlavorSound and, for the active flavour, grows its layer sprite over 5 s and plays its
	/// particles. The layer chosen follows the flavour, not the glass: banana uses child1flav,
	/// strawberry child2flav, chocolate child3flav and mango child4flav.
	/// </summary>
	void FlavourParticles(){
		GameObject.Find ("FlavorSound").audio.Play ();
		// The four glass blocks (in order 1, 4, 2, 3) have identical bodies; the glass only
		// decides whether anything runs. With one glass shown, exactly one block fires.
		if (Glass1.activeInHierarchy) {
			if(Banana.activeInHierarchy){
				// The end of this 5 s scale calls StopFlavourParticles, so the flavour pour lasts
				// as long as the layer animation.
				iTween.ScaleTo (GameObject.Find ("child1flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("BananaParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("BananaParticles").particleSystem.Play ();
			}
			
			if(Strawberry.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child2flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("StrawberryParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("StrawberryParticles").particleSystem.Play ();
			}
			
			if(Chocolate.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child3flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("ChocolateParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("ChocolateParticles").particleSystem.Play ();
			}
			
			if(Mango.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child4flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("MangoParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("MangoParticles").particleSystem.Play ();
			}
		}
		
		if (Glass4.activeInHierarchy) {
			if(Banana.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child1flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("BananaParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("BananaParticles").particleSystem.Play ();
			}
			
			if(Strawberry.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child2flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("StrawberryParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("StrawberryParticles").particleSystem.Play ();
			}
			
			if(Chocolate.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child3flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("ChocolateParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("ChocolateParticles").particleSystem.Play ();
			}
			
			if(Mango.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child4flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("MangoParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("MangoParticles").particleSystem.Play ();
			}
		}
		
		if (Glass2.activeInHierarchy) {
			if(Banana.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child1flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("BananaParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("BananaParticles").particleSystem.Play ();
			}
			
			if(Strawberry.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child2flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("StrawberryParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("StrawberryParticles").particleSystem.Play ();
			}
			
			if(Chocolate.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child3flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("ChocolateParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("ChocolateParticles").particleSystem.Play ();
			}
			
			if(Mango.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child4flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("MangoParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("MangoParticles").particleSystem.Play ();
			}
		}
		
		if (Glass3.activeInHierarchy) {
			if(Banana.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child1flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("BananaParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("BananaParticles").particleSystem.Play ();
			}
			
			if(Strawberry.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child2flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("StrawberryParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("StrawberryParticles").particleSystem.Play ();
			}
			
			if(Chocolate.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child3flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("ChocolateParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("ChocolateParticles").particleSystem.Play ();
			}
			
			if(Mango.activeInHierarchy){
				iTween.ScaleTo (GameObject.Find ("child4flav"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 5f, "oncomplete", "StopFlavourParticles", "oncompletetarget", gameObject));
				GameObject.Find ("MangoParticles").particleSystem.renderer.sortingOrder = 500;
				GameObject.Find ("MangoParticles").particleSystem.Play ();
			}
		}
		
	}
	
	/// <summary>
	/// Ends the flavour pour. It marks the step complete, stops the sound and particles, tilts the
	/// active bottle back after 1 s, and moves it off to x = 4 after 2 s. Its arrival calls
	/// FinalScene.
	/// </summary>
	void StopFlavourParticles(){
		
		TaskComplete();
		GameObject.Find ("FlavorSound").audio.Stop ();
		if (Banana.activeInHierarchy) { 
			GameObject.Find ("BananaParticles").particleSystem.Stop ();
			iTween.RotateTo (Banana, iTween.Hash ("delay", 1f, "z", 0f));
			// This callback is the only path to the scene change; the bottle must reach x = 4
			// before the next scene is loaded.
			iTween.MoveTo (Banana, iTween.Hash ("delay", 2f, "x", 4f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "FinalScene", "oncompletetarget", gameObject));
		}
		
		if (Strawberry.activeInHierarchy) { 
			GameObject.Find ("StrawberryParticles").particleSystem.Stop ();
			iTween.MoveTo (Strawberry, iTween.Hash ("delay", 2f, "x", 4f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "FinalScene", "oncompletetarget", gameObject));
			iTween.RotateTo (Strawberry, iTween.Hash ("delay", 1f, "z", 0f));
		}
		
		if (Chocolate.activeInHierarchy) { 
			GameObject.Find ("ChocolateParticles").particleSystem.Stop ();
			iTween.MoveTo (Chocolate, iTween.Hash ("delay", 2f, "x", 4f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "FinalScene", "oncompletetarget", gameObject));
			iTween.RotateTo (Chocolate, iTween.Hash ("delay", 1f, "z", 0f));
		}
		
		if (Mango.activeInHierarchy) { 
			GameObject.Find ("MangoParticles").particleSystem.Stop ();
			iTween.MoveTo (Mango, iTween.Hash ("delay", 2f, "x", 4f, "easetype", iTween.EaseType.easeInBack, "oncomplete", "FinalScene", "oncompletetarget", gameObject));
			iTween.RotateTo (Mango, iTween.Hash ("delay", 1f, "z", 0f));
		}
		
		
		
	}
	
	/// <summary>
	/// Runs the scene change through a coroutine so there is a pause after the last bottle leaves.
	/// </summary>
	void FinalScene(){
		StartCoroutine(waitFinalScene());
	}
	
	 /// <summary>
	 /// Waits 2 s, then replaces this scene with "IceCream". The static flavour flags and
	 /// GameManager's glass index stay set when the new scene loads.
	 /// </summary>
	 IEnumerator waitFinalScene(){
		
		yield return new WaitForSeconds (2.0f);
		
		Application.LoadLevel ("IceCream");
	}
	
	
}
