/*
 * At scene start, checks whether this object's medical tool is still unused. If so, it shows the
 * tool's button and hides the tool sprite. Start compares this object with nine named tool
 * objects. A match whose GameManager flag is still false pairs the tool with its button name, and
 * the shared code at the end switches both renderers. A used tool, or an object outside the nine,
 * stays as it is.
 */
using UnityEngine;

public class ToolBtnToggle: MonoBehaviour
{
	private UnityEngine.GameObject tool;

	private UnityEngine.GameObject toolBtn;

	public ToolBtnToggle()
	{
	}

	private void Start()
	{
		// These are separate ifs, not else-ifs, but at most one can match because this object has
		// a single name.
		if (base.gameObject == GameObject.Find("BPMachineTool") && !GameManager.Instance.isBPTool)
		{
			this.tool = GameObject.Find("BPMachineTool");
			this.toolBtn = GameObject.Find("BPMachineBtn");
		}
		if (base.gameObject == GameObject.Find("Stetho_tool") && !GameManager.Instance.isStethoUsed)
		{
			this.tool = GameObject.Find("Stetho_tool");
			this.toolBtn = GameObject.Find("Stetho_Btn");
		}
		if (base.gameObject == GameObject.Find("PyodeneCotton") && !GameManager.Instance.isPyodeneUsed)
		{
			this.tool = GameObject.Find("PyodeneCotton");
			this.toolBtn = GameObject.Find("PyodeneBtn");
		}
		if (base.gameObject == GameObject.Find("ultrasound_tool") && !GameManager.Instance.isUltrasoundDone)
		{
			this.tool = GameObject.Find("ultrasound_tool");
			this.toolBtn = GameObject.Find("ultrasound_btn");
		}
		if (base.gameObject == GameObject.Find("ClipTool") && !GameManager.Instance.isClipped)
		{
			this.tool = GameObject.Find("ClipTool");
			this.toolBtn = GameObject.Find("Clip_btn");
		}
		if (base.gameObject == GameObject.Find("scissors_tool") && !GameManager.Instance.isBellyCut)
		{
			this.tool = GameObject.Find("scissors_tool");
			this.toolBtn = GameObject.Find("scissors_Btn");
		}
		if (base.gameObject == GameObject.Find("dropperTool") && !GameManager.Instance.isDropperUsed)
		{
			this.tool = GameObject.Find("dropperTool");
			this.toolBtn = GameObject.Find("dropperBtn");
		}
		if (base.gameObject == GameObject.Find("thermoTool") && !GameManager.Instance.isTempChecked)
		{
			this.tool = GameObject.Find("thermoTool");
			this.toolBtn = GameObject.Find("thermoBtn");
		}
		if (base.gameObject == GameObject.Find("FoamTool") && !GameManager.Instance.isRednessRemoved)
		{
			this.tool = GameObject.Find("FoamTool");
			this.toolBtn = GameObject.Find("foamBtn");
		}
		// With no branch taken both fields are still null and nothing is toggled. Otherwise this
		// shows the button and hides the tool.
		if (this.tool == null) return;
		// The button object named in the matching branch must exist in the scene. For example, on
		// "thermoTool" with isTempChecked false, "thermoBtn" becomes visible and the thermometer
		// sprite is hidden.
		this.toolBtn.GetComponent<tk2dSprite>().renderer.enabled = true;
		this.tool.GetComponent<tk2dSprite>().renderer.enabled = false;
	}

	private void Update()
	{
	}
}
