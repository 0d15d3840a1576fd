// Stand-in for 2D Toolkit's button: on release, while enabled, it sends its message to its target.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled && targetObject != null)
		{
			targetObject.SendMessage(messageName);
		}
	}
}
