using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	float angle;
	float time;
	float speed;
	string axis;
	public SlideEffect (float angle,float time,float speed,string axis )
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	/// <summary>
	/// One static flag for all SlideEffect instances. True means no slide is running.
	/// </summary>
	public static bool isSlideEffectDone=true;
	void Start () 
	{
		StartCoroutine (slideEffect (angle, time, speed, axis));
	}

/// <summary>
/// Clears the flag, waits 0.5 s, then rotates. It removes this component after time seconds, once
/// rotateDone has set the flag back.
/// </summary>
IEnumerator slideEffect(float angle,float time,float speed,string axis )
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		iTween.RotateTo (gameObject,iTween.Hash(axis,angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", this.gameObject));
		yield return new WaitForSeconds (time);		
		while (!isSlideEffectDone)
		{
			yield return null;
		}
		Destroy (gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle=0;
		speed=0;
		time=0;
		axis=null;
	}
	void Update () 
	{	
	}
}
