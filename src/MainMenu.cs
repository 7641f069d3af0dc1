/*
 * Runs the main menu. Start logs the screen, shows or hides ads by the REMOVEADS_LOCKED flag,
 * slides the title, text and buttons in with iTween, hides the two trays and starts endless
 * animations. When the doctortext slide completes it calls showTrays, which reveals the trays,
 * pulses playBtn and starts their blinking. The title scale loops by titleAnim1 and titleAnim2
 * calling each other. tray1, tray2 and box are found in Start and used later by showTrays, blink
 * and playBtnPressed, so Start must run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class MainMenu : MonoBehaviour
	{
	GameObject tray1, tray2, box;
	
	// Use this for initialization
	void Start ()
		{
		GSSdk.Instance.LogScreen("inside mainmenu");
		if (PlayerPrefsX.GetBool ("REMOVEADS_LOCKED", true)) {
			
			GSSdk.Instance.ShowBanner ();
			GSSdk.Instance.ShowSequence (0);
			
		} else {
			
			if (GSSdk.Instance.admobBanner) {
				GSSdk.Instance.HideBanner ();
			}
			Debug.Log ("hide admob");
		}
		
		// The store and remove-ads handlers set this to true before loading scene 9.
		GameManager.Instance.isMainMenu = false;
		iTween.MoveTo(GameObject.Find("title"), iTween.Hash("y", 1.949745,"x",0.4, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete","",
			"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("doctortext"), iTween.Hash("y", 0.1999087,"x",1.1, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f ,"oncomplete","showTrays",
			"oncompletetarget",gameObject));

		iTween.MoveTo(GameObject.Find("moreFunBtn"), iTween.Hash("x",1.735835, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete","",
			"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("storeBtn"), iTween.Hash("x",1.834462, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete","",
			"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("removeAdsBtn"), iTween.Hash("x", 1.834462,"easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete","",
			"oncompletetarget",gameObject));

		
		 // GameObject.Find only returns active objects, so each tray is found and kept before it
		 // is deactivated. showTrays shows the trays again later.
		 tray1= GameObject.Find("O1");
		 tray1.SetActive(false);
		
		
		 tray2= GameObject.Find("O2");
		 tray2.SetActive(false);
		
		
		 box = GameObject.Find("box");
		 // The box animation is held here until playBtnPressed plays it.
		 box.GetComponent<tk2dSpriteAnimator>().Stop();
		StartCoroutine(birdsEyesBlinking(GameObject.Find("beeEyeLids")));
		StartCoroutine(birdsEyesBlinking(GameObject.Find("dogEyeLids")));
		StartCoroutine(birdsEyesBlinking(GameObject.Find("duckeyeLids")));
		titleAnim1();
		StartCoroutine(ShowRateUsDialog());
	}
	IEnumerator ShowRateUsDialog()
	{
		// On the first launch isRatingFirstTime is missing, so GetBool returns false and no dialog
		// appears. The flag is then stored as true, so from the next launch the dialog slides in
		// after 1 s, until rateUs stores RatingDialogs as true.
		if(PlayerPrefsX.GetBool("RatingDialogs")==false && PlayerPrefsX.GetBool("isRatingFirstTime")==true){
			yield return new WaitForSeconds (1);			
			iTween.MoveTo (GameObject.Find ("RatingDialog"), iTween.Hash("position", Vector3.zero,"easeType", iTween.EaseType.easeOutBounce, "time", 1f,
                "oncompletetarget",gameObject));
		}
		PlayerPrefsX.SetBool("isRatingFirstTime",true);
	}
	void showTrays(){
		tray1.SetActive(true);
		tray2.SetActive(true);
		
		iTween.PunchScale(GameObject.Find("playBtn"),iTween.Hash("x",0.3,
			"y",0.3,
			"time",1,
			"oncompletetarget",gameObject,
			"loopType", iTween.LoopType.loop)
			);
		StartCoroutine(blink());
		
		
	}
	/// <summary>
	/// Switches both trays between opaque and transparent once a second. Each cycle starts a new
	/// coroutine instead of looping.
	/// </summary>
	IEnumerator blink(){
		
			
		tray1.GetComponent<tk2dSprite>().color= new Color (1,1,1,1);
		tray2.GetComponent<tk2dSprite>().color= new Color (1,1,1,1);
		
		yield return new WaitForSeconds(1);
		tray1.GetComponent<tk2dSprite>().color= new Color (1,1,1,0);
		tray2.GetComponent<tk2dSprite>().color= new Color (1,1,1,0);
		
		yield return new WaitForSeconds(1);
		StartCoroutine(blink());
	}	
	
	
	/// <summary>
	/// Hides playBtn and plays the box animation and a sound. After 1.5 s it sets goToScene to 1,
	/// the route value LevelScreen reads, and loads scene 6.
	/// </summary>
	IEnumerator playBtnPressed(){
		GameObject.Find("playBtn").SetActive(false);
		box.GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("BUTTON (3)").audio.Play();
		yield return new WaitForSeconds(1.5f);
		GameManager.Instance.goToScene=1;
		Application.LoadLevel(6);
		
	}
	IEnumerator birdsEyesBlinking(GameObject obj){
		obj.GetComponent<tk2dSprite>().color= new Color (1,1,1,1);
		yield return new WaitForSeconds(1);
		obj.GetComponent<tk2dSprite>().color= new Color (1,1,1,0);
		// The eyelids stay visible for 1 s, then stay hidden for a random 2 to 3 s, so the three
		// animals blink out of step.
		yield return new WaitForSeconds(Random.Range(2.0f,3.0f));
		StartCoroutine(birdsEyesBlinking(obj));
	}	
	
	
	
	
	
	void titleAnim1(){
	
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x", 1.05,
			"y",1.05,
			"time",1f,
			"oncomplete","titleAnim2",
			"oncompletetarget",gameObject));
	}
	void titleAnim2(){
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x", 1,
			"y",1,
			"time",1f,
			"oncomplete","titleAnim1",
			"oncompletetarget",gameObject));
	}
	// Update is called once per frame
	void Update ()
		{
		// Set every frame to keep the menu in portrait.
		Screen.orientation =ScreenOrientation.Portrait;
		}
		public void buttonPressed(){
		Debug.Log("button pressed");
		  
      Application.LoadLevel(2);
		}
		
		
		
		public void storeButtonPressed() {
			
			
			
				Debug.Log ("Store button pressed");
				GameManager.Instance.isMainMenu = true;
				Application.LoadLevel (9);
			
			
		}
		
		public void restoreButtonPressed() {
			Debug.Log ("Re Store button pressed");
		}

     public void removeAdsButtonPressed(){
		Debug.Log("Remove Ads button pressed");
		GameManager.Instance.isMainMenu = true;
		Application.LoadLevel(9);
	
		}
     public void moreGamesButtonPressed(){
		AdsHandler.Instance.LoadBrivabexMoreFun();
	
		}
	}
