/*
 * Keeps a single instance alive across scene loads. The first Awake claims the slot and survives
 * loading; any later copy destroys its own GameObject.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {

	//Singleton Implimentation

	static BgSoundController instance = null;

	public static BgSoundController Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (this.gameObject);
	}
}
