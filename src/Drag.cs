/*
 * Drags the object with the mouse, keeping the grab offset, and returns it to where it was pressed
 * on release. For an object named Scoop, it also raises the scoopchild sprite's sorting order to
 * 20 while held. On each drag frame it calls IceCream.Scoop or Scoop2 when the cursor is inside
 * ScoopRect or Scoop2Rect. Listeners get the down, move and up events after each step's own work.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour 
{
	
	/// <summary>
	/// It is never assigned, so every cursor position is converted with a z of 0.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	private int scoopOrder;
	/// <summary>
	/// This is static, so every Drag shares one press position: the one pressed last.
	/// </summary>
	public static Vector2 setPosOnUP;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void OnMouseDown()
	{
		// Object at (1, 2) pressed with the cursor at world (0.5, 2) gives an offset of (0.5, 0),
		// so the object keeps that gap instead of jumping onto the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3( Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		setPosOnUP = gameObject.transform.position;
		if (gameObject.transform.name == "Scoop") {
			scoopOrder = GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SortingOrder;
			GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SortingOrder=20;
			
		}
		if(ActionDownEvent != null)
			ActionDownEvent();
	}

	void OnMouseDrag()
	{    
		var cursorScreenPoint = new Vector3( Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		var cursorPosition = Camera.main.ScreenToWorldPoint( cursorScreenPoint ) + offset;

		gameObject.transform.position = cursorPosition;
		if (gameObject.transform.name == "Scoop") {

			// The cursor must be strictly inside the rect on both axes. The jump to local (0.5,
			// -0.3) is undone by the next drag frame, so Scoop runs on every frame the cursor
			// stays inside.
			if(cursorPosition.x>GameObject.Find("ScoopRect").renderer.bounds.min.x)
			{
				if(cursorPosition.x<GameObject.Find("ScoopRect").renderer.bounds.max.x)
				{
					if(cursorPosition.y>GameObject.Find("ScoopRect").renderer.bounds.min.y)
					{
						if(cursorPosition.y<GameObject.Find("ScoopRect").renderer.bounds.max.y)
						{ 
							GameObject.Find("IceCream").GetComponent<IceCream>().Scoop();
							GameObject.Find("Scoop").transform.localPosition=new Vector3(0.5f,-0.3f,0f);
						}
					}
				}
			}

			// This is tested apart from the first rect, so if the two overlap, Scoop and Scoop2
			// both fire in the same frame.
			if(cursorPosition.x>GameObject.Find("Scoop2Rect").renderer.bounds.min.x)
			{
				if(cursorPosition.x<GameObject.Find("Scoop2Rect").renderer.bounds.max.x)
				{
					if(cursorPosition.y>GameObject.Find("Scoop2Rect").renderer.bounds.min.y)
					{
						if(cursorPosition.y<GameObject.Find("Scoop2Rect").renderer.bounds.max.y)
						{ 
							
							GameObject.Find("IceCream").GetComponent<IceCream>().Scoop2();
							GameObject.Find("Scoop").transform.localPosition=new Vector3(0.5f,-0.3f,0f);
						}
					}
				}
			}
		}
		if(ActionMoveEvent != null)
			ActionMoveEvent();
	}

	void OnMouseUp()
	{
		Screen.showCursor = true;
		// Snaps back to the press position with z 0; the scoop draws at its order from before the press.
		gameObject.transform.position = setPosOnUP;
		if (gameObject.transform.name == "Scoop") {
			GameObject.Find("scoopchild").GetComponent<tk2dSprite>().SortingOrder=scoopOrder;
		}
		if(ActionUpEvent != null)
			ActionUpEvent();
	}

}
