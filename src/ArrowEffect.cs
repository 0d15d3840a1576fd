/*
 * Makes the object's x scale swing linearly toward 0.98 and back, forever.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	void Start ()
	{
		iTween.ScaleTo (gameObject,iTween.Hash("x",0.98,"loopType", iTween.LoopType.pingPong, "speed", .1f, "easeType", iTween.EaseType.linear));
	}

	void Update ()
	{
	
	}
}
