// Stand-in for 2D Toolkit's sprite animator: Play starts its clip, and the host can see that it plays.
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }

	public void Play()
	{
		Playing = true;
	}
}
