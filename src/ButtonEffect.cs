/*
 * Tilts the object 5 degrees on z, then swings it to -5 and back forever at 45 degrees per second.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	void Start ()
	{
		gameObject.transform.Rotate(new Vector3(0f, 0f, 5f));
		iTween.RotateTo (gameObject,iTween.Hash("z",-5f,"loopType",iTween.LoopType.pingPong,"speed",45f,"easeType",iTween.EaseType.linear));
	}

	void Update ()
	{
	
	}
}
