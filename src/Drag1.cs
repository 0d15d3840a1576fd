/*
 * Drags the object with the mouse, holding the grab offset, and snaps it back to the press
 * position on release. It raises the down, move and up events after each step and needs a 3D
 * BoxCollider.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour 
{
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Static Vector2: all Drag1 objects share one press position, and the snap back lands at z 0.
	/// </summary>
	public static Vector2 setPosOnUP;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3( Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		setPosOnUP = gameObject.transform.position;
		if(ActionDownEvent != null)
			ActionDownEvent();
	}

	void OnMouseDrag()
	{    
		var cursorScreenPoint = new Vector3( Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var cursorPosition = Camera.main.ScreenToWorldPoint( cursorScreenPoint ) + offset;

		gameObject.transform.position = cursorPosition;
		
		if(ActionMoveEvent != null)
			ActionMoveEvent();
	}

	void OnMouseUp()
	{
		Screen.showCursor = true;
		gameObject.transform.position = setPosOnUP;
		if(ActionUpEvent != null)
			ActionUpEvent();
	}

}
