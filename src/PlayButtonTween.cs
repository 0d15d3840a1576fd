/*
 * Pulses the object's scale to 1.06 and back, linearly, every half second, forever.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {
	
	void Start ()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(1.06f,1.06f,0), "time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
