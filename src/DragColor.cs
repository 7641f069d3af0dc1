/*
 * Drags the object with the mouse and leaves a trail of copies of the "DepthMask" object under the
 * "MaskClone" parent. OnMouseDown looks up both scene objects and records the offset between the
 * object and the cursor. After that, each OnMouseDrag frame moves the object and instantiates one
 * mask clone at its new position. Press, drag and release each raise an optional event, so
 * OnMouseDown must find both objects before any drag frame runs.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragColor: MonoBehaviour
{
	private Vector3 screenPoint;

	private Vector3 offset;

	public GameObject MaskClones;

	public GameObject MaskObject;

	public DragColor()
	{
	}

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private void OnMouseDown()
	{
		this.MaskClones = GameObject.Find("MaskClone");
		this.MaskObject = GameObject.Find("DepthMask");
		// The stored offset keeps the grab point under the cursor, so the object's centre does not
		// jump to the mouse.
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		Screen.showCursor = false;
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + this.offset;
		base.transform.position = curPosition;
		// The spawn x of curPosition.x - 0.55 is replaced two lines below, so each clone ends at
		// the dragged point with z 0.
		GameObject maskClone = (GameObject)UnityEngine.Object.Instantiate(this.MaskObject, new Vector3(curPosition.x - 0.55f, curPosition.y, 0f), Quaternion.identity);
		maskClone.transform.parent = this.MaskClones.transform;
		maskClone.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}
}
