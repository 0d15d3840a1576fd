/*
 * Blinks the object's tk2dSprite between fully transparent and fully opaque white. Each state is
 * held for a random 0–1 seconds.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {

	float time;

	void Start ()
	{
		StartCoroutine (blinkEffect());
	}

	void Update ()
	{
	}
	IEnumerator blinkEffect(){

		gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		time=Random.Range(0f,1f);
		yield return new WaitForSeconds (time);
		gameObject.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		time=Random.Range(0f,1f);
		yield return new WaitForSeconds (time);
		// Starts a fresh run of itself, so the cycle repeats without end.
		StartCoroutine (blinkEffect());
	}
}
