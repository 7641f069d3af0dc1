/*
 * Drops corn pieces while the user drags across them. Each piece falls with a bounce to a height
 * set by the current stage and is moved under CornFall. When the current corn holder is empty, the
 * bowl is sent away and GameManager's stage flags move on. Stage state lives in the GameManager
 * singleton, and pieces are taken only while readytopress is true. OnMouseDown records the pointer
 * offset and hides the cursor, OnMouseDrag does the dropping, and OnMouseUp restores the cursor;
 * each raises its matching event for outside listeners.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class DragCorn : MonoBehaviour {
	private Vector3 screenPoint;
    private Vector3 offset;
	private bool Check=false;
	int i;
	public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
	bool oprationdone = true;
 	GameObject indication;
	string corn="corn";
	void Awake()
	{
		// Stores the IndicationHand object in GameManager so the first corn1 drop can hide it;
		// GameObject.Find returns only active objects, so the hand must be active when Awake runs.
		GameManager.Instance.Handindication=GameObject.Find("IndicationHand");
	}
    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Screen.showCursor = false;        
        if (ActionDownEvent != null) ActionDownEvent();
    }

    private void OnMouseDrag()
    {
		Debug.Log("DRAG CALLED");
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// cast a ray from a mouse click to Camera.main
		RaycastHit2D hit = Physics2D.Raycast(new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,Camera.main.ScreenToWorldPoint(Input.mousePosition).y), Vector2.zero, 0);
		if(hit && GameManager.Instance.readytopress)
		{
			if(GameManager.Instance.corn1)
			{
				Debug.Log(i.ToString());
				GameManager.Instance.Handindication.SetActive(false);
				if(!GameObject.Find("Clickcorn").audio.isPlaying)
				{
				GameObject.Find("Clickcorn").audio.Play();
				}
				// The stage targets differ by 0.1: corn1 drops to y -0.714322, corn2start to
				// -0.614322 and corn3start to -0.514322; postFall runs on this object when each
				// bounce ends.
				iTween.MoveTo(hit.transform.gameObject,iTween.Hash("y",-0.714322f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"onComplete","postFall","onCompleteTarget",gameObject));
				if(Check){Debug.Log("EMPTY CORN TRUE RETURN\t");}
			}
			if(GameManager.Instance.corn2start)
			{
				if(!GameObject.Find("Clickcorn").audio.isPlaying)
				{
				GameObject.Find("Clickcorn").audio.Play();
				}
				iTween.MoveTo(hit.transform.gameObject,iTween.Hash("y",-0.614322f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"onComplete","postFall","onCompleteTarget",gameObject));
			}
			if(GameManager.Instance.corn3start)
			{
				if(!GameObject.Find("Clickcorn").audio.isPlaying)
				{
				GameObject.Find("Clickcorn").audio.Play();
				}
				iTween.MoveTo(hit.transform.gameObject,iTween.Hash("y",-0.514322f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"onComplete","postFall","onCompleteTarget",gameObject));
			}
			// If the piece was a child of currentcorn, this reparenting lowers that child count,
			// so the drag that takes the last piece triggers the block below.
			hit.transform.parent=GameObject.Find("CornFall").transform;
			if(GameManager.Instance.currentcorn.transform.childCount==0)
			{
				i=0;
				// Clearing readytopress stops further drops until it is set true again.
				GameManager.Instance.readytopress=false;
				iTween.MoveTo(GameObject.Find("CornFallBowl1"),iTween.Hash("x",-10,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
				if(GameManager.Instance.corn1)
				{
					iTween.RotateTo(GameObject.Find("CornFallBowl1"),iTween.Hash("z",500,"time",0.5f,"easeType",iTween.EaseType.easeOutBounce));
					GameManager.Instance.corn1=false;
					GameManager.Instance.corn2=true;
				}
				if(GameManager.Instance.corn2start)
				{
					iTween.MoveTo(GameObject.Find("CornFallBowl2"),iTween.Hash("x",-10,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
					iTween.RotateTo(GameObject.Find("CornFallBowl2"),iTween.Hash("z",500,"time",0.5f,"easeType",iTween.EaseType.easeOutBounce));
					GameManager.Instance.corn2start = false;
					GameManager.Instance.corn3 =true;

				}
				if(GameManager.Instance.corn3start)
				{
					iTween.MoveTo(GameObject.Find("CornFallBowl3"),iTween.Hash("x",-10,"time",1f,"easeType",iTween.EaseType.easeOutBounce));
					iTween.RotateTo(GameObject.Find("CornFallBowl3"),iTween.Hash("z",500,"time",0.5f,"easeType",iTween.EaseType.easeOutBounce));
					// The third stage ends the sequence with the celebration in Utils.punch.
					Utils.punch();
					GameManager.Instance.corn3start = false;
				}
			}

		}
        if (ActionMoveEvent != null) ActionMoveEvent();
    }
	public void postFall()
	{
		// Counts finished drop tweens; the count is reset to 0 when a stage empties.
		i++;
	}
    private void OnMouseUp()
    {     
        Screen.showCursor = true;
        if (ActionUpEvent != null) ActionUpEvent();
    }
}
