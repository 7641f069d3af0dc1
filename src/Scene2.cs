/*
 * Runs a scene in which the player drags tools onto targets. Start prepares either a fresh run or
 * a return from a minigame. Update checks collider overlaps each frame, and coroutines play the
 * resulting animations and flash a checklist tick. Progress is kept in GameManager.Instance flags
 * (isClipped, isBellyCut, isRashesCleaned, isBlanketUnlocked); these gate each step, and the back
 * and next handlers clear them. Several methods are named as iTween oncomplete callbacks, so they
 * chain together without being called directly.
 */
using UnityEngine;
using System.Collections;

public class Scene2 : MonoBehaviour {
	
	/// <summary>
	/// Holds the animator of whichever tool played most recently; Update and cuttingAnim both
	/// reassign it.
	/// </summary>
	private tk2dSpriteAnimator anim;
	/// <summary>
	/// Opacity of the rashes sprite. It is set to 1 only on a fresh run and is lowered by
	/// rashesRemoving.
	/// </summary>
	private float updatedAlphaValue;
	/// <summary>
	/// Makes the rash-cleared effects in rashesRemoving fire once, even though that branch can be
	/// reached again.
	/// </summary>
	private bool isPSPlayed;
	private bool istissuesoundMethodCalled = false;
	// Use this for initialization
	void Start () {
		
		GSSdk.Instance.LogScreen("inside scene2");
		
		// True is passed as the fallback, so the ad sequence also runs when the key has never been
		// stored.
		if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED",true))
		{
			//This line will show the advertisements
			GSSdk.Instance.ShowSequence(3);
		}
		
		istissuesoundMethodCalled = false;
		
		// A fresh run hides the tools and ticks. A return from the minigame instead marks the
		// first three steps done and plays the gift box sequence.
		if(!GameManager.Instance.isComingFromMinigame)
		{
			updatedAlphaValue = 1.0f;
			
			isPSPlayed = false;
			
			GameObject.Find("BABY CRYING").audio.Play ();
			GameObject.Find("nextBtn").renderer.enabled = false;
			GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("ClipTool").renderer.enabled = false;
			GameObject.Find("scissors_tool").renderer.enabled = false;
			GameObject.Find("scissors_trans").renderer.enabled = false;
			GameObject.Find("tissue").renderer.enabled = false;
			GameObject.Find("babyBlanketBtn").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("starsPS").renderer.sortingOrder = -20;
			GameObject.Find("bodyClipTrans").renderer.enabled= false;
			
			GameObject.Find("clipTick").renderer.enabled= false;
			GameObject.Find("scissorTick").renderer.enabled= false;
			GameObject.Find("tissueTick").renderer.enabled= false;
			GameObject.Find("blanketTick").renderer.enabled= false;
			
			
			
			// The baby slides to the same point that the return branch assigns instantly.
			iTween.MoveTo(GameObject.Find("baby") ,iTween.Hash("x",0.1861367,"y",0.7125681,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		}

		else
		{
			// Clearing the flag here makes the next load of this scene take the fresh path.
			GameManager.Instance.isComingFromMinigame = false;
			GameObject.Find("ClipTool").renderer.enabled = false;
			GameObject.Find("scissors_tool").renderer.enabled = false;
			GameObject.Find("scissors_trans").renderer.enabled = false;
			GameObject.Find("tissue").renderer.enabled = false;
			// The earlier steps count as done on this path, so the blanket button is usable at
			// once.
			GameObject.Find("babyBlanketBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("starsPS").renderer.sortingOrder = -20;
			GameObject.Find("bodyClipTrans").renderer.enabled= false;
			GameObject.Find("blanketTick").renderer.enabled= false;
		
			GameObject.Find("baby").transform.position = new Vector2(0.1861367f,0.7125681f);
			GameObject.Find("rashes").renderer.enabled = false;
			GameObject.Find("bellyVein").renderer.enabled = false;
			
			GameObject.Find("clipTick").renderer.enabled= true;
			GameObject.Find("scissorTick").renderer.enabled= true;
			GameObject.Find("tissueTick").renderer.enabled= true;
			
			GameObject.Find("blanket").renderer.enabled = false;
			
			GameObject.Find("giftParticles").renderer.sortingOrder = 25;
			
			iTween.RotateBy(GameObject.Find("giftDisplay") ,iTween.Hash("z" ,-360f,"speed",10f,"loopType",iTween.LoopType.loop));
			// When this tween ends it calls openGiftBox, which chains to moveBlanketDown and then
			// hideBlanket.
			iTween.MoveTo(GameObject.Find("giftBox") ,iTween.Hash("x",-0.26,"y",-2.180497,"time",2.5f,"oncomplete","openGiftBox","oncompletetarget" ,gameObject));

		}		
	
		

	}
	
	// Update is called once per frame
	void Update () {

		// The overlap lasts for many frames. The isClipped guard lets this block run only on the
		// first of them.
		if(GameObject.Find("ClipTool").collider.bounds.Intersects(GameObject.Find("bodyClipTrans").collider.bounds) && !GameManager.Instance.isClipped)
		{
			GameManager.Instance.isClipped = true;
	        Debug.Log ("Intersected");
				
			// Removing Drag stops the clip from following input. Adding Drag to the scissors below
			// passes control to the next tool.
			Destroy(GameObject.Find("ClipTool").GetComponent<Drag>());
			
			iTween.MoveTo(GameObject.Find("ClipTool") ,iTween.Hash("x",0.015154,"y",-0.6073139,"time",0.2f,"oncomplete",string.Empty,"oncompletetarget" ,gameObject));
			anim = GameObject.Find("ClipTool").GetComponent<tk2dSpriteAnimator>();
			
			anim.Play("babyClipAnim");
			
			GameObject.Find("click").audio.Play ();
			
			GameManager.Instance.isClipped = true;
			
			GameObject.Find("scissors_tool").AddComponent<Drag>();
			
			Screen.showCursor = true;
			
			StartCoroutine(checkList(1));
		}
		// The flag is set before the coroutine starts, so the next frame's overlap cannot start a
		// second cutting animation.
		if(GameObject.Find("scissors_trans").collider.bounds.Intersects(GameObject.Find("bodyClipTrans").collider.bounds) && !GameManager.Instance.isBellyCut)
		{
			GameManager.Instance.isBellyCut = true;
			Debug.Log ("Intersected");
			
			Destroy(GameObject.Find("scissors_tool").GetComponent<Drag>());
			Screen.showCursor = true;
			StartCoroutine(cuttingAnim());

		}
		// While the tissue overlaps the rashes and they are not yet cleaned, each frame lowers the
		// opacity. Once the tissue leaves, the else branch stops the tissue sound.
		if(GameObject.Find("tissue").collider.bounds.Intersects(GameObject.Find("rashes").collider.bounds))
		{
			if(!GameManager.Instance.isRashesCleaned)
			{
				Debug.Log ("Intersected");	
				if(!GameObject.Find("TISSUE").audio.isPlaying)
				{
					GameObject.Find("TISSUE").audio.Play ();
				}
				
				rashesRemoving(0.004f);
			}
		}
		else if(!GameObject.Find("tissue").collider.bounds.Intersects(GameObject.Find("rashes").collider.bounds))
		{
			if(GameObject.Find("TISSUE").audio.isPlaying)
			{
				GameObject.Find("TISSUE").audio.Stop ();
			}
		}

	}
	
	IEnumerator cuttingAnim()
	{
		iTween.MoveTo(GameObject.Find("scissors_tool") ,iTween.Hash("x",0.2394431,"y",-0.6943913,"time",0.2f,"oncomplete",string.Empty,"oncompletetarget" ,gameObject));
		anim = GameObject.Find("scissors_tool").GetComponent<tk2dSpriteAnimator>();
		
		anim.Play("BellyCuttingAnim");

		GameObject.Find("SCISSOR").audio.Play ();
			
		// The two one-second waits let the scissors animation play before the vein moves, and let
		// the vein move before the scissors sprite is hidden.
		yield return new WaitForSeconds(1.0f);
			
		iTween.MoveTo(GameObject.Find("bellyVein") ,iTween.Hash("x",1.468145,"y",-7.87,"time",2.0f,"oncomplete",string.Empty,"oncompletetarget" ,gameObject));
			
		yield return new WaitForSeconds(1.0f);
			
		GameObject.Find("scissors_tool").renderer.enabled = false;
		
		GameObject.Find("scissors_Btn").renderer.enabled =true;
		GameManager.Instance.isBellyCut = true;
		
		StartCoroutine(checkList(2));
		
		// rashesRemoving runs the same check, so whichever of the two steps finishes last enables
		// the blanket button.
		if(GameManager.Instance.isRashesCleaned && GameManager.Instance.isBellyCut)
		{
			GameObject.Find("babyBlanketBtn").GetComponent<tk2dButton>().enabled = true;
		}

		// A zero alpha hides the clip tool sprite without disabling its object.
		GameObject.Find("ClipTool").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	}
	
	/// <summary>
	/// Each call subtracts alphaValue. With 0.004 from 1.0, the tissue sprite changes after 88
	/// calls (≤0.65) and again after 163 calls (≤0.35). The value reaches about zero near call 250,
	/// and the next call after it drops below zero takes the else branch.
	/// </summary>
	void rashesRemoving(float alphaValue)
	{
		if(updatedAlphaValue >= 0)
		{
			updatedAlphaValue = updatedAlphaValue - alphaValue;
		
			GameObject.Find("rashes").GetComponent<tk2dSprite>().color = new Color(1,1,1,updatedAlphaValue);
			
			if(updatedAlphaValue <= 0.65)
			{
				GameObject.Find("tissue").GetComponent<tk2dSprite>().SetSprite("sc2_anim_tissue2");
			}
			if(updatedAlphaValue <= 0.35)
			{
				GameObject.Find("tissue").GetComponent<tk2dSprite>().SetSprite("sc2_anim_tissue3");
			}
		}
		else
		{
			// Update stops calling this method once isRashesCleaned is set. The completion effects
			// therefore run from the first call that finds the opacity below zero.
			if(!isPSPlayed)
			{
				isPSPlayed = true;
				
		
				GameObject.Find("starsPS").renderer.sortingOrder = 20;
				
				GameObject.Find("starsPS").particleSystem.Play ();
				
			    GameObject.Find("Spark").audio.Play ();
				
				GameManager.Instance.isRashesCleaned = true;
				// Only the tissue sound loop ends here; a checkList or cutting animation still in
				// progress runs on.
				stopTissueSound();
				StartCoroutine(checkList(3));
			}
			if(GameManager.Instance.isRashesCleaned && GameManager.Instance.isBellyCut)
			{
				GameObject.Find("babyBlanketBtn").GetComponent<tk2dButton>().enabled = true;
			}
		}
	}
	
	/// <summary>
	/// The blanket animation plays only when the blanket is unlocked; otherwise level 8 is loaded.
	/// </summary>
	void blanketSelected()
	{
		Debug.Log ("blanketSelected");
		GameObject.Find("BUTTON (1) 1").audio.Play ();
		
		if(GameManager.Instance.isBlanketUnlocked)
		{
			StartCoroutine(childBlanketAnimation());
		}
		else
		{
			Application.LoadLevel(8);
		}
	}
	
	/// <summary>
	/// Each wait matches the 1.5 s tween before it, so the blanket-wrapped baby moves in only after
	/// the baby has left.
	/// </summary>
	IEnumerator childBlanketAnimation()
	{
		iTween.MoveTo(GameObject.Find("baby"),iTween.Hash("x",6.2 ,"y",0.7125681,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));

		yield return  new WaitForSeconds(1.5f);

		iTween.MoveTo(GameObject.Find("babyInBlanket"),iTween.Hash("x",0.1868294 ,"y",-0.2989279,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));

		yield return  new WaitForSeconds(1.5f);
		
		GameObject.Find("starsPS").renderer.sortingOrder = 20;
		
		GameObject.Find("starsPS").particleSystem.Play ();
		
		GameObject.Find("Spark").audio.Play ();
		
		GameObject.Find("nextBtn").renderer.enabled = true;
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled = true;

		StartCoroutine(checkList(4));
	}
	
	/// <summary>
	/// Clearing all four flags makes a later entry into this scene start with no steps done.
	/// </summary>
	void backBtnPressed()
	{
		GameManager.Instance.isClipped = false;
		GameManager.Instance.isRashesCleaned = false;
		GameManager.Instance.isBellyCut = false;
		GameManager.Instance.isBlanketUnlocked = false;
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// goToScene is set before level 4 loads, so the loaded level can read it from the shared
	/// GameManager.
	/// </summary>
	void nextBtnPressed()
	{
		GameManager.Instance.isClipped = false;
		GameManager.Instance.isRashesCleaned = false;
		GameManager.Instance.isBellyCut = false;
		GameManager.Instance.goToScene = 3;
		GameManager.Instance.isBlanketUnlocked = false;
		Application.LoadLevel(4);
	}
	
	/// <summary>
	/// Slides the checklist in over 1 s, shows the tick for the given step, holds it for 1 s, and
	/// then slides the list out. Values other than 1–4 show no tick.
	/// </summary>
	IEnumerator checkList(int tool)
	{
		iTween.MoveTo(GameObject.Find("checkList") ,iTween.Hash("x",-2.559847,"y",0.8094864,"easeType",iTween.EaseType.easeInOutBack,"time",1.0f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		
		yield return new WaitForSeconds(1.0f);
		
		switch (tool)
		{
			case 1:
				GameObject.Find("clipTick").renderer.enabled= true;
				break;
			case 2:
				GameObject.Find("scissorTick").renderer.enabled= true;
				break;
			case 3:
				GameObject.Find("tissueTick").renderer.enabled= true;
				break;
			case 4:
				GameObject.Find("blanketTick").renderer.enabled= true;
				break;
		}

		yield return new WaitForSeconds(1.0f);

		iTween.MoveTo(GameObject.Find("checkList") ,iTween.Hash("x",-4.31,"y",0.8094864,"easeType",iTween.EaseType.easeInOutBack,"time",1.0f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// Runs as the oncomplete of the gift box tween started in Start.
	/// </summary>
	void openGiftBox()
	{
		GameObject.Find("giftBoxCover").renderer.enabled = false;
		GameObject.Find("giftParticles").particleSystem.Stop ();
		GameObject.Find("blanket").renderer.enabled = true;
		// This tween's oncomplete continues the chain with moveBlanketDown.
		iTween.MoveTo(GameObject.Find("blanket") ,iTween.Hash("x",-0.47,"y",2.08,"easeType",iTween.EaseType.easeInCirc,"time",1.0f,"oncomplete","moveBlanketDown","oncompletetarget" ,gameObject));
	}
	
	void moveBlanketDown()
	{
		iTween.MoveTo(GameObject.Find("blanket") ,iTween.Hash("x",2.707809,"y",-1.571495,"easeType",iTween.EaseType.easeInCirc,"time",1.0f,"oncomplete","hideBlanket","oncompletetarget" ,gameObject));
	}
	
	/// <summary>
	/// Ends the gift chain. It hides the gift objects, shakes the blanket button, and shows the
	/// first three ticks.
	/// </summary>
	void hideBlanket()
	{
		GameObject.Find("blanket").renderer.enabled = false;
		iTween.ShakeRotation(GameObject.Find("babyBlanketBtn") ,iTween.Hash("x",20,"y",20,"time",1.5f,"oncompletetarget" ,gameObject));
		GameObject.Find("getFreeText").renderer.enabled = false;
		GameObject.Find("giftDisplay").renderer.enabled = false;
		GameObject.Find("giftBox").renderer.enabled = false;
		
		GameObject.Find("clipTick").renderer.enabled= true;
		GameObject.Find("scissorTick").renderer.enabled= true;
		GameObject.Find("tissueTick").renderer.enabled= true;
	}
	
	/// <summary>
	/// The coroutine is started by name so that stopTissueSound can stop it by that same name.
	/// </summary>
	public void playSound()
	{
		StartCoroutine("playTissueSound");
	}
	
	public void stopTissueSound()
	{
		StopCoroutine("playTissueSound");
	}
	
	/// <summary>
	/// Plays the sound, waits 0.5 s, and starts a new copy of itself by name. The loop runs until
	/// stopTissueSound stops the coroutines with this name.
	/// </summary>
	IEnumerator playTissueSound()
	{
		GameObject.Find("TISSUE").audio.Play();
		
		yield return new WaitForSeconds(0.5f);
		
		StartCoroutine("playTissueSound");
	}
}
