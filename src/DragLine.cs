/*
 * Drags this object with the pointer while drawing a black line through the points it passes,
 * using a LineRenderer created in Awake. Points accumulate in pointsList across presses.
 * OnMouseDown restores the vertex count from that list, so each new drag continues the same line.
 * Down, move and up events are raised for outside listeners.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider))]
public class DragLine : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
	private LineRenderer line;
	private  bool isMousePressed;
 	private List<Vector3> pointsList;
    private Vector3 mousePos;
	bool oprationdone = true;
	public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
	void Awake()
	{
		 
         // A world-space line at sorting order 9 draws above sprites with lower sorting orders.
         line = gameObject.AddComponent<LineRenderer>();
         line.material = new Material(Shader.Find("Sprites/Default"));
         line.material.color = Color.black;
         line.SetVertexCount(0);
         line.SetWidth(0.05f, 0.05f);
         line.sortingOrder=9;
         line.useWorldSpace = true;
         isMousePressed = false;
         pointsList = new List<Vector3>();

	}
    void OnMouseDown()
    {
         isMousePressed = true;
         line.SetVertexCount(pointsList.Count);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Screen.showCursor = false;        
        if (ActionDownEvent != null) ActionDownEvent();
    }

    private void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // The object sits offset by +0.19 in x and -0.32 in y from the pointer-plus-offset point,
        // while the line records the unshifted point.
        transform.position = new Vector2(curPosition.x+0.19f, curPosition.y-0.32f);
		 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
         mousePos.z = 0;
         // Exact duplicate points are skipped, so holding the pointer still adds no vertices; each
         // new point becomes the last vertex.
         if(!pointsList.Contains(curPosition))
         {
             pointsList.Add(curPosition);
             line.SetVertexCount(pointsList.Count);
             line.SetPosition(pointsList.Count-1,pointsList[pointsList.Count-1]);
         }
        if (ActionMoveEvent != null) ActionMoveEvent();
    }
    private void OnMouseUp()
    {
		isMousePressed = false;
        Screen.showCursor = true;
        if (ActionUpEvent != null) ActionUpEvent();
    }
}
