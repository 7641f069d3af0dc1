using UnityEngine;

/// <summary>
/// Added at runtime to a dragged tool on press: shows the lifted tool sprite and hides its matching
/// button sprite, unless that tool's step is already done.
/// </summary>
public class ButtonToolToggle : MonoBehaviour {
	GameObject tool;
	GameObject toolBtn;
	// Use this for initialization
	void Start () {
		// Only one block should match, because each compares this object to a tool found by name.
		// If none match or the step flag is set, tool and toolBtn stay null and nothing is toggled.
		if(gameObject == GameObject.Find("BPMachineTool")){
			if(!GameManager.Instance.isBPTool){
				tool = GameObject.Find("BPMachineTool");
				toolBtn = GameObject.Find("BPMachineBtn");
			}
		}
		if(gameObject == GameObject.Find("Stetho_tool")){
			if(!GameManager.Instance.isStethoUsed){
				tool = GameObject.Find("Stetho_tool");
				toolBtn = GameObject.Find("Stetho_Btn");
			}
		}
		if(gameObject == GameObject.Find("PyodeneCotton")){
			if(!GameManager.Instance.isPyodeneUsed){
				tool = GameObject.Find("PyodeneCotton");
				toolBtn = GameObject.Find("PyodeneBtn");
			}
		}
		if(gameObject == GameObject.Find("ultrasound_tool")){
			if(!GameManager.Instance.isUltrasoundDone){
				tool = GameObject.Find("ultrasound_tool");
				toolBtn = GameObject.Find("ultrasound_btn");
			}
		}
		if(gameObject == GameObject.Find("ClipTool")){
			if(!GameManager.Instance.isClipped){
				tool = GameObject.Find("ClipTool");
				toolBtn = GameObject.Find("Clip_btn");
			}
		}
		if(gameObject == GameObject.Find("scissors_tool")){
			if(!GameManager.Instance.isBellyCut){
				tool = GameObject.Find("scissors_tool");
				toolBtn = GameObject.Find("scissors_Btn");
			}
		}
		if(gameObject == GameObject.Find("dropperTool")){
			if(!GameManager.Instance.isDropperUsed){
				tool = GameObject.Find("dropperTool");
				toolBtn = GameObject.Find("dropperBtn");
				Debug.Log("inside button tool toggle");
			}
		}
		if(gameObject == GameObject.Find("thermoTool")){
			if(!GameManager.Instance.isTempChecked){
				tool = GameObject.Find("thermoTool");
				toolBtn = GameObject.Find("thermoBtn");
			}
		}
		if(gameObject == GameObject.Find("FoamTool")){
			if(!GameManager.Instance.isRednessRemoved){
				tool = GameObject.Find("FoamTool");
				toolBtn = GameObject.Find("foamBtn");
			}
		}
		if(tool == null) return;
		// A matched Start hides the button and shows the tool; the reverse on release is left to
		// ToolBtnToggle.
		toolBtn.GetComponent<tk2dSprite>().renderer.enabled = false;
		tool.GetComponent<tk2dSprite>().renderer.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
}
