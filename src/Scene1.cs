/*
 * Runs one scene in which the player works through six checks in turn: blood pressure cuff,
 * stethoscope, pyodene swab, blood draw with a cell view, ECG and ultrasound. Scene objects are
 * looked up by name on each use. Update polls overlaps of collider bounds every frame, and a hit
 * starts a tween or a coroutine. Most finished checks call moveTools with a step number, which
 * slides the tool row or toggles shadows and adds a Drag component to the next tool. Private flags
 * guard the one-time steps, GameManager.Instance fields share progress with other scenes, and the
 * next button appears once six local flags are all true.
 */
using UnityEngine;
using System.Collections;

public class Scene1 : MonoBehaviour {

	/// <summary>
	/// isInjectionUsed, isBPChecked, isStethoUsed, isUltrasoundDone and isECGdone, together with
	/// isLiquidShown, are the six flags Update waits on. isnextBtnShown keeps the next button from
	/// being re-enabled on every later frame.
	/// </summary>
	private bool isToolIntersected, isInjectionUsed, isBPChecked, isStethoUsed, isUltrasoundDone, isECGdone, isnextBtnShown;
	private GameObject bp;
	private bool isECGAnim;
	/// <summary>
	/// anim is reassigned by the BP, ultrasound and injection steps, so it holds whichever animator
	/// was assigned last. The stop call in bpCheckAnimation's second pass, five seconds after its
	/// first, acts on the value held at that moment.
	/// </summary>
	private tk2dSpriteAnimator anim, bpAnim;
	
	/// <summary>
	/// isAnimated and isHeartBeatChecked pick which half of bpCheckAnimation and heartBeatAnimation
	/// runs. isFuncCalled makes the BP start block in Update run once.
	/// </summary>
	private bool isAnimated, isHeartBeatChecked, isFuncCalled;
	/// <summary>
	/// Alpha of the pyodene liquid, raised by 0.004 on each overlapping frame. After about 251 such
	/// increments it exceeds 1.0, and the next call finishes the step. At 60 frames per second that
	/// is roughly four seconds of contact.
	/// </summary>
	private float updatedAlphaValue;
	private bool isInjectionPlaced;
	private tk2dButton injection;
	/// <summary>
	/// Raised by 0.04 on each showBlood call, every 0.1 s. It reaches 1.0 after about 25 calls, or
	/// 26 if float rounding leaves it just under 1.0, so about 2.5 s.
	/// </summary>
	private float bloodOpacity;
	private bool isUltraSoundTrayShown;
	private GameObject bloodInTray,redBG,cellsBG,ultrasoundTool,ultraSoundTray;
	private bool isEcgSelected;
	private bool isLiquidShown;
	/// <summary>
	/// Hides every tool visual and resets all flags, so the scene always starts with no check done.
	/// </summary>
	void Start ()
	{
		Debug.Log("in finaaaaaaal scene");
		GSSdk.Instance.LogScreen("inside scene1");
		// The default of true means a device with no stored key also gets the ad sequence.
		if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED", true)){
			GSSdk.Instance.ShowSequence (2);
		}
		loadDefault();
		isnextBtnShown = false;
        isECGAnim = false;
		updatedAlphaValue = 0.0f;
		isInjectionPlaced = false;
		isAnimated = false;
		isFuncCalled = false;
		isToolIntersected = false;
		isHeartBeatChecked = false;
		bloodOpacity = 0.0f;
		// Keeps Update's cell-test block idle until showBlood sets this after the blood has faded
		// in.
		GameManager.Instance.isBloodTesting = false;
		isUltraSoundTrayShown = false;
		isInjectionUsed = false; isBPChecked = false; isStethoUsed = false;
		isUltrasoundDone = false;
		isECGdone = false;
		isEcgSelected = false;
		isLiquidShown = false;
		
        bp = GameObject.Find("BPMachinePump");
        GameObject.Find("BPArmrect").renderer.enabled = false;
        GameObject.Find("BPMachineTool").renderer.enabled = false;
        bp.renderer.enabled = false;

        GameObject.Find("BPAnim").renderer.enabled = false;

        GameObject.Find("Stetho_tool").renderer.enabled = false;
        GameObject.Find("stetho_trans").renderer.enabled = false;
        GameObject.Find("stethoBodyTrans").renderer.enabled = false;
        GameObject.Find("heart").renderer.enabled = false;

        GameObject.Find("PyodeneCotton").renderer.enabled = false;
		// The liquid starts fully transparent; PyodeneAnimation fades it in while the swab
		// overlaps it.
		GameObject.Find("PyodeneLiquid").GetComponent<tk2dSprite>().color = new Color(1,1,1,0.0f);
        
         GameObject.Find("pyodeneLiquidParticles").renderer.sortingOrder = 10;
         // Stopped here so particles only emit while the swab is in contact.
         GameObject.Find("pyodeneLiquidParticles").particleSystem.Stop();

        
			GameObject.Find("nextBtn").renderer.enabled = false;
		// Both the renderer and the button are turned off; Update turns both back on together.
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("armIndicator").renderer.enabled = false;

        GameObject.Find("ECGMachine").renderer.enabled = false;

        GameObject.Find("InjectionTrans").renderer.enabled = false;
		bloodInTray = GameObject.Find("bloodInTray");
		// The tray blood starts invisible for showBlood to fade in.
		bloodInTray.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		redBG = GameObject.Find("injection_regBg");
		cellsBG = GameObject.Find("injection_whiteBg");
		redBG.renderer.enabled = false;
		cellsBG.renderer.enabled = false;
		// Cached because Update and Start both toggle it; it is shown and enabled only once the
		// syringe reaches the liquid.
		injection = GameObject.Find("InjectionButton").GetComponent<tk2dButton>();
		injection.renderer.enabled = false;
		injection.enabled = false;
		
		GameObject.Find("inj_cell1").renderer.enabled = false;
		GameObject.Find("inj_cell2").renderer.enabled = false;
		GameObject.Find("inj_cell3").renderer.enabled = false;
		GameObject.Find("inj_cell4").renderer.enabled = false;
		GameObject.Find("inj_cell5").renderer.enabled = false;
		GameObject.Find("inj_cell6").renderer.enabled = false;
		GameObject.Find("inj_ring").renderer.enabled = false;
        GameObject.Find("inj_innerring").renderer.enabled = false;
		ultrasoundTool = GameObject.Find("ultrasound_tool");
        ultrasoundTool.renderer.enabled = false;

		ultraSoundTray = GameObject.Find("ultrasoundTray");
        GameObject.Find("ultrasoundToolTrans").renderer.enabled = false;
		GameObject.Find("ultrasound_bodyTrans").renderer.enabled = false;
		// Stays unclickable until moveTools(4) enables it after the blood test.
		GameObject.Find("ECG_Shadow").GetComponent<tk2dButton>().enabled = false;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The test is skipped once isnextBtnShown is set, so the two Find calls run only on the
		// frame the last check completes.
		if(!isnextBtnShown && isInjectionUsed && isBPChecked && isECGdone && isUltrasoundDone && isStethoUsed && isLiquidShown){
			isnextBtnShown = true;
			GameObject.Find("nextBtn").renderer.enabled = true;
			GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = true;
		}
        // While the cuff stays over the arm, this test passes on every frame and the snap tween
        // is asked for each time. Only the guarded block below runs just once.
        if (GameObject.Find("BPMachineToolrect").collider.bounds.Intersects(GameObject.Find("BPArmrect").collider.bounds))
		{
            Debug.Log("Intersected");
			iTween.MoveTo(GameObject.Find("BPMachineTool"), iTween.Hash(
				"x", -2.081648,
				"y", 0.6730185,
				"time", 0.2f,
				"oncomplete", string.Empty,
				"oncompletetarget", gameObject));
			
			// Removing Drag from both the cuff and the stethoscope stops either from being moved
			// while the pump runs. bpSound's five beeps over four seconds fit inside the
			// five-second pump.
			if (!isFuncCalled)
			{
				Destroy(GameObject.Find("Stetho_tool").GetComponent<Drag>());
				Destroy(GameObject.Find("BPMachineTool").GetComponent<Drag>());
				isFuncCalled = true;
				isBPChecked = true;
				StartCoroutine(bpCheckAnimation());
				StartCoroutine(bpSound());
			}
		}

		// The Drag removal and the snap tween repeat on each frame of overlap. Only the coroutine
		// start is guarded: heartBeatAnimation sets isHeartBeatChecked before its first yield, so
		// the guard already holds on the next frame.
		if(GameObject.Find("stetho_trans").collider.bounds.Intersects(GameObject.Find("stethoBodyTrans").collider.bounds))
		{
			Debug.Log("Intersected");
			Destroy(GameObject.Find("Stetho_tool").GetComponent<Drag>());
			Destroy(GameObject.Find("BPMachineTool").GetComponent<Drag>());

			iTween.MoveTo(GameObject.Find("Stetho_tool"), iTween.Hash(
				"x", -0.1061366,
				"y", 0.8450913,
				"time", 0.2f,
				"oncomplete", string.Empty,
				"oncompletetarget", gameObject));

			if (!isHeartBeatChecked)
			{
				isStethoUsed = true;
				StartCoroutine(heartBeatAnimation());
			}
		}

		// Once the liquid is shown this whole test is skipped, so the else branch no longer stops
		// the particles.
		if (!isLiquidShown) {
			if (GameObject.Find ("PyodeneCotton").collider.bounds.Intersects (GameObject.Find ("PyodeneLiquid").collider.bounds)) {
				Debug.Log ("Intersected");
				// Each overlapping frame adds 0.004 alpha, so the fade depends on frame rate.
				PyodeneAnimation (0.004f);
			} else {
				// Losing contact stops the particles and clears isPSPlayed, so PyodeneAnimation
				// restarts them on the next touch.
				GameObject.Find("pyodeneLiquidParticles").particleSystem.Stop();
				GameManager.Instance.isPSPlayed = false;
			}
		}

		// isInjectionPlaced makes this run once. The dragged Injection_btn sprite is hidden and
		// replaced by InjectionButton, which is tweened to the arm spot and enabled for pressing.
		if(GameObject.Find("InjectionTrans").collider.bounds.Intersects(GameObject.Find("PyodeneLiquid").collider.bounds) && !isInjectionPlaced)
		{
			Debug.Log("Intersected");
			Destroy(GameObject.Find("Injection_btn").GetComponent<Drag>());
			GameObject.Find("Injection_btn").GetComponent<tk2dSprite>().renderer.enabled = false;
			iTween.MoveTo(GameObject.Find("InjectionButton"), iTween.Hash(
				"x", -1.759142,
				"y", -0.9480234,
				"easeType", iTween.EaseType.easeInOutBack,
				"time", 0.5f,
				"oncomplete", string.Empty,
				"oncompletetarget", gameObject));

			Screen.showCursor = true;
			injection.enabled = true;
			isInjectionPlaced = true;
			// Shared through GameManager as well as held locally.
			GameManager.Instance.isInjectionPlaced = true;
			injection.renderer.enabled = true;
			injection.enabled = true;
		}


		// isBloodTesting is set by showBlood once the cells show, so these tests wait for the blood
		// sample.
		if(GameManager.Instance.isBloodTesting){
			Debug.Log ("inside bloodtesting");
			// A cell under the inner ring is raised to sorting order 20 and pulsed. Otherwise it
			// drops to -20, behind the backgrounds. injCloseBtn ends the blood test, so it starts
			// once.
			if (GameObject.Find("inj_innerring").collider.bounds.Intersects(GameObject.Find("inj_cell1").collider.bounds))
			{
				Debug.Log("Cell 1 Intersected");
				GameObject.Find("inj_cell1").renderer.sortingOrder = 20;
				iTween.PunchScale(GameObject.Find("inj_cell1"), iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget", gameObject,"loopType",iTween.LoopType.loop));
				// injCloseBtn clears isBloodTesting before its first yield, which keeps this block
				// from running on later frames.
				StartCoroutine(injCloseBtn());
			}
		else{
				GameObject.Find("inj_cell1").renderer.sortingOrder = -20;
		}
		// Cells 2 to 6 repeat the cell 1 test, each against the same inner ring.
		if (GameObject.Find("inj_innerring").collider.bounds.Intersects(GameObject.Find("inj_cell2").collider.bounds))
		{
			Debug.Log("Cell 2 Intersected");
			GameObject.Find("inj_cell2").renderer.sortingOrder = 20;
			iTween.PunchScale(GameObject.Find("inj_cell2"), iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget", gameObject,"loopType",iTween.LoopType.loop));
			StartCoroutine(injCloseBtn());
		}
		else{
			GameObject.Find("inj_cell2").renderer.sortingOrder = -20;
		}
		if (GameObject.Find("inj_innerring").collider.bounds.Intersects(GameObject.Find("inj_cell3").collider.bounds))
		{
			Debug.Log("Cell 3 Intersected");
			GameObject.Find("inj_cell3").renderer.sortingOrder = 20;
			iTween.PunchScale(GameObject.Find("inj_cell3"), iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget", gameObject,"loopType",iTween.LoopType.loop));
			StartCoroutine(injCloseBtn());
		}
		else{
			GameObject.Find("inj_cell3").renderer.sortingOrder = -20;
		}
		if (GameObject.Find("inj_innerring").collider.bounds.Intersects(GameObject.Find("inj_cell4").collider.bounds))
		{
			Debug.Log("Cell 4 Intersected");
			GameObject.Find("inj_cell4").renderer.sortingOrder = 20;
			iTween.PunchScale(GameObject.Find("inj_cell4"), iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget", gameObject,"loopType",iTween.LoopType.loop));
			StartCoroutine(injCloseBtn());
		}
		else{
			GameObject.Find("inj_cell4").renderer.sortingOrder = -20;
		}
		if (GameObject.Find("inj_innerring").collider.bounds.Intersects(GameObject.Find("inj_cell5").collider.bounds))
		{
			Debug.Log("Cell 5 Intersected");
			GameObject.Find("inj_cell5").renderer.sortingOrder = 20;
			iTween.PunchScale(GameObject.Find("inj_cell5"), iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget", gameObject,"loopType",iTween.LoopType.loop));
			StartCoroutine(injCloseBtn());
		}
		else{
			GameObject.Find("inj_cell5").renderer.sortingOrder = -20;
		}
		if (GameObject.Find("inj_innerring").collider.bounds.Intersects(GameObject.Find("inj_cell6").collider.bounds))
		{
			Debug.Log("Cell 6 Intersected");
			GameObject.Find("inj_cell6").renderer.sortingOrder = 20;
			iTween.PunchScale(GameObject.Find("inj_cell6"), iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget", gameObject,"loopType",iTween.LoopType.loop));
			StartCoroutine(injCloseBtn());
		}
		else{
			GameObject.Find("inj_cell6").renderer.sortingOrder = -20;
		}
	}

		// isUltraSoundTrayShown makes the tray slide in once. The tool loses its Drag, is pinned
		// at a fixed point and the baby animation starts. isUltrasoundDone is set only later, by
		// ultraSoundCloseBtn.
		if(GameObject.Find("ultrasoundToolTrans").collider.bounds.Intersects(GameObject.Find("ultrasound_bodyTrans").collider.bounds))
		{
			Debug.Log("Intersected");

			if(!isUltraSoundTrayShown){
				isUltraSoundTrayShown = true;
				iTween.MoveTo(ultraSoundTray, iTween.Hash(
					"x", 1.493662,
					"y", 0.982483,
					"easeType", iTween.EaseType.easeInOutBack,
					"time", 1.0f,
					"oncomplete", string.Empty,
					"oncompletetarget", gameObject));
				Destroy(GameObject.Find("ultrasound_tool").GetComponent<Drag>());

				GameObject.Find("POP UP -- 03").audio.Play();
				GameObject.Find("ultrasound_tool").transform.position = new Vector2(-0.5821309f, -1.300248f);
				anim = GameObject.Find("ultrasoundbaby").GetComponent<tk2dSpriteAnimator>();

				anim.Play("US_bayAnim");

				Screen.showCursor = true;
			}
		}
	}

	/// <summary>
	/// Runs in two passes. The first starts the pump and gauge animations, sets isAnimated, waits
	/// five seconds and starts itself again. The new run finds isAnimated true, so it stops and
	/// hides the BP visuals, sets GameManager.isBPTool and calls moveTools(1). isAnimated is never
	/// reset, so any later call runs only the finishing half.
	/// </summary>
	private IEnumerator bpCheckAnimation(){

		if (!isAnimated)
		{
			Destroy(GameObject.Find("BPMachineTool").GetComponent<Drag>());
			anim = bp.GetComponent<tk2dSpriteAnimator>();
			anim.Play("BpPumping");
			bpAnim = GameObject.Find("BPAnim").GetComponent<tk2dSpriteAnimator>();
			bpAnim.Play("bp_Anim2");
			isAnimated = true;
			yield return new WaitForSeconds(5.0f);
			// The restarted coroutine takes the else branch, because isAnimated was set before the
			// wait.
			StartCoroutine(bpCheckAnimation());
		}
		else
		{
			GameManager.Instance.isBPTool = true;
			Screen.showCursor = true;
			anim.StopAndResetFrame();
			bpAnim.Stop();
			GameObject.Find("BPMachineTool").renderer.enabled = false;    
			bp.renderer.enabled = false;

			GameObject.Find("BPAnim").renderer.enabled = false;

			GameObject.Find("armIndicator").renderer.enabled = false;
			moveTools(1);
		}
	}

	/// <summary>
	/// Uses the same two-pass pattern with a seven-second wait. The first pass shows and pulses the
	/// heart above other sprites at order 21; the second hides it, frees the stethoscope and calls
	/// moveTools(2).
	/// </summary>
	private IEnumerator heartBeatAnimation(){

		if (!isHeartBeatChecked)
		{
			isHeartBeatChecked = true;
			GameObject.Find("heart").renderer.enabled = true;
			GameObject.Find("heart").renderer.sortingOrder = 21;
			iTween.PunchScale(GameObject.Find("heart"), iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget", gameObject,"loopType",iTween.LoopType.loop));
			// Seven beats at one-second spacing span six seconds, ending before the seven-second
			// wait is over.
			StartCoroutine(playHeartBeatSound());
			yield return new WaitForSeconds(7.0f);
			StartCoroutine(heartBeatAnimation());
		}
		else
		{
			GameObject.Find("heart").renderer.enabled = false;
			// Ends the looping punch tween started in the first pass; hiding the renderer alone
			// would leave it running.
			iTween.Stop(GameObject.Find("heart"));
            GameObject.Find("heart").renderer.sortingOrder = -1;
            GameManager.Instance.isStethoUsed = true;
            GameObject.Find("Stetho_tool").renderer.enabled = false;
            // Parked at y -8.37, below the tool row at y -4.20654.
            GameObject.Find("Stetho_tool").transform.position = new Vector2(0.35f, -8.37f);
            Screen.showCursor = true;
            moveTools(2);
		}
	}

	/// <summary>
	/// Called once per overlapping frame. While alpha is at most 1.0 it adds alphaValue and shows
	/// the particles. The first call after alpha passes 1.0 finishes the step and sets
	/// isLiquidShown, so Update stops calling it.
	/// </summary>
	private void PyodeneAnimation(float alphaValue){

		if (updatedAlphaValue <= 1.0f) {
			GameObject.Find("pyodeneLiquidParticles").renderer.enabled = true;
			Debug.Log("PyodeneAnimation");
			updatedAlphaValue = updatedAlphaValue + alphaValue;
			GameObject.Find("PyodeneLiquid").GetComponent<tk2dSprite>().color = new Color(1,1,1,updatedAlphaValue);
		// isPSPlayed makes Play run once per contact instead of restarting the system each frame.
		if (!GameManager.Instance.isPSPlayed) {
				GameObject.Find("pyodeneLiquidParticles").particleSystem.Play();
				GameManager.Instance.isPSPlayed = true;
			}
		}
		else{
			isLiquidShown = true;
			GameObject.Find("PyodeneBtn").renderer.enabled = true;
			Destroy(GameObject.Find("PyodeneCotton").GetComponent<Drag>());
			GameObject.Find("PyodeneCotton").renderer.enabled = false;
            GameObject.Find("pyodeneLiquidParticles").renderer.enabled = false;
			Screen.showCursor = true;
			GameObject.Find("Positive").audio.Play();
			GameObject.Find("armIndicator").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			// Step 3 only swaps shadows and makes the syringe draggable; the tool row does not
			// move.
			moveTools(3);
		}

		
	}

	/// <summary>
	/// isEcgSelected makes this run once. It slides the machine in, starts a looping scale pulse on
	/// its button and disables ECG_Shadow so the machine cannot be summoned again.
	/// </summary>
	private void ECGSelected(){
		if (!isEcgSelected) {
			isEcgSelected = true;
			GameObject.Find ("ECGMachine").renderer.enabled = true;
			GameObject.Find("ECG_Shadow").GetComponent<tk2dButton>().enabled = false;
			iTween.ScaleTo (GameObject.Find ("ECGMachineBtn"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 0.5, "loopType", iTween.LoopType.loop));
			iTween.MoveTo (GameObject.Find ("ECGMachine"), iTween.Hash (
				"x", 0.7343962,
				"y", -1.776845,
				"time", 1.0f,
				"oncomplete", string.Empty,
				"oncompletetarget", gameObject));
			GameObject.Find("POP UP -- 03").audio.Play();
		}
	}

	/// <summary>
	/// Disabling both buttons and stopping the pulse tween keeps the ECG from being started twice.
	/// </summary>
	private void ECGBtnPressed(){
		StartCoroutine(ECGAnimation());
		GameObject.Find("BUTTON (1) 1").audio.Play();
		GameObject.Find("ECGMachineBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ECG_Shadow").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop(GameObject.Find("ECGMachineBtn"));
	}

	/// <summary>
	/// Runs in two passes. The first waits one second, starts the three-beep sound, sets isECGAnim
	/// and restarts itself. The second plays the trace, waits five seconds, slides the machine out,
	/// sets isECGdone and calls moveTools(5), about six seconds in all.
	/// </summary>
	private IEnumerator ECGAnimation(){

		if(!isECGAnim){
			yield return new WaitForSeconds(1.0f);
			StartCoroutine(playECGSound());
		isECGAnim = true;
        StartCoroutine(ECGAnimation());
		}
		else{
			GameObject.Find("EcgAnimation").GetComponent<tk2dSpriteAnimator>().Play("ECG");
			yield return new WaitForSeconds(5f);
			iTween.MoveTo (GameObject.Find ("ECGMachine"), iTween.Hash (
				"x", 3.468264,
				"y", -6.258595,
				"time", 1.0f,
				"oncomplete", string.Empty,
				"oncompletetarget", gameObject));
			GameObject.Find("POP UP -- 03").audio.Play();
			isECGdone = true;
			moveTools(5);
		}

	}

	/// <summary>
	/// Plays the draw animation and disables the button, then moves the tray and the syringe to the
	/// same point one second apart. It then plays the reverse animation and starts showBlood one
	/// second later, at 0.1 s intervals. About four seconds pass before the repeat is scheduled.
	/// </summary>
	private IEnumerator injectionPressed(){

		Debug.Log("Injection Pressed");
		anim = GameObject.Find("InjectionButton").GetComponent<tk2dSpriteAnimator>();
		
		anim.Play("bloodTakingAnim");
		GameObject.Find("InjectionButton").GetComponent<tk2dButton>().enabled = false;
		yield return new WaitForSeconds(2f);

		iTween.MoveTo(GameObject.Find("InjectionTray"), iTween.Hash(
				"x", 0.1539839,
				"y", -2.219376,
				"easeType", iTween.EaseType.easeInOutBack,
				"time", 1.0f,
				"oncomplete", string.Empty,
				"oncompletetarget", gameObject));
		yield return new WaitForSeconds(1f);
		
		iTween.MoveTo(GameObject.Find("InjectionButton"), iTween.Hash(
			"x", 0.1539839,
			"y", -2.219376,
			"easeType", iTween.EaseType.easeInOutBack,
			"time", 1.0f,
			"oncomplete", string.Empty,
			"oncompletetarget", gameObject));
		yield return new WaitForSeconds(1f);

		
		injectionAnim();
		InvokeRepeating("showBlood",1,0.1f);
		
	}
	
	/// <summary>
	/// Fades in the tray blood. On the call that reaches 1.0 it cancels itself, swaps the tray for
	/// the cell view and sets isBloodTesting so Update begins the cell tests.
	/// </summary>
	private void showBlood(){
		
		
		bloodOpacity = bloodOpacity + 0.04f;
		bloodInTray.GetComponent<tk2dSprite>().color = new Color(1,1,1,bloodOpacity);
		if(bloodOpacity >= 1.0f){
			CancelInvoke("showBlood");
			redBG.renderer.enabled = true;
			cellsBG.renderer.enabled = true;
			// Back and next stay disabled during the cell view. injCloseBtn re-enables only back,
			// and next waits for Update's six-flag test.
			GameObject.Find("backBtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("inj_cell1").renderer.enabled = true;
			GameObject.Find("inj_cell2").renderer.enabled = true;
			GameObject.Find("inj_cell3").renderer.enabled = true;
			GameObject.Find("inj_cell4").renderer.enabled = true;
			GameObject.Find("inj_cell5").renderer.enabled = true;
			GameObject.Find("inj_cell6").renderer.enabled = true;
			GameObject.Find("inj_ring").renderer.enabled = true;
			GameObject.Find("inj_ring").renderer.sortingOrder = 21;
			GameManager.Instance.isBloodTesting = true;
			GameObject.Find("InjectionTray").renderer.enabled = false;
			GameObject.Find("InjectionButton").renderer.enabled = false;
			GameObject.Find("InjectionButton").GetComponent<tk2dButton>().enabled = false;
			bloodInTray.renderer.enabled = false;
			GameObject.Find("microscope").renderer.enabled = false;
		}
	}
	
	private void injectionAnim(){
			anim = GameObject.Find("InjectionButton").GetComponent<tk2dSpriteAnimator>();
			anim.Play("bloodTakingAnimR");
	}
	
	/// <summary>
	/// Clears isBloodTesting first, before the yield, so the cell tests stop at once. It then
	/// removes the ring's Drag and leaves the matched cell pulsing for one second before hiding the
	/// view. Finally it marks the injection done, re-enables back and calls moveTools(4).
	/// </summary>
	private IEnumerator injCloseBtn(){
		GameManager.Instance.isBloodTesting = false;
		Destroy(GameObject.Find("inj_ring").GetComponent<Drag>());
		yield return new WaitForSeconds(1f);
		redBG.renderer.enabled = false;
		cellsBG.renderer.enabled = false;
		GameObject.Find("inj_cell1").renderer.enabled = false;
		GameObject.Find("inj_cell2").renderer.enabled = false;
		GameObject.Find("inj_cell3").renderer.enabled = false;
		GameObject.Find("inj_cell4").renderer.enabled = false;
		GameObject.Find("inj_cell5").renderer.enabled = false;
		GameObject.Find("inj_cell6").renderer.enabled = false;
		GameObject.Find("inj_ring").renderer.enabled = false;
		isInjectionUsed = true;
		Screen.showCursor = true;
		GameObject.Find("backBtn").GetComponent<tk2dButton>().enabled = true;
		
		moveTools(4);
		
	}
	
	
	
	/// <summary>
	/// Slides the tray off to x 5.4 and hides the tool. It makes no moveTools call, so no tool
	/// follows the ultrasound.
	/// </summary>
	private void ultraSoundCloseBtn(){
		Debug.Log("Close");
		GameObject.Find("POP UP -- 03").audio.Play();
		isUltrasoundDone = true;
		iTween.MoveTo(ultraSoundTray, iTween.Hash(
			"x", 5.4,
			"y", 0.982483,
			"easeType", iTween.EaseType.easeInOutBack,
			"time", 1.0f,
			"oncomplete", string.Empty,
			"oncompletetarget", gameObject));
		
		GameObject.Find("ultrasound_tool").renderer.enabled = false;
		GameObject.Find("ultrasoundShadow").renderer.enabled = false;
	}
	
	/// <summary>
	/// Clears the GameManager tool flags before leaving, since they outlive the scene.
	/// </summary>
	private void backBtnPressed(){
		GameManager.Instance.isBPTool = false;
		GameManager.Instance.isStethoUsed = false;
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Records scene 2 in goToScene as well as loading it.
	/// </summary>
	private void nextBtnPressed(){
		GameManager.Instance.isBPTool = false;
		GameManager.Instance.isStethoUsed = false;
		GameManager.Instance.goToScene = 2;
		Application.LoadLevel(2);
	}

	/// <summary>
	/// Seven plays over six seconds, matching the heart pulse.
	/// </summary>
	private IEnumerator playHeartBeatSound(){
		GameObject.Find("STETHOSCOPE").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("STETHOSCOPE").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("STETHOSCOPE").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("STETHOSCOPE").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("STETHOSCOPE").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("STETHOSCOPE").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("STETHOSCOPE").audio.Play();
	}
	
	/// <summary>
	/// Three plays over two seconds.
	/// </summary>
	private IEnumerator playECGSound(){
		GameObject.Find("ECG").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("ECG").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("ECG").audio.Play();
	}
	
	/// <summary>
	/// Plays once a second and restarts itself with no end condition, so it runs until the object
	/// or scene goes away.
	/// </summary>
	private IEnumerator playUltraSoundAudio(){
		GameObject.Find("ULTRA SOUND").audio.Play();
		yield return new WaitForSeconds(1f);
		StartCoroutine(playUltraSoundAudio());
	}
	
	private IEnumerator bpSound(){
		GameObject.Find("BLOOD PRESSURE CHECKER").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("BLOOD PRESSURE CHECKER").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("BLOOD PRESSURE CHECKER").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("BLOOD PRESSURE CHECKER").audio.Play();
		yield return new WaitForSeconds(1f);
		GameObject.Find("BLOOD PRESSURE CHECKER").audio.Play();
	}

	/// <summary>
	/// Takes the step just finished. Steps 1 and 2 slide the row so the next tool lands at x
	/// -2.272725, with the finished tool moved off to the left. Steps 3 to 5 only toggle shadows,
	/// the ECG button and Drag. Values outside 1 to 5 do nothing.
	/// </summary>
	private void moveTools(int tool){

		
		
		switch(tool){
			case 1:
			iTween.MoveTo(GameObject.Find("BPObject"), iTween.Hash(
				"x", -6.99,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("stethoObject"), iTween.Hash(
				"x", -2.272725,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("PyodeneObject"), iTween.Hash(
				"x", -0.8414371,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("InjectionObject"), iTween.Hash(
				"x", 0.5898525,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("ECGObject"), iTween.Hash(
				"x", 1.949576,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("ultrasoundObject"), iTween.Hash(
				"x", 3.61,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));

				// Drag is added after the 0.5 s slide, through addDrag, so the tool cannot be
				// grabbed mid-tween.
				StartCoroutine(addDrag(GameObject.Find("Stetho_tool")));
				GameObject.Find("Stetho_shadow").renderer.enabled = false;
			break;
				
			case 2:
			iTween.MoveTo(GameObject.Find("stethoObject"), iTween.Hash(
				"x", -5.272725,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("PyodeneObject"), iTween.Hash(
				"x", -2.272725,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("InjectionObject"), iTween.Hash(
				"x", -0.8414371,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("ECGObject"), iTween.Hash(
				"x", 0.5898525,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));
			iTween.MoveTo(GameObject.Find("ultrasoundObject"), iTween.Hash(
				"x", 1.949576,
				"y", -4.20654,
				"time", 0.5,
				"easeType", iTween.EaseType.easeInOutBack,
				"oncompletetarget", gameObject));

			StartCoroutine(addDrag(GameObject.Find("PyodeneCotton")));
			
				GameObject.Find("PyodeneShaow").renderer.enabled = false;

				break;

				case 3:
			GameObject.Find("PyodeneShaow").renderer.enabled = true;
			// Added at once, unlike the delayed addDrag in steps 1 and 2, because no slide runs
			// here.
			GameObject.Find("Injection_btn").AddComponent<Drag>();
			GameObject.Find("injectionShadow").renderer.enabled = false;
				break;
			
				case 4:
			GameObject.Find("injectionShadow").renderer.enabled = true;
			iTween.ShakeRotation(GameObject.Find("ECG_Shadow"),iTween.Hash("x",2,"y",2,"time",1,"oncompletetarget", gameObject));
			GameObject.Find("ECG_Shadow").GetComponent<tk2dButton>().enabled = true;
			// ECG_Black is made transparent while the ECG is available and made opaque again in
			// step 5.
			GameObject.Find("ECG_Black").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			
				break;
			
				case 5:
				Debug.Log("Ecg Done case 5");
			GameObject.Find("ECG_Shadow").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("ECG_Black").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("ultrasound_tool").AddComponent<Drag>();
			GameObject.Find("ultrasoundShadow").renderer.enabled = false;
			
				break;
		}
	}

	/// <summary>
	/// The 0.5 s wait matches the tween time used in moveTools.
	/// </summary>
	private IEnumerator addDrag(GameObject obj){
		yield return new WaitForSeconds(0.5f);
		obj.AddComponent<Drag>();
	}

	/// <summary>
	/// Resets the GameManager flags this scene reads from other scenes. isStethoUsed is cleared
	/// instead by the back and next buttons.
	/// </summary>
	private void loadDefault(){
		GameManager.Instance.isBPTool = false;
		GameManager.Instance.isUltrasoundDone = false;
	}

	}
