/*
 * Lets the user drag this object up and down along a fixed vertical track, hiding the cursor while
 * pressed and raising down, move and up events for listeners.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragHandle : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
	int currentposx;
	int currentposy;
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Screen.showCursor = false;        
        if (ActionDownEvent != null) ActionDownEvent();
    }

    private void OnMouseDrag()
    {
	        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
	        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			// Positions outside the open range -3.030296 to -1.380335 are ignored, not clamped: a
			// pointer at y -1.0 leaves the handle where it last was; assigning a Vector2 also sets
			// z to 0.
			if(curPosition.y<-1.380335f && curPosition.y>-3.030296f) 
			{			
				transform.position = new Vector2(0.09928334f, curPosition.y);
			}
			
        if (ActionMoveEvent != null) ActionMoveEvent();
    }
    private void OnMouseUp()
    {
        Screen.showCursor = true;
        if (ActionUpEvent != null) ActionUpEvent();
    }
}
