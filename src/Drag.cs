/*
 * Lets a sprite with a collider be dragged with the mouse or a touch, and for named tools it also
 * drives the scene around the drag. OnMouseDown records the start point and the pointer offset and
 * raises ActionDownEvent. Then, for whichever tool this object is, and only while that tool's
 * GameManager step flag is false, it shows helpers, raises sorting order, blinks an indicator and
 * adds a ButtonToolToggle. OnMouseDrag makes the object follow the pointer and raises
 * ActionMoveEvent. OnMouseUp raises ActionUpEvent and, except for the toys, tweens the object back
 * to its start and adds a ToolBtnToggle while undoing the changes made on press.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Unity's OnMouse callbacks need a collider on this object, and the attribute adds a BoxCollider
/// if none is present.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
	/// <summary>
	/// Raised at the start of each press, before any tool-specific handling; with no subscribers
	/// the null check skips it.
	/// </summary>
	public event System.Action ActionDownEvent;
	
	// occurs when finger moved
	public event System.Action ActionMoveEvent;
	
	// occurs when finger released
	public event System.Action ActionUpEvent;
	
	/// <summary>
	/// Only x and y are recorded, so the return tween on release leaves z as it is.
	/// </summary>
	private Vector3 initialPos;
	
	private Vector3 screenPoint;
	/// <summary>
	/// The world-space gap between the object and the pointer at press time, added back on every
	/// drag so the object keeps the point where it was grabbed. Example: an object at (2,1) pressed
	/// with the pointer at (1.5,1) gives an offset of (0.5,0); moving the pointer to (3,1) then
	/// puts the object at (3.5,1).
	/// </summary>
	private Vector3 offset;
	int i=13;

	void OnMouseDown()
    {
		Debug.Log("in finaaaaaaal scene" );
		initialPos.x = base.transform.position.x;
		initialPos.y = base.transform.position.y;
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// The cursor stays hidden while dragging; OnMouseUp shows it again.
		Screen.showCursor = false;
		if(ActionDownEvent != null)
		ActionDownEvent();

		// Each block compares this object with a scene object found by name, so at most one block
		// matches, and it acts only while that tool's step flag is false.
		if(gameObject == GameObject.Find("BPMachineTool") && !GameManager.Instance.isBPTool){
			GameObject.Find("BPMachineShadow").renderer.enabled = false;
			// Each press adds a fresh ButtonToolToggle, and its Start then hides this tool's
			// button and shows the tool.
			GameObject.Find("BPMachineTool").AddComponent(typeof(ButtonToolToggle));
			GameObject.Find("BPMachinePump").renderer.enabled = true;
			GameObject.Find("BPAnim").renderer.enabled = true;
			// Sorting orders 20 and 21 draw the machine, pump and animation above the rest while
			// the tool is held; release puts the machine back at 2.
			GameObject.Find("BPMachineTool").renderer.sortingOrder=20;
			GameObject.Find("BPAnim").renderer.sortingOrder=21;
			GameObject.Find("BPMachinePump").renderer.sortingOrder=20;
			GameObject.Find("armIndicator").renderer.enabled=true;
		StartCoroutine(indicatorBlinking(GameObject.Find("armIndicator")));
		}
		if(gameObject == GameObject.Find("Stetho_tool") && !GameManager.Instance.isStethoUsed){
		GameObject.Find("Stetho_tool").AddComponent(typeof(ButtonToolToggle));
			GameObject.Find("Stetho_tool").renderer.sortingOrder=20;
		}
		if(gameObject == GameObject.Find("PyodeneCotton") && !GameManager.Instance.isPyodeneUsed){
			GameObject.Find("pyodeneLiquidParticles").particleSystem.Play();
			GameObject.Find("BUTTON (3)").audio.Play();
			GameObject.Find("PyodeneCotton").renderer.sortingOrder=20;
			GameObject.Find("armIndicator").renderer.enabled=true;
			StartCoroutine(indicatorBlinking(GameObject.Find("armIndicator")));
			GameObject.Find("PyodeneCotton").AddComponent(typeof(ButtonToolToggle));
		}
		if(gameObject == GameObject.Find("ultrasound_tool") && !GameManager.Instance.isUltrasoundDone){
			GameObject.Find("ultrasound_tool").renderer.sortingOrder=20;
			GameObject.Find("ultrasound_tool").AddComponent(typeof(ButtonToolToggle));
		}
		if(gameObject == GameObject.Find("ClipTool") && !GameManager.Instance.isClipped){
			GameObject.Find("ClipTool").AddComponent(typeof(ButtonToolToggle));
		}
		if(gameObject == GameObject.Find("scissors_tool") && !GameManager.Instance.isBellyCut){
			GameObject.Find("scissors_tool").AddComponent(typeof(ButtonToolToggle));
		}
		// Pressing the tissue sets isTissueSelected; the flag is cleared on release of tissueTool,
		// not of tissue.
		if(gameObject == GameObject.Find("tissue") && !GameManager.Instance.isRashesCleaned){
			GameObject.Find("tissue").renderer.enabled=true;
			GameManager.Instance.isTissueSelected = true;
			GameObject.Find("tissue").renderer.sortingOrder=20;
		}
		if(gameObject == GameObject.Find("dropperTool") && !GameManager.Instance.isDropperUsed){
			Debug.Log("inside drag touch down");
			GameObject.Find("dropIndicator").renderer.enabled = true;
			StartCoroutine(indicatorBlinking(GameObject.Find("dropIndicator")));
			GameObject.Find("dropperTool").AddComponent(typeof(ButtonToolToggle));
		}
		if(gameObject == GameObject.Find("thermoTool") && !GameManager.Instance.isTempChecked){
			Debug.Log("inside drag touch down");
			GameObject.Find("thermoTool").AddComponent(typeof(ButtonToolToggle));
		}
		if(gameObject == GameObject.Find("tissueTool") && !GameManager.Instance.isNoseCleaned){
			GameObject.Find("tissueTool").renderer.enabled = true;
		}
		if(gameObject == GameObject.Find("FoamTool") && !GameManager.Instance.isRednessRemoved){
			GameObject.Find("FoamTool").AddComponent(typeof(ButtonToolToggle));
		}
    }

	/// <summary>
	/// Switches the sprite's alpha between opaque and transparent every 0.3 s, giving three opaque
	/// phases over about 1.5 s and ending fully transparent.
	/// </summary>
	IEnumerator indicatorBlinking(GameObject obj){
		obj.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.3f);
		obj.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
	}
	
    void OnMouseDrag()
    {
		Debug.Log("Mouse Dragged");
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		Debug.Log("in finaaaaaaal scene");
		base.transform.position = curPosition;
		if(ActionMoveEvent != null)
			ActionMoveEvent();
    }

	void OnMouseUp()
	{
		Screen.showCursor = true;
		if(ActionUpEvent != null)
			ActionUpEvent();
		// The seven toy objects stay where they are dropped; every other object tweens back to its
		// press position.
		if(gameObject != GameObject.Find("toybear") && gameObject != GameObject.Find("toyCopter") && gameObject != GameObject.Find("toyDrum") && 
		   gameObject != GameObject.Find("toyHen") && gameObject != GameObject.Find("toyMonkey") && gameObject != GameObject.Find("toyParashoot") &&
		   gameObject != GameObject.Find("toyrattle")){
		// Moves back to the recorded x and y over 1 second.
		iTween.MoveTo(gameObject, iTween.Hash("y", initialPos.y,"x", initialPos.x, "time", 1.0f,"oncomplete", "",
		                                      "oncompletetarget", base.transform.gameObject));

		// Release mirrors the press: the same step flags gate each block, and a ToolBtnToggle is
		// added wherever the press added a ButtonToolToggle.
		if(gameObject == GameObject.Find("BPMachineTool") && !GameManager.Instance.isBPTool){
			GameObject.Find("BPMachineTool").AddComponent(typeof(ToolBtnToggle));
			GameObject.Find("BPMachinePump").renderer.enabled = false;
			GameObject.Find("BPAnim").renderer.enabled = false;
			GameObject.Find("BPMachineTool").renderer.sortingOrder=2;
		}
		if(gameObject == GameObject.Find("Stetho_tool") && !GameManager.Instance.isStethoUsed){
			GameObject.Find("Stetho_tool").AddComponent(typeof(ToolBtnToggle));
		}
		if(gameObject == GameObject.Find("PyodeneCotton") && !GameManager.Instance.isPyodeneUsed){
			GameObject.Find("PyodeneCotton").AddComponent(typeof(ToolBtnToggle));
			GameObject.Find("pyodeneLiquidParticles").particleSystem.Stop();
			// Clears isPSPlayed at the same time as the liquid particles are stopped.
			GameManager.Instance.isPSPlayed = false;
		}
		if(gameObject == GameObject.Find("ultrasound_tool") && !GameManager.Instance.isUltrasoundDone){
			GameObject.Find("ultrasound_tool").AddComponent(typeof(ToolBtnToggle));
		}
		if(gameObject == GameObject.Find("ClipTool") && !GameManager.Instance.isClipped){
			GameObject.Find("ClipTool").AddComponent(typeof(ToolBtnToggle));
		}
		if(gameObject == GameObject.Find("scissors_tool") && !GameManager.Instance.isBellyCut){
			GameObject.Find("scissors_tool").AddComponent(typeof(ToolBtnToggle));
		}
		if(gameObject == GameObject.Find("tissue")){
			GameObject.Find("tissue").renderer.enabled=false;
			// Hides the tissue and sets it back to the sprite named sc2_anim_tissue1.
			GameObject.Find("tissue").GetComponent<tk2dSprite>().SetSprite("sc2_anim_tissue1");
		}
		if(gameObject == GameObject.Find("dropperTool") && !GameManager.Instance.isDropperUsed){
			GameObject.Find("dropperTool").AddComponent(typeof(ToolBtnToggle));
		}
		if(gameObject == GameObject.Find("thermoTool") && !GameManager.Instance.isTempChecked){
			GameObject.Find("thermoTool").AddComponent(typeof(ToolBtnToggle));
		}
		if(gameObject == GameObject.Find("tissueTool")){
			GameObject.Find("tissueTool").renderer.enabled = false;
			GameManager.Instance.isTissueSelected = false;
		}
		if(gameObject == GameObject.Find("FoamTool") && !GameManager.Instance.isRednessRemoved){
			GameObject.Find("FoamTool").AddComponent(typeof(ToolBtnToggle));
		}
		}
	}
}
