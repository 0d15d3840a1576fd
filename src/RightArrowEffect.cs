using UnityEngine;

public class RightArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Moves 0.2 units left and back, one second each way. z is forced to 0.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x-0.2f,gameObject.transform.position.y,0f),"loopType", iTween.LoopType.pingPong, "time",  1f, "easeType", iTween.EaseType.easeOutSine));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
