/*
 * Runs a dressing screen where the feeder must be used before the dress, bow, teether and toy
 * panels and the next button open up. Start hides every worn item, sets the lock overlays from
 * saved PlayerPrefsX flags, and then either restores the choices held in GameManager after a store
 * visit or dims the tool buttons until feeding is done. Pressing the feeder starts the
 * feederDrinking coroutine, and Update keeps its sound going while isFeederSelected is set and
 * isFeederFinished is not. Each tool button opens one scrolling panel and hides the other three,
 * and the show methods record the open panel in GameManager for the return from the store.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every object is looked up by name with GameObject.Find, which returns null for missing or
/// inactive objects, so a renamed or deactivated object throws here; items are hidden by switching
/// renderers and UI components off rather than deactivating them, which keeps them findable.
/// </summary>
public class Scene4 : MonoBehaviour
{
	
	int dress;
	/// <summary>
	/// Scratch name shared by the show and hide loops; it only holds the last name built, such as
	/// "bow12" after a bow loop, and no method reads it afterwards.
	/// </summary>
	string itemName;
	GameObject dress1;
	/// <summary>
	/// Set true only when the feeding coroutine ends; from then on Update stops restarting the
	/// feeder sound.
	/// </summary>
	bool isFeederFinished;
	/// <summary>
	/// Set by the feeder button and never cleared here, so it works with isFeederFinished as an "in
	/// progress" window for Update.
	/// </summary>
	bool isFeederSelected;
	
	void Start ()
	{
		GSSdk.Instance.LogScreen ("inside scene4");
		// GetBool with default true shows the sequence when the key has never been saved, so only
		// a stored false skips it.
		if (PlayerPrefsX.GetBool ("REMOVEADS_LOCKED", true)) {
			GSSdk.Instance.ShowSequence (5);
		}
		// Both flags start false on each scene load, so the feeder sound stays off until the
		// feeder button is pressed.
		isFeederFinished = false;
		isFeederSelected = false;
		// Worn items start hidden; only the restore methods on a store return and the feeding
		// coroutine turn their renderers back on.
		GameObject.Find ("dress").renderer.enabled = false;
		GameObject.Find ("bow").renderer.enabled = false;
		GameObject.Find ("teether").renderer.enabled = false;
		GameObject.Find ("toybear").renderer.enabled = false;
		GameObject.Find ("toyMonkey").renderer.enabled = false;
		GameObject.Find ("monkeyanim").renderer.enabled = false;
		GameObject.Find ("toyrattle").renderer.enabled = false;
		GameObject.Find ("toyCopter").renderer.enabled = false;
		GameObject.Find ("toyParashoot").renderer.enabled = false;
		GameObject.Find ("toyDrum").renderer.enabled = false;
		GameObject.Find ("sticks").renderer.enabled = false;
		GameObject.Find ("toyHen").renderer.enabled = false;
		GameObject.Find ("feeder").renderer.enabled = false;
		GameObject.Find ("milk").renderer.enabled = false;
		GameObject.Find ("feederLips").renderer.enabled = false;


		// The three lock checks run on both branches below, so overlays reflect saved unlock flags
		// whether or not the player came from the store.
		checkDressLockStatus ();
		checkBowLockStatus ();
		checkToyLockStatus ();
		if (GameManager.Instance.isReturningFromStore) {
			// Cleared at once so any later load of this scene takes the fresh-entry branch unless
			// the flag is set again elsewhere.
			GameManager.Instance.isReturningFromStore = false;
			// On a store return the feeder is dimmed to half alpha and disabled, so it cannot be
			// used again; the tool buttons are not touched on this branch.
			GameObject.Find ("btn_Feeder").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find ("btn_Feeder").GetComponent<tk2dButton> ().enabled = false;
			Debug.Log ("Returned FromStore");
			// Values 1, 2 and 3 are written by showDresses, showBows and showToys; the teether
			// panel records nothing, so any other value opens no panel.
			switch (GameManager.Instance.selectedToolBeforeGoingToStore) {
			case 1:
				showDresses ();
				break;
			case 2:
				showBows ();
				break;
			case 3:
				showToys ();
				break;
			}
			// Restores the dress, toys, bow and teether from GameManager so the outfit chosen
			// before the store trip reappears.
			showDress ();
			showPreviouslySelectedToys ();
			showBow ();
			showselectedTeether ();
		} else {
			// On a fresh entry the four tool buttons are dimmed to half alpha and disabled, and
			// the next button is hidden; feederDrinking re-enables all of them when feeding ends.
			GameObject.Find ("btn_Bow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find ("btn_Dress").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find ("btn_Teether").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find ("btn_Toys").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);

			GameObject.Find ("btn_Bow").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("btn_Dress").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("btn_Teether").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("btn_Toys").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("nextBtn").renderer.enabled = false;
			GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = false;
		}
	}

	void checkToyLockStatus ()
	{
		// A missing key counts as locked because of the true default; alpha 1 shows the four
		// overlays and alpha 0 hides them while leaving the objects in place.
		if (PlayerPrefsX.GetBool ("TOYS_LOCKED", true)) {
			Debug.Log ("Toys Locked");
			GameObject.Find ("toyLock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("toyLock2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("toyLock3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("toyLock4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		} else {
			Debug.Log ("Toys UnLocked");
			GameObject.Find ("toyLock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("toyLock2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("toyLock3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("toyLock4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
	}

	void checkBowLockStatus ()
	{
		// Same pattern as the toy locks but over six bow overlays, driven by BOWS_LOCKED.
		if (PlayerPrefsX.GetBool ("BOWS_LOCKED", true)) {
			GameObject.Find ("bowLock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("bowLock2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("bowLock3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("bowLock4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("bowLock5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("bowLock6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		} else {
			GameObject.Find ("bowLock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("bowLock2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("bowLock3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("bowLock4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("bowLock5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("bowLock6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
	}

	void checkDressLockStatus ()
	{
		// Six dress overlays named lock1 to lock6, shown at alpha 1 while DRESSES_LOCKED is true
		// or unset.
		if (PlayerPrefsX.GetBool ("DRESSES_LOCKED", true)) {
			GameObject.Find ("lock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("lock2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("lock3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("lock4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("lock5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("lock6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);

		} else {
			GameObject.Find ("lock1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("lock2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("lock3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("lock4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("lock5").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("lock6").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
	}

	void Update ()
	{
		// Restarts the feeder clip whenever it has stopped, so it repeats for the whole feeding;
		// once isFeederFinished is set a clip already playing runs to its end but is not
		// restarted.
		if (!isFeederFinished && isFeederSelected && !GameObject.Find ("FEEDER").audio.isPlaying)
			GameObject.Find ("FEEDER").audio.Play ();
	}

	public void backBtnPressed ()
	{
		// Clears every stored selection first, so coming back into this scene later starts with
		// nothing restored.
		resetAllValues ();
		Application.LoadLevel (5);
	}

	public void nextBtnPressed ()
	{
		// Only the feeder flag is cleared here; dress, bow, teether and toy choices stay in
		// GameManager for the next scene.
		GameManager.Instance.isFeederDrunk = false;
		Application.LoadLevel (10);
		
	}

	/// <summary>
	/// Only logs; it changes no state.
	/// </summary>
	public void itemSelected ()
	{
		Debug.Log ("item selected");
	}

	public void dressBtnPressed ()
	{
		// Each tool handler shows one panel and hides the other three, so at most one scrolling
		// panel is open at a time.
		showDresses ();
		hideBows ();
		hideTeether ();
		hideToys ();
	}

	public void bowBtnPressed ()
	{
		showBows ();
		hideDresses ();
		hideTeether ();
		hideToys ();

	}

	public void teetherBtnPressed ()
	{
		// showTeether does not write selectedToolBeforeGoingToStore, so a store trip from this
		// panel reopens whichever panel was recorded before.
		showTeether ();
		hideDresses ();
		hideBows ();
		hideToys ();
	}

	public void toysBtnPressed ()
	{
		showToys ();
		hideDresses ();
		hideBows ();
		hideTeether ();
	}

	public void feederBtnPressed ()
	{

		Debug.Log ("feeder selected");
		// isFeederDrunk stays true after one feeding until nextBtnPressed or resetAllValues clears
		// it, so a second press only logs.
		if (!GameManager.Instance.isFeederDrunk) {
			// Teether and feeder buttons are disabled first, so the coroutine cannot be started
			// twice and the teether cannot be used mid-feed.
			GameObject.Find ("btn_Teether").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("btn_Feeder").GetComponent<tk2dButton> ().enabled = false;
			// Setting this lets Update start and keep restarting the feeder sound.
			isFeederSelected = true;
			StartCoroutine (feederDrinking ());
		} else {
			Debug.Log ("Feeder is Finished");
		}

	}

	/// <summary>
	/// Timeline of about 14 seconds: 1.5 s move in, 11 s of drinking, 1.5 s move out, then every
	/// tool button and the next button are unlocked in one frame.
	/// </summary>
	IEnumerator feederDrinking ()
	{
		GameObject.Find ("feeder").renderer.enabled = true;
		GameObject.Find ("milk").renderer.enabled = true;

		// The 1.5 s tween length matches the wait below, so the milk animation and lip swap start
		// when the feeder arrives.
		iTween.MoveTo (GameObject.Find ("feeder"), iTween.Hash ("x", (0.65), "y", (-0.65), "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		yield return new WaitForSeconds (1.5f);
		// Plays the milk animation and swaps the baby's lips for the feeder lips while drinking.
		GameObject.Find ("milk").GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("babylips").renderer.enabled = false;
		GameObject.Find ("openMouth").renderer.enabled = false;
		GameObject.Find ("feederLips").renderer.enabled = true;
		// Eleven seconds of drinking before the feeder is sent back.
		yield return new WaitForSeconds (11.0f);
		// easeInCirc starts slowly and speeds up toward the return point; the feeder and milk are
		// hidden after the matching 1.5 s wait.
		iTween.MoveTo (GameObject.Find ("feeder"), iTween.Hash ("x", (-3.063855), "y", (3.487193), "easeType", iTween.EaseType.easeInCirc, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("feeder").renderer.enabled = false;
		GameObject.Find ("milk").renderer.enabled = false;
		// The shake is not awaited, so the button unlocks below happen in the same frame as it
		// starts.
		iTween.ShakeRotation (GameObject.Find ("btn_Feeder"), iTween.Hash ("x", 20, "y", 20, "time", 1.5f, "oncompletetarget", gameObject));
		GameObject.Find ("btn_Teether").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("babylips").renderer.enabled = false;
		// After feeding the open mouth is shown and both other lip sprites are hidden.
		GameObject.Find ("openMouth").renderer.enabled = true;
		GameObject.Find ("feederLips").renderer.enabled = false;
		// Recorded in GameManager so a later press of the feeder button is refused while this flag
		// stays true.
		GameManager.Instance.isFeederDrunk = true;
		GameObject.Find ("btn_Feeder").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);

		// Full alpha and enabled buttons undo the dimming done in Start's fresh-entry branch.
		GameObject.Find ("btn_Bow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("btn_Dress").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("btn_Teether").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("btn_Toys").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		GameObject.Find ("btn_Bow").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("btn_Dress").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("btn_Teether").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("btn_Toys").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("nextBtn").renderer.enabled = true;
		GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = true;
		// Set last, so Update keeps restarting the feeder sound until the whole sequence has run.
		isFeederFinished = true;
		GameObject.Find ("BABY LAUGH").audio.Play ();

	}

	void showBows ()
	{
		// Records the bow panel as 2 for Start's store-return switch.
		GameManager.Instance.selectedToolBeforeGoingToStore = 2;
		// Twelve items, bow1 to bow12; both the renderer and the tk2dUIItem are enabled, so the
		// items show and take input together.
		for (int i = 1; i <= 12; i++) {
			itemName = string.Format ("bow{0}", i);
			GameObject.Find (itemName).renderer.enabled = true;
			GameObject.Find (itemName).GetComponent<tk2dUIItem> ().enabled = true;

		}
		// Each show method plays the same pop-up sound when its panel opens.
		GameObject.Find ("ITEM POP UPS").audio.Play ();
		GameObject.Find ("ScrollableArea_Horizontal2").GetComponent<tk2dUIScrollableArea> ().enabled = true;
		// Slides the panel root to (-3.277492, -3.235696) over 2.5 s with an overshooting ease;
		// the hide method snaps it back without a tween.
		iTween.MoveTo (GameObject.Find ("~2 - Manual Scrollable Area"), iTween.Hash ("x", (-3.277492), "y", (-3.235696), "easeType", iTween.EaseType.easeInOutBack, "time", 2.5f, "oncomplete", string.Empty, "oncompletetarget", gameObject));

	}

	void hideBows ()
	{
		for (int i = 1; i <= 12; i++) {
			itemName = string.Format ("bow{0}", i);
			GameObject.Find (itemName).renderer.enabled = false;
			GameObject.Find (itemName).GetComponent<tk2dUIItem> ().enabled = false;
		}
		GameObject.Find ("ScrollableArea_Horizontal2").GetComponent<tk2dUIScrollableArea> ().enabled = false;
		// Assigning a Vector2 to a position sets z to 0, so the root returns to x -22.65 on the z
		// = 0 plane.
		GameObject.Find ("~2 - Manual Scrollable Area").transform.position = new Vector2 (-22.65f, -3.235696f);
	}

	void showDresses ()
	{
		
		// Records the dress panel as 1 for Start's store-return switch.
		GameManager.Instance.selectedToolBeforeGoingToStore = 1;
		for (int i = 1; i <= 12; i++) {
			itemName = string.Format ("cloth{0}", i);
			GameObject.Find (itemName).renderer.enabled = true;
			GameObject.Find (itemName).GetComponent<tk2dUIItem> ().enabled = true;
		}
		GameObject.Find ("ScrollableArea_Horizontal").GetComponent<tk2dUIScrollableArea> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("~1 - Manual Scrollable Area"), iTween.Hash ("x", (-3.277492), "y", (-3.235696), "easeType", iTween.EaseType.easeInOutBack, "time", 2.5f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		GameObject.Find ("ITEM POP UPS").audio.Play ();
	}

	void hideDresses ()
	{
		for (int i = 1; i <= 12; i++) {
			itemName = string.Format ("cloth{0}", i);
			GameObject.Find (itemName).renderer.enabled = false;
			GameObject.Find (itemName).GetComponent<tk2dUIItem> ().enabled = false;
		}
		GameObject.Find ("ScrollableArea_Horizontal").GetComponent<tk2dUIScrollableArea> ().enabled = false;
		GameObject.Find ("~1 - Manual Scrollable Area").transform.position = new Vector2 (-22.65f, -3.235696f);
	}
	
	void showTeether ()
	{
		// Five teether items, teether1 to teether5, handled like the other panels.
		for (int i = 1; i <= 5; i++) {
			itemName = string.Format ("teether{0}", i);
			GameObject.Find (itemName).renderer.enabled = true;
			GameObject.Find (itemName).GetComponent<tk2dUIItem> ().enabled = true;
		}
		GameObject.Find ("ITEM POP UPS").audio.Play ();
		GameObject.Find ("ScrollableArea_Horizontal3").GetComponent<tk2dUIScrollableArea> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("~3 - Manual Scrollable Area"), iTween.Hash ("x", (-3.277492), "y", (-3.235696), "easeType", iTween.EaseType.easeInOutBack, "time", 2.5f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
	}
	
	void hideTeether ()
	{
		for (int i = 1; i <= 5; i++) {
			itemName = string.Format ("teether{0}", i);
			GameObject.Find (itemName).renderer.enabled = false;
			GameObject.Find (itemName).GetComponent<tk2dUIItem> ().enabled = false;
		}
		GameObject.Find ("ScrollableArea_Horizontal3").GetComponent<tk2dUIScrollableArea> ().enabled = false;
		GameObject.Find ("~3 - Manual Scrollable Area").transform.position = new Vector2 (-22.65f, -3.235696f);
	}
	
	void showToys ()
	{
		// Records the toy panel as 3; seven items, toy1 to toy7, are shown.
		GameManager.Instance.selectedToolBeforeGoingToStore = 3;
		for (int i = 1; i <= 7; i++) {
			itemName = string.Format ("toy{0}", i);
			GameObject.Find (itemName).renderer.enabled = true;
			GameObject.Find (itemName).GetComponent<tk2dUIItem> ().enabled = true;
		}
		GameObject.Find ("ITEM POP UPS").audio.Play ();
		GameObject.Find ("ScrollableArea_Horizontal4").GetComponent<tk2dUIScrollableArea> ().enabled = true;
		iTween.MoveTo (GameObject.Find ("~4 - Manual Scrollable Area"), iTween.Hash ("x", (-3.277492), "y", (-3.235696), "easeType", iTween.EaseType.easeInOutBack, "time", 2.5f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
	}

	void hideToys ()
	{
		for (int i = 1; i <= 7; i++) {
			itemName = string.Format ("toy{0}", i);
			GameObject.Find (itemName).renderer.enabled = false;
			GameObject.Find (itemName).GetComponent<tk2dUIItem> ().enabled = false;
		}
		GameObject.Find ("ScrollableArea_Horizontal4").GetComponent<tk2dUIScrollableArea> ().enabled = false;
		GameObject.Find ("~4 - Manual Scrollable Area").transform.position = new Vector2 (-22.65f, -3.235696f);
	}

	void showDress ()
	{
		// A selectedDress of 0 or below skips everything, leaving the dress renderer hidden from
		// Start.
		if (GameManager.Instance.selectedDress > 0) {
			switch (GameManager.Instance.selectedDress) {
			case 0:
				Debug.Log ("switch Case number:" + GameManager.Instance.selectedDress);
				break;

			case 1:
				// Case 1 keeps the renderer off inside the case and sets a sorting order of 20;
				// the dress is shown by the line after the switch.
				GameObject.Find ("dress").renderer.sortingOrder = 20;
				Debug.Log ("switch Case number:" + GameManager.Instance.selectedDress);
				Debug.Log ("show dresssss");
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dress").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cloth1"));
				break;			

			case 2:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").renderer.sortingOrder = 2;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth2");
				Debug.Log ("switch Case number:" + GameManager.Instance.selectedDress);
				break;
				
			case 3:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth3");
				Debug.Log ("switch Case number:" + GameManager.Instance.selectedDress);
				break;
			case 4:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("dress").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cloth4"));
				break;
				
			case 5:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth5");
				break;
				
			case 6:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth6");
				break;
				
			case 7:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth7");
				break;
				
			case 8:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth8");
				break;
				
			case 9:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth9");
				break;
				
			case 10:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth10");
				break;
				
			case 11:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth11");
				break;
				
			case 12:
				GameObject.Find ("dress").renderer.enabled = true;
				GameObject.Find ("dress").GetComponent<tk2dSprite> ().SetSprite ("cloth12");
				break;
			}
			// Runs for any positive value, so a value above 12 matches no case and shows the dress
			// with the sprite it already had.
			GameObject.Find ("dress").renderer.enabled = true;
		}
	}

	void showPreviouslySelectedToys ()
	{
		// Each stored toy flag turns on its own renderers independently, so any mix of toys can be
		// restored; the monkey and drum each bring a second object.
		if (GameManager.Instance.isMonkeyToySeleceted) {
			GameObject.Find ("toyMonkey").renderer.enabled = true;
			GameObject.Find ("monkeyanim").renderer.enabled = true;
		}
		if (GameManager.Instance.isBearToySelected) {
			GameObject.Find ("toybear").renderer.enabled = true;
		}
		if (GameManager.Instance.isDrumToySelected) {
			GameObject.Find ("toyDrum").renderer.enabled = true;
			GameObject.Find ("sticks").renderer.enabled = true;

		}
		if (GameManager.Instance.isParashootToySelected) {
			GameObject.Find ("toyParashoot").renderer.enabled = true;

		}
		if (GameManager.Instance.isHenToySelected) {
			GameObject.Find ("toyHen").renderer.enabled = true;
		}
		if (GameManager.Instance.isRattleToySelected) {
			GameObject.Find ("toyrattle").renderer.enabled = true;
		}
		if (GameManager.Instance.isCopterToySelected) {
			GameObject.Find ("toyCopter").renderer.enabled = true;
			Debug.Log ("copter Added");
		}}


	void showBow ()
	{
		// Values 1 to 12 pick the sprite named bow plus the number; 0, as set by resetAllValues,
		// or any other value leaves the bow hidden.
		switch (GameManager.Instance.selectedBow) {
		case 1:
			Debug.Log ("bow1 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow1");
			break;
		case 2:
			Debug.Log ("bow2 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow2");
			break;
		case 3:
			Debug.Log ("bow3 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow3");
			break;
		case 4:
			Debug.Log ("bow4 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow4");
			break;
		case 5:
			Debug.Log ("bow5 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow5");
			break;
		case 6:
			Debug.Log ("bow6 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow6");
			break;
		case 7:
			Debug.Log ("bow7 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow7");
			break;
		case 8:
			Debug.Log ("bow8 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow8");
			break;
		case 9:
			Debug.Log ("bow9 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow9");
			break;
		case 10:
			Debug.Log ("bow10 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow10");
			break;
		case 11:
			Debug.Log ("bow11 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow11");
			break;
		case 12:
			Debug.Log ("bow12 selected");
			GameObject.Find ("bow").renderer.enabled = true;
			GameObject.Find ("bow").GetComponent<tk2dSprite> ().SetSprite ("bow12");
			break;

		}
	}
	
	void showselectedTeether ()
	{
		// Values 1 to 5 show the teether; 0 or any other value leaves it hidden from Start.
		switch (GameManager.Instance.selectedTeether) {
		case 1:
			Debug.Log ("teether1 selected");
			GameObject.Find ("teether").renderer.enabled = true;
			// Value 1 uses the sprite name teether_thumb_1, unlike cases 2 to 5 which use teether
			// plus the number.
			GameObject.Find ("teether").GetComponent<tk2dSprite> ().SetSprite ("teether_thumb_1");
			break;
		case 2:
			Debug.Log ("teether2 selected");
			GameObject.Find ("teether").renderer.enabled = true;
			GameObject.Find ("teether").GetComponent<tk2dSprite> ().SetSprite ("teether2");
			break;
		case 3:
			Debug.Log ("teether3 selected");
			GameObject.Find ("teether").renderer.enabled = true;
			GameObject.Find ("teether").GetComponent<tk2dSprite> ().SetSprite ("teether3");
			break;
		case 4:
			Debug.Log ("teether4 selected");
			GameObject.Find ("teether").renderer.enabled = true;
			GameObject.Find ("teether").GetComponent<tk2dSprite> ().SetSprite ("teether4");
			break;
		case 5:
			Debug.Log ("teether5 selected");
			GameObject.Find ("teether").renderer.enabled = true;
			GameObject.Find ("teether").GetComponent<tk2dSprite> ().SetSprite ("teether5");
			break;
		}
	}

	public void resetAllValues ()
	{
		// Clears every selection this scene restores, but leaves selectedToolBeforeGoingToStore
		// and isReturningFromStore as they are.
		GameManager.Instance.isFeederDrunk = false;
		GameManager.Instance.selectedDress = 0;
		GameManager.Instance.isMonkeyToySeleceted = false;
		GameManager.Instance.isBearToySelected = false;
		GameManager.Instance.isDrumToySelected = false;
		GameManager.Instance.isParashootToySelected = false;
		GameManager.Instance.isHenToySelected = false;
		GameManager.Instance.isRattleToySelected = false;
		GameManager.Instance.isCopterToySelected = false;
		GameManager.Instance.selectedBow = 0;
		GameManager.Instance.selectedTeether = 0;
	}
}
