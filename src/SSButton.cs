/*
 * Turns the sprite into a clickable screen area. TouchDown_Click_Event fires when the mouse button
 * is released inside that area. The area is rebuilt from the sprite's current screen position and
 * bounds on every test, so it follows a moving sprite. Start has to cache the tk2dSprite before
 * createRect can run.
 */
using System;
using UnityEngine;

public class SSButton: MonoBehaviour
{
	public Sprite texture1;

	public Sprite texture2;

	private tk2dSprite sprite;

	private UnityEngine.GameObject obj;

	private MeshRenderer render;

	private iTween.EaseType easeType;

	private float speed = 10f;

	public SSButton()
	{
	}

	private void Start()
	{
		Debug.Log("Second");
		this.sprite = base.GetComponent<tk2dSprite>();
	}

	private void Update()
	{
		// Mouse y is flipped so it uses the same top-left origin as the Rect that createRect
		// builds.
		Vector2 touchPosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (Input.GetMouseButtonDown(0))
		{
			// A press frame returns early, so only a release frame can fire the event.
			this.createRect().Contains(touchPosition);
			return;
		}
		if (!Input.GetMouseButtonUp(0))
		{
			return;
		}
		if (this.createRect().Contains(touchPosition) && this.TouchDown_Click_Event != null)
		{
			this.TouchDown_Click_Event();
		}
	}

	private Rect createRect()
	{
		// Width and height are the bounds size × 100, passed through Utils.getX and getY. The rect
		// is centred on the object's screen point with y flipped: screen x 400 and width 120 give
		// a left edge of 340.
		return new Rect(Camera.main.WorldToScreenPoint(base.transform.position).x - Utils.getX(this.sprite.GetBounds().size.x * 100f) / 2f, Screen.height - Camera.main.WorldToScreenPoint(base.transform.position).y - Utils.getY(this.sprite.GetBounds().size.y * 100f) / 2f, Utils.getX(this.sprite.GetBounds().size.x * 100f), Utils.getY(this.sprite.GetBounds().size.y * 100f));
	}

	public event Action TouchDown_Click_Event;
}
