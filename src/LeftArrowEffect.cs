using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		// Moves 0.2 units right and back, one second each way. z is forced to 0.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y,0f),"easeType", iTween.EaseType.easeOutSine,"time", 1f,"loopType", iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
