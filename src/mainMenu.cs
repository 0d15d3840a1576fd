/*
 * Runs the animated main menu. Awake sets up ads once and caches the tagged scene objects; Start
 * flies in the van and drops the glasses with iTween. Each glass landing calls Sound by name, and
 * the last glass calls Icon, which starts the Finish animators and slides the buttons in. The
 * share button's arrival calls EnableButtons, so the buttons stay inert until the intro ends. Play
 * waits two seconds before loading the next scene.
 */
using UnityEngine;
using System.Collections;

public class mainMenu : MonoBehaviour {
	
	GameObject van;
	GameObject glass;
	GameObject yellowglass;
	GameObject whiteglass;
	GameObject greenglass;
	
	GameObject playButton;
	GameObject shareButton;
	GameObject moreButton;
	
	void Awake(){
		// Ads are set up only while no interstitial exists, with both unit IDs assigned before
		// InitializeAds.
		if (ShowAds.Instance.interstitial == null)
		{
			ShowAds.Instance.lcAdmobBanner = "ca-app-pub-3940256099942544/6300978111";
			ShowAds.Instance.lcAdmobIntstl = "ca-app-pub-3940256099942544/1033173712";
			ShowAds.Instance.InitializeAds();
		}
		// Each lookup returns null if no active object has the tag, and a later tween on that
		// object would then fail.
		van = GameObject.FindGameObjectWithTag("van");
		glass = GameObject.FindGameObjectWithTag("glass");
		yellowglass = GameObject.FindGameObjectWithTag("yellowglass");
		whiteglass = GameObject.FindGameObjectWithTag("whiteglass");
		greenglass = GameObject.FindGameObjectWithTag("greenglass");
		
		playButton = GameObject.FindGameObjectWithTag("playButton");
		shareButton = GameObject.FindGameObjectWithTag("shareButton");
		moreButton = GameObject.FindGameObjectWithTag("moreButton");
		
		
		
	}
	// Use this for initialization
	void Start () {
		// The play-button pulse loop runs alongside the intro from the first frame.
		StartCoroutine(waitPlayButton());
		
		iTween.MoveTo(van,iTween.Hash("x",-2.128908f,"speed",10.0f,"easetype", iTween.EaseType.easeInBack));
		// Delays of 1.0, 2.5 and 3.8 seconds stagger the three drops.
		iTween.MoveTo(whiteglass,iTween.Hash("delay",1.0f,"y",-1.6f,"speed",10.0f,"easetype", iTween.EaseType.easeInOutBounce,"oncomplete","Sound","oncompletetarget",gameObject));
		iTween.MoveTo(yellowglass,iTween.Hash("delay",2.5f,"y",-1.6f,"speed",10.0f,"easetype", iTween.EaseType.easeInOutBounce,"oncomplete","Sound","oncompletetarget",gameObject));
		iTween.MoveTo(greenglass,iTween.Hash("delay",3.8f,"y",-1.6f,"speed",10.0f,"easetype", iTween.EaseType.easeInOutBounce,"oncomplete","Sound","oncompletetarget",gameObject));
		
		// This tween starts last, at 4.5 seconds, and its completion drives the button stage.
		iTween.MoveTo(glass,iTween.Hash("delay",4.5f,"y",-2.4f,"speed",10.0f,"easetype", iTween.EaseType.easeInBounce,"oncomplete","Icon","oncompletetarget",gameObject));
		
		// Order 500 draws the particles above renderers with a lower order in their sorting layer.
		GameObject.Find("TaskParticles").particleSystem.renderer.sortingOrder = 500;

	}
	
	void Sound(){
		GameObject.Find("bottleSound").audio.Play();
		
	}
	
	IEnumerator waitPlayButton(){
		
		yield return new WaitForSeconds(2);
		
		// Each pass replaces the jellyEffect and restarts itself, so the pulse recurs every two
		// seconds.
		Destroy(playButton.GetComponent<jellyEffect>());
		playButton.AddComponent<jellyEffect>();
		
		StartCoroutine(waitPlayButton());
		
	}
	
	void Icon(){

		// Every Finish object needs an Animator, or this line throws.
		for(int i=0;i<GameObject.FindGameObjectsWithTag("Finish").Length;i++){
			GameObject.FindGameObjectsWithTag("Finish")[i].GetComponent<Animator>().enabled=true;
		}
		// The share button lands last, at 9 seconds, so its completion enables the buttons.
		iTween.MoveTo(playButton,iTween.Hash("delay",5.0f,"y",-2.85f,"speed",5.0f,"easetype", iTween.EaseType.easeOutBack));
		iTween.MoveTo(shareButton,iTween.Hash("delay",9.0f,"y",-4f,"speed",5.0f,"easetype", iTween.EaseType.easeOutBack,"oncomplete","EnableButtons","oncompletetarget",gameObject));
	
		
		
	}
	
	void EnableButtons(){
		GameObject[] obj  = (GameObject[]) FindObjectsOfType(typeof(GameObject));

		for(int i  = 0 ; i < obj.Length; i++)
		{
			// Each object whose tag contains "Button" must carry a tk2dButton.
			if(obj[i].tag.Contains("Button"))
				obj[i].GetComponent<tk2dButton>().enabled=true;
		}

	}
	void Play(){
		
		StartCoroutine(waitPlay());
		
		GameObject.Find("PlaySound").audio.Play();
	}
	
	
	IEnumerator waitPlay(){
		yield return new WaitForSeconds(2);

		// Loads the scene after this one in build order, e.g. index 0 loads 1.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	void moreGameAction(){
		Debug.Log("More Button press");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");

	}
	
	void rateUseButtonAction(){
		Debug.Log("rateUs Button press");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.ice.cream.soda.maker");
		
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
