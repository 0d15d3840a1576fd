/*
 * Slides the object 0.2 units left and back forever, half a second each way, with its z set to 0.
 */
using UnityEngine;

public class SideArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x-0.2f,gameObject.transform.position.y,0f),"easeType", iTween.EaseType.easeOutSine,"time", 0.5f,"loopType", iTween.LoopType.pingPong));
	}

}
