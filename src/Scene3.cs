/*
 * Runs a checkup scene in which five tools (dropper, thermometer, ECG, tissue, foam) are used on a
 * baby sprite, and shows the next button once all five completion flags are set. Start hides the
 * tools and slides the toolbox in, and iTween's completion callback then reveals the tool plates.
 * Update checks collider overlaps every frame: thermometer on lips, tissue on nose fluid, foam on
 * redness patches and dropper on eye. Each overlap starts a fade or a coroutine. While one tool is
 * busy, enableOtherTools(false) strips Drag from the tools, and enableOtherTools(true) gives Drag
 * back only to tools not yet finished. The shared field tool tells clockAnim which tool started
 * it, and the GameManager flags written here are cleared before the scene is left.
 */
using UnityEngine;
using System.Collections;

public class Scene3 : MonoBehaviour {

	tk2dSpriteAnimator anim;
	/// <summary>
	/// Must be set just before each StartCoroutine(clockAnim()), because clockAnim copies it
	/// synchronously on its first step.
	/// </summary>
	int tool; //1-dropper,2-thermo,3-ECG,4-nose,5-foam
	/// <summary>
	/// updatedAlphaValue drives the alpha of both nose fluid sprites, and redness1Opacity and
	/// redness2Opacity drive the redness patches. Each starts at 1 and loses 0.004 per overlapping
	/// frame, so one takes about 250 frames to reach zero.
	/// </summary>
	float updatedAlphaValue,updatedAlphaValue2,redness1Opacity,redness2Opacity;
	bool isPSPlayed,isAnimPlayed,isFoamParticles,isRedness1Removed,isRedness2Removed,isFoamChecklistShown;
	/// <summary>
	/// gapClock is the clock frame each dropper press starts from. It advances by 4 per press, so
	/// presses start at frames 1, 5, 9 and 13.
	/// </summary>
	int dropCount,gapClock = 1;
	/// <summary>
	/// Completion flags: Update needs all five to show the next button, and enableOtherTools reads
	/// them to decide which tools get Drag back.
	/// </summary>
	bool isEyeDropperUsed,isThermometerUsed,isTissueUsed,isFoamUsed,isECGdone;
	bool isnextBtnShown;
	bool isFoamClockStarted,isDropperClockStarted;
	// Use this for initialization
	void Start () {
		Debug.Log ("in finaaaaaaal scene");
		GSSdk.Instance.LogScreen ("inside scene3");
		// With no stored value the default true applies, so the sequence is shown.
		if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED", true))
		{
			GSSdk.Instance.ShowSequence(4); 
		}
		isEyeDropperUsed = false;
		isThermometerUsed = false;
		isTissueUsed = false;
		isFoamUsed = false;
		isECGdone = false;
		isnextBtnShown = false;
		updatedAlphaValue = 1;
		updatedAlphaValue2 = 1;
		isPSPlayed = false;
		isAnimPlayed = false;
		redness1Opacity = 1;
		redness2Opacity = 1;
		isFoamParticles = false;
		isRedness1Removed = false;
		isRedness2Removed = false;
		isFoamChecklistShown = false;
		isFoamClockStarted = false;
		dropCount = 0;
		isDropperClockStarted = false;
		initialHide ();
		// iTween calls openToolBox on this object by name when the one-second move ends, so
		// renaming that method breaks the tool reveal.
		iTween.MoveTo(GameObject.Find("toolBox"),iTween.Hash("x",-2.397832,"y",3.2,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,"oncomplete","openToolBox","oncompletetarget",this.gameObject));
		// The button stays hidden and unclickable until Update sees every tool finished.
		GameObject.Find ("nextBtn").renderer.enabled = false;
		GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = false;
	}
		
	// Update is called once per frame
	void Update () {
		// isnextBtnShown makes this block run once instead of every frame.
		if (!isnextBtnShown && isEyeDropperUsed && isThermometerUsed && isTissueUsed && isFoamUsed && isECGdone) {
			isnextBtnShown = true;
			GameObject.Find ("nextBtn").renderer.enabled = true;
			GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = true;
		}
		// Setting isTempChecked at once makes this fire a single time. The thermometer loses Drag
		// and is pinned at the lips, other tools are locked, and clockAnim with tool 2 completes
		// it 5.33 s later.
		if (GameObject.Find ("thermotoolTrans").collider.bounds.Intersects (GameObject.Find ("babylips").collider.bounds)&&!GameManager.Instance.isTempChecked) {
			Debug.Log("Intersected");
					GameManager.Instance.isTempChecked = true;
					Destroy (GameObject.Find ("thermoTool").GetComponent<Drag> ());
					GameObject.Find("thermoTool").transform.position = new Vector2 (0.2268338f,-1.389962f);
					tool=2;
			// The open mouth is swapped for the lips sprite while measuring; clockAnim swaps them
			// back.
			GameObject.Find("babylips").renderer.enabled = true;
			GameObject.Find("openMouth").renderer.enabled = false;
			enableOtherTools(false);
			StartCoroutine(clockAnim());
				} 
		// The fade runs on every overlapping frame until NoseFluidRemoving sets isNoseCleaned,
		// which stops further calls.
		if(GameObject.Find ("tissueTool").collider.bounds.Intersects (GameObject.Find ("noseFliud").collider.bounds)){
			Debug.Log("tissue selected");
						if (!GameManager.Instance.isNoseCleaned) {
							Debug.Log("Intersected");
								NoseFluidRemoving (0.004f);
							// isAnimPlayed stops the clock from restarting on every overlapping
							// frame; tool is set to 4, so clockAnim does no completion work for
							// the tissue.
							if(!isAnimPlayed){
								isAnimPlayed = true;
								tool=4;
								StartCoroutine(clockAnim());
								} 
						}
				}
		// Either patch counts as foam contact. The clock starts only on the first contact, and
		// clockAnim does no finishing work for tool 5.
		if (GameObject.Find ("FoamTool").collider.bounds.Intersects (GameObject.Find ("redness1").collider.bounds)||GameObject.Find ("FoamTool").collider.bounds.Intersects (GameObject.Find ("redness2").collider.bounds)) {
			if(!isFoamClockStarted){
				isFoamClockStarted = true;
				tool=5;
			StartCoroutine(clockAnim());
			}
			if(GameObject.Find ("FoamTool").collider.bounds.Intersects (GameObject.Find ("redness1").collider.bounds)&&!isRedness1Removed){
				rednessRemoving(1);
			}
			if(GameObject.Find ("FoamTool").collider.bounds.Intersects (GameObject.Find ("redness2").collider.bounds)&&!isRedness2Removed){
				Debug.Log("Intersected");
				rednessRemoving(2);
			}
		}
		else{
			// This branch runs on every frame the foam is away from both patches. It stops the
			// stars and clears isFoamParticles so the next contact restarts them.
			GameObject.Find("starsParticles").particleSystem.Stop();
			isFoamParticles = false;
		}
		// Until the fourth drop this runs on every frame the dropper stays over the eye,
		// destroying Drag and re-pinning the dropper each time.
		if (GameObject.Find ("dropperTrans").collider.bounds.Intersects (GameObject.Find ("rightEyeTrans").collider.bounds)&&!isEyeDropperUsed) {

			Debug.Log("Intersected");
					Destroy (GameObject.Find ("dropperTool").GetComponent<Drag> ());
					GameObject.Find("dropperTool").transform.position = new Vector2 (0.638895f,0.08915822f);

			// Turning on dropperbutton makes the pinned dropper pressable; the drops are counted
			// in dropperPressed.
			Screen.showCursor = true;
			GameObject.Find("dropperbutton").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("eyeLids").GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
			GameObject.Find("dropIndicator").renderer.enabled = false;
				} 
	}
	/// <summary>
	/// Disabling a renderer leaves its collider active, so the hidden "Trans" helper objects still
	/// drive the overlap tests in Update.
	/// </summary>
	void initialHide(){
		GameObject.Find ("dropperPlate").renderer.enabled = false;
		GameObject.Find ("thermoPlate").renderer.enabled = false;
		GameObject.Find ("ECGPlate").renderer.enabled = false;
		GameObject.Find ("tissuePlate").renderer.enabled = false;
		GameObject.Find ("foamPlate").renderer.enabled = false;

		GameObject.Find ("dropperBtn").renderer.enabled = false;
		GameObject.Find ("thermoBtn").renderer.enabled = false;
		GameObject.Find ("ECGBtn").renderer.enabled = false;
		GameObject.Find ("tissueBtn").renderer.enabled = false;
		GameObject.Find ("foamBtn").renderer.enabled = false;

		GameObject.Find ("FoamTool").renderer.enabled = false;
		GameObject.Find ("dropperTool").renderer.enabled = false;
		GameObject.Find ("thermoTool").renderer.enabled = false;
		GameObject.Find ("tissueTool").renderer.enabled = false;

		GameObject.Find ("thermotoolTrans").renderer.enabled = false;
		GameObject.Find ("thermoTick").renderer.enabled = false;
		GameObject.Find ("ECGTick").renderer.enabled = false;
		GameObject.Find ("TissueTick").renderer.enabled = false;
		GameObject.Find ("foamTick").renderer.enabled = false;
		GameObject.Find ("dropperTick").renderer.enabled = false;
		// Sorting order 20 draws the drop particles above the scene sprites, and stopping them
		// here keeps them off until a press.
		GameObject.Find ("dropPS").renderer.sortingOrder = 20;
		GameObject.Find ("dropPS").particleSystem.Stop ();

		GameObject.Find ("dropperTrans").renderer.enabled = false;
		GameObject.Find ("rightEyeTrans").renderer.enabled = false;
		GameObject.Find ("dropperbutton").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("dropperbutton").renderer.enabled = false;
		GameObject.Find ("babylips").renderer.enabled = false;
		GameObject.Find ("openMouth").renderer.enabled = true;
		GameObject.Find ("dropIndicator").renderer.enabled = false;
	}
	/// <summary>
	/// Runs as iTween's completion callback from Start's toolbox move, after which the plates are
	/// revealed.
	/// </summary>
	void openToolBox(){
		GameObject.Find("toolBox").GetComponent<tk2dSprite>().SetSprite("toolBoxOpened");
		StartCoroutine(showTools());
	}
	/// <summary>
	/// Shows the plates and buttons, then moves the five plates into a column over 1 s. After that
	/// 1 s the checklist and clock slide in, and 2 s later the checklist slides back to x 4.19.
	/// </summary>
	IEnumerator showTools(){
		GameObject.Find ("dropperPlate").renderer.enabled = true;
		GameObject.Find ("thermoPlate").renderer.enabled = true;
		GameObject.Find ("ECGPlate").renderer.enabled = true;
		GameObject.Find ("tissuePlate").renderer.enabled = true;
		GameObject.Find ("foamPlate").renderer.enabled = true;

		GameObject.Find ("dropperBtn").renderer.enabled = true;
		GameObject.Find ("thermoBtn").renderer.enabled = true;
		GameObject.Find ("ECGBtn").renderer.enabled = true;
		GameObject.Find ("tissueBtn").renderer.enabled = true;
		GameObject.Find ("foamBtn").renderer.enabled = true;

		iTween.MoveTo(GameObject.Find("dropperPlate"),iTween.Hash("x",-2.37,"y",1.44,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		              "oncomplete","","oncompletetarget",this.gameObject));
		
		iTween.MoveTo(GameObject.Find("thermoPlate"),iTween.Hash("x",-2.37,"y",0.09,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		              "oncomplete","","oncompletetarget",this.gameObject));
		
		iTween.MoveTo(GameObject.Find("ECGPlate"),iTween.Hash("x",-2.37,"y",-1.22,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		              "oncomplete","","oncompletetarget",this.gameObject));
		
		iTween.MoveTo(GameObject.Find("tissuePlate"),iTween.Hash("x",-2.429383,"y",-2.555585,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		              "oncomplete","","oncompletetarget",this.gameObject));
		
		iTween.MoveTo(GameObject.Find("foamPlate"),iTween.Hash("x",-2.429383,"y",-3.943804,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		              "oncomplete","","oncompletetarget",this.gameObject));

		yield return new WaitForSeconds (1.0f);

		iTween.MoveTo(GameObject.Find ("checkList"),iTween.Hash("x",2.33,"y",3.565199,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		                                           "oncomplete","","oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find ("clock"),iTween.Hash("x",0.5301498,"y",2.587136,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		                                                                "oncomplete","","oncompletetarget",this.gameObject));

		yield return new WaitForSeconds (2.0f);

		iTween.MoveTo(GameObject.Find ("checkList"),iTween.Hash("x",4.19,"y",3.565199,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		                                                                "oncomplete","","oncompletetarget",this.gameObject));
	}
	void dropperSelected(){
		Debug.Log ("dropperSelected");
	}
	/// <summary>
	/// 5.33 s is the wait before treating the tool as done. Only tool 2 finishes here; ECG
	/// completion is handled by ECGAnimation's own timer. Each clock keeps the tool it was started
	/// for, whatever another clock sets meanwhile.
	/// </summary>
	IEnumerator clockAnim(){
		int clockTool = tool;
		GameObject.Find("clock").GetComponent<tk2dSpriteAnimator>().Play();
		yield return new WaitForSeconds (5.33f);

		// Tool 2 finishes here. isThermometerUsed is set before enableOtherTools(true), so the
		// thermometer is left without Drag.
		if(clockTool==2){
			GameObject.Find("thermoTool").renderer.enabled = false;
			GameObject.Find("thermoBtn").renderer.enabled = true;
			GameManager.Instance.isTempChecked = true;
						Screen.showCursor = true;
						isThermometerUsed = true;
			StartCoroutine(checkList(2));
						enableOtherTools(true);
			GameObject.Find("babylips").renderer.enabled = false;
			GameObject.Find("openMouth").renderer.enabled = true;
			// Same sorting order as the other particle effects so the stars draw on top.
			GameObject.Find("starsPS").renderer.sortingOrder = 20;
			GameObject.Find("starsPS").particleSystem.Play();
			GameObject.Find("Spark").audio.Play();
		}
		if(clockTool==3){
		}
	}
	/// <summary>
	/// The parameter shadows the tool field. The checklist slides in with a pop sound; after 1 s
	/// the item is ticked and its button dimmed to half alpha, and after another 1 s it slides out.
	/// </summary>
	IEnumerator checkList(int tool){
		iTween.MoveTo(GameObject.Find ("checkList"),iTween.Hash("x",2.33,"y",3.56519,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		                                                                "oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find ("ITEM POP UPS").audio.Play ();
		yield return new WaitForSeconds (1.0f);
		switch(tool){
		case 1:
			GameObject.Find("dropperTick").renderer.enabled = true;
			GameObject.Find("dropperBtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			GameObject.Find("dropIndicator").renderer.enabled = false;
			break;
		case 2:
			GameObject.Find("thermoTick").renderer.enabled = true;
			GameObject.Find("thermoBtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			break;
		case 3:
			GameObject.Find("ECGTick").renderer.enabled = true;
			GameObject.Find("ECGBtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			// The ECG entry also disables its button, in addition to the isECGdone check in
			// enableOtherTools.
			GameObject.Find("ECGBtn").GetComponent<tk2dButton>().enabled = false;
			break;
		case 4:
			GameObject.Find("TissueTick").renderer.enabled = true;
			GameObject.Find("tissueBtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			break;
		case 5:
			GameObject.Find("foamTick").renderer.enabled = true;
			GameObject.Find("foamBtn").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			// Both redness completion paths test this flag, and it is only set 1 s after
			// checkList(5) starts.
			isFoamChecklistShown = true;
			break;
		}
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("ITEM POP UPS").audio.Play ();
		iTween.MoveTo(GameObject.Find ("checkList"),iTween.Hash("x",4.19,"y",3.565199,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		               "oncomplete","","oncompletetarget",this.gameObject));
	}

	void ECGButtonPressed(){
		// Disabled first so repeated presses cannot start a second ECG run.
		GameObject.Find ("ECGBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("POP UP -- 03").audio.Play ();
		iTween.MoveTo(GameObject.Find("ECGMachine"),iTween.Hash("x",0.6971474,"y",-1.424605,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		                                                    "oncomplete","","oncompletetarget",this.gameObject));
		StartCoroutine (ECGAnimation ());
	}
	/// <summary>
	/// Locks the other tools and waits 1.5 s for the machine to slide in. It then starts the clock
	/// as tool 3 and plays the animation and five beeps; 5 s later it sends the machine away and
	/// ticks the checklist.
	/// </summary>
	IEnumerator ECGAnimation(){
		enableOtherTools (false);
		yield return new WaitForSeconds (1.5f);
		tool=3;
		StartCoroutine(clockAnim());
		anim=GameObject.Find("ECGAnim").GetComponent<tk2dSpriteAnimator>();
		anim.Play("babyECG_Anim");
		StartCoroutine (playECGSound ());
		yield return new WaitForSeconds (5.0f);
		iTween.MoveTo(GameObject.Find("ECGMachine"),iTween.Hash("x",-4.94,"y",-1.76,"easeType",iTween.EaseType.easeInOutBack,"time",1.0,
		              "oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find ("POP UP -- 03").audio.Play ();
		StartCoroutine(checkList(3));
		// Set before enableOtherTools(true) so the ECG button is not re-enabled.
		isECGdone = true;
		enableOtherTools (true);
	}
	/// <summary>
	/// Each call lowers the alpha while it is still at least 0. On the first call after it goes
	/// negative, the completion work runs once, guarded by isPSPlayed. With 0.004 per frame from 1,
	/// this takes about 250 overlapping frames.
	/// </summary>
	void NoseFluidRemoving(float alphaValue){
		if(updatedAlphaValue>=0f){
			updatedAlphaValue = updatedAlphaValue-alphaValue;
			GameObject.Find ("noseFliud").GetComponent <tk2dSprite>().color  = new Color (1f,1f,1f,updatedAlphaValue);
			GameObject.Find ("noseFluid2").GetComponent <tk2dSprite>().color  = new Color (1f,1f,1f,updatedAlphaValue);
		}
		else{
			if(!isPSPlayed){
				isPSPlayed=true;
			GameObject.Find ("starsPS").renderer.sortingOrder = 20;
			GameObject.Find ("starsPS").particleSystem.Play();
			GameObject.Find("Spark").audio.Play();
			// Also stops Update from calling this method again.
			GameManager.Instance.isNoseCleaned = true;
			StartCoroutine(checkList(4));
			isTissueUsed = true;
			}
		}
	}
	/// <summary>
	/// Uses the same fade-then-finish pattern as the nose fluid, once per patch. The foam counts as
	/// used on whichever patch finishes second, and only if the other patch's removed flag is
	/// already set.
	/// </summary>
	void rednessRemoving(int redness){
		switch(redness){
		case 1:
				if(redness1Opacity>=0f){
					Debug.Log("redness1Opacity");
					redness1Opacity = redness1Opacity-0.004f;
					GameObject.Find ("redness1").GetComponent <tk2dSprite>().color = new Color (1f,1f,1f,redness1Opacity);
					if(!isFoamParticles){
						isFoamParticles = true;
						GameObject.Find ("starsParticles").renderer.sortingOrder = 20;
						GameObject.Find ("starsParticles").particleSystem.Play();
				}
				}
				else{
					isRedness1Removed = true;
					GameObject.Find ("redness1").renderer.enabled = false;
					
					if(isRedness2Removed && !isFoamChecklistShown){
						StartCoroutine(checkList(5));
						// The foam stays where it is and gets ToolBtnToggle instead of Drag;
						// isFoamUsed keeps enableOtherTools from adding Drag back.
						Destroy(GameObject.Find("FoamTool").GetComponent<Drag>());
						GameObject.Find ("starsParticles").particleSystem.Stop();
						GameObject.Find ("FoamTool").AddComponent<ToolBtnToggle>();
							isFoamUsed = true;
						
					}
				}
				break;
		case 2:
				if(redness2Opacity>=0f){
					Debug.Log("redness2Opacity");
					redness2Opacity = redness2Opacity-0.004f;
					GameObject.Find ("redness2").GetComponent <tk2dSprite>().color = new Color (1f,1f,1f,redness2Opacity);
					if(!isFoamParticles){
						isFoamParticles = true;
						GameObject.Find ("starsParticles").renderer.sortingOrder = 20;
						GameObject.Find ("starsParticles").particleSystem.Play();
					}
				}
				else{
					// isRedness2Removed also stops Update from calling case 2 again.
					isRedness2Removed = true;
					if(isRedness1Removed && !isFoamChecklistShown){
						StartCoroutine(checkList(5));
						Destroy(GameObject.Find("FoamTool").GetComponent<Drag>());
						GameObject.Find ("starsParticles").particleSystem.Stop();
							GameObject.Find ("FoamTool").AddComponent<ToolBtnToggle>();
						isFoamUsed = true;
					}
					GameObject.Find ("redness2").renderer.enabled = false;
				}

				break;
		}
	}
	/// <summary>
	/// Each press plays the drop particles and sound, shows dropper2, and runs the clock for 0.5 s
	/// from gapClock before pausing it. The fourth press (dropCount == 4) finishes the dropper.
	/// </summary>
	IEnumerator dropperPressed(){
		Debug.Log ("Dropper Pressed");
		GameObject.Find ("dropPS").particleSystem.Play();
		GameObject.Find ("EYE DROPPER").audio.Play();

		GameObject.Find ("dropperTool").GetComponent <tk2dSprite> ().SetSprite("dropper2");
		GameObject.Find ("clock").GetComponent<tk2dSpriteAnimator>().PlayFromFrame(gapClock);
		gapClock = gapClock+4;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("clock").GetComponent<tk2dSpriteAnimator> ().Pause ();
		GameObject.Find ("dropPS").particleSystem.Stop();
		GameObject.Find ("dropperTool").GetComponent <tk2dSprite> ().SetSprite("dropper1");
		dropCount++;
		if (dropCount == 4) {
			// Resume continues the clock from the frame where the last press paused it.
			GameObject.Find ("clock").GetComponent<tk2dSpriteAnimator> ().Resume ();
			GameObject.Find ("dropperTool").AddComponent<ToolBtnToggle>();
			StartCoroutine(checkList(1));
			isEyeDropperUsed = true;
			// Disabling the button here means presses after the fourth do not start further drops.
			GameObject.Find ("dropperbutton").GetComponent<tk2dButton> ().enabled = false;
		}
	} 
	/// <summary>
	/// Clears the GameManager tool flags so the checks start fresh, then loads build index 3.
	/// </summary>
	void backBtnPressed(){
		GameManager.Instance.isDropperUsed = false;
		GameManager.Instance.isTempChecked = false;
		GameManager.Instance.isNoseCleaned = false;
		GameManager.Instance.isRednessRemoved = false;
		Application.LoadLevel(3);
	}
	void nextBtnPressed(){
		GameManager.Instance.isDropperUsed = false;
		GameManager.Instance.isTempChecked = false;
		GameManager.Instance.isNoseCleaned = false;
		GameManager.Instance.isRednessRemoved = false;
		// Stores 4 in goToScene before loading build index 6.
		GameManager.Instance.goToScene = 4;
		Application.LoadLevel(6);
	}
	/// <summary>
	/// Plays the THERMOMETER clip five times, one second apart, over 4 s.
	/// </summary>
	IEnumerator thermoSound(){
		GameObject.Find ("THERMOMETER").audio.Play();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("THERMOMETER").audio.Play();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("THERMOMETER").audio.Play();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("THERMOMETER").audio.Play();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("THERMOMETER").audio.Play();
	}
	/// <summary>
	/// Plays the ECG clip five times, one second apart; this falls within ECGAnimation's 5 s wait.
	/// </summary>
	IEnumerator playECGSound(){
		GameObject.Find ("ECG").audio.Play();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("ECG").audio.Play();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("ECG").audio.Play();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("ECG").audio.Play();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("ECG").audio.Play();
	
	}
	/// <summary>
	/// With false, it removes Drag from the four draggable tools and disables the ECG button;
	/// Destroy takes effect at the end of the frame. With true, it adds a new Drag only to
	/// unfinished tools and re-enables ECG only if it is not done.
	/// </summary>
	void enableOtherTools(bool isenable){
		if (!isenable) {
			Destroy (GameObject.Find ("FoamTool").GetComponent<Drag> ());
			Destroy (GameObject.Find ("dropperTool").GetComponent<Drag> ());
			Destroy (GameObject.Find ("thermoTool").GetComponent<Drag> ());
			Destroy (GameObject.Find ("tissueTool").GetComponent<Drag> ());
			GameObject.Find ("ECGBtn").GetComponent<tk2dButton> ().enabled = false;
		} 
		else {
			// Finished tools keep ToolBtnToggle or their pinned spot and are not made draggable
			// again.
			if(!isFoamUsed){
				GameObject.Find ("FoamTool").AddComponent<Drag> ();
			}
			if(!isEyeDropperUsed){
			GameObject.Find ("dropperTool").AddComponent<Drag> ();
			}
			if(!isThermometerUsed){
			GameObject.Find ("thermoTool").AddComponent<Drag> ();
			}
			if(!isTissueUsed){
			GameObject.Find ("tissueTool").AddComponent<Drag> ();
			}
			if(!isECGdone){
			GameObject.Find ("ECGBtn").GetComponent<tk2dButton> ().enabled = true;
			}
		}
	}
}
