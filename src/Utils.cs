/*
 * Static helpers shared by the scenes: converting coordinates from a 480x800 reference layout to
 * screen pixels, tinting tk2d sprites from a numbered palette, and saving unlock flags through
 * PlayerPrefsX. They also drive GameManager's celebration and hint-hand objects with iTween. The
 * *_LOCKED keys use false for unlocked, and LockInApps writes their starting values of true. punch
 * is the celebration that DragCorn calls; indicationhand and indicationhandend show and hide the
 * pulsing hint hand as a pair.
 */
using UnityEngine;

public class Utils {


	//Ratio Width
	public static float getX(float valX)
	{
		// Scales a coordinate from a 480-wide layout to screen pixels; the *100/100 cancels out,
		// so 240 on a 1080-wide screen gives 540.
		return ((valX / 480f) * 100f) / 100f * Screen.width;
	}
	//Ratio Height
	public static float getY(float valY)
	{
		// Does the same for height against 800: 400 on a 1920-high screen gives 960.
		return ((valY / 800f) * 100f) / 100f * Screen.height;
	}
	
	public bool isBackKeyPressed()
	{
		// True only in the frame Escape goes down, which is also how Unity reports the Android
		// back button; as an instance method it needs a Utils object.
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	//Ratio Width
	public static float percX(float valX)
	{
		// Gives the same result as getX; percY below matches getY.
		return ((valX / 480f) * 100f) / 100f * Screen.width;
	}
		
	//Ratio Height
	public static float percY(float valY)
	{
		return ((valY / 800f) * 100f) / 100f * Screen.height;
	}
	
	public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ) {
		// The ping-pong scale loops until stopped, as indicationhandend does with iTween.Stop.
		iTween.ScaleTo(pGameObject,iTween.Hash("x",pScaleValueX,"y",pScaleValueY,"z",pScaleValueZ,"time",pTime,"loopType",iTween.LoopType.pingPong));
	}
	//function to set color based on colorNum
	public static void setSpriteColor(tk2dSprite sprite,int colorNum)
	{
		// Any number outside 0 to 14 matches no branch and leaves the sprite's color unchanged.
		if(colorNum == 0)
			//yellow
			changeSpriteColor(sprite, 238, 150, 37);
		//Robin
		else if(colorNum == 1)
			changeSpriteColor(sprite, 125, 143, 57);
		//Cherry
		else if(colorNum == 2)
			changeSpriteColor(sprite, 98, 36, 71);
		//Strawberry
		else if(colorNum == 3)
			changeSpriteColor(sprite, 189, 0, 6);
		//Peacock
		else if(colorNum == 4)
			changeSpriteColor(sprite, 212, 41, 35);
		//Rose
		else if(colorNum == 5)
			changeSpriteColor(sprite, 174, 0, 0);
		//FroggyGreen
		else if(colorNum == 6)
			changeSpriteColor(sprite, 172, 208, 86);
		//FroggyLeftBrow
		else if(colorNum == 7)
			changeSpriteColor(sprite, 125, 187, 70);
		//FroggyRightBrow
		else if(colorNum == 8)
			changeSpriteColor(sprite, 251, 230, 181);
		//FroggyRed
		else if(colorNum == 9)
			changeSpriteColor(sprite, 227, 55, 36);
		//PantherYellow
		else if(colorNum == 10)
			changeSpriteColor(sprite, 235, 170, 45);
		//PantherOrange
		else if(colorNum == 11)
			changeSpriteColor(sprite, 252, 149, 31);
		//PantherPink
		else if(colorNum == 12)
			changeSpriteColor(sprite, 149, 37, 46);
		//PantherWhite
		else if(colorNum == 13)
			changeSpriteColor(sprite, 255, 244, 134);
		//PantherViolet
		else if(colorNum == 14)
			changeSpriteColor(sprite, 140, 48, 53);
	}
	public static void changeSpriteColor(tk2dSprite sprite,float rValue, float gValue, float bValue)
	{
		// Converts 0-255 channels to Unity's 0-1 range with full alpha, so 255 becomes 1.0 and 0
		// stays 0.
		sprite.color = new Color(rValue / 255.0f, gValue / 255.0f, bValue / 255.0f);
	}

	public static void unlocksethoscope()
	{
		// Only the odd-numbered items 1, 3, 5, 7 and 9 are unlocked, by writing false; the mask,
		// cloth and hat methods follow the same pattern.
		PlayerPrefsX.SetBool("STETHOSCOP_1_LOCKED", false);
		PlayerPrefsX.SetBool("STETHOSCOP_3_LOCKED", false);
		PlayerPrefsX.SetBool("STETHOSCOP_5_LOCKED", false);
		PlayerPrefsX.SetBool("STETHOSCOP_7_LOCKED", false);
		PlayerPrefsX.SetBool("STETHOSCOP_9_LOCKED", false);
	}

	public static void unlockmask()
	{
		PlayerPrefsX.SetBool("MASK_1_LOCKED", false);
		PlayerPrefsX.SetBool("MASK_3_LOCKED", false);
		PlayerPrefsX.SetBool("MASK_5_LOCKED", false);
		PlayerPrefsX.SetBool("MASK_7_LOCKED", false);
		PlayerPrefsX.SetBool("MASK_9_LOCKED", false);
	}

	public static void unlockcloth()
	{
		PlayerPrefsX.SetBool("CLOTH_1_LOCKED", false);
		PlayerPrefsX.SetBool("CLOTH_3_LOCKED", false);
		PlayerPrefsX.SetBool("CLOTH_5_LOCKED", false);
		PlayerPrefsX.SetBool("CLOTH_7_LOCKED", false);
		PlayerPrefsX.SetBool("CLOTH_9_LOCKED", false);
	}

	public static void unlockhat()
	{
		PlayerPrefsX.SetBool("HAT_1_LOCKED", false);
		PlayerPrefsX.SetBool("HAT_3_LOCKED", false);
		PlayerPrefsX.SetBool("HAT_5_LOCKED", false);
		PlayerPrefsX.SetBool("HAT_7_LOCKED", false);
		PlayerPrefsX.SetBool("HAT_9_LOCKED", false);
	}

	public static void unlockall()
	{
		// Clears three of the four lock flags that LockInApps sets on first run; REMOVEADS_LOCKED
		// is left as it is.
		unlockDresses();
		unlockBows();
		unlockToys();
	}
	public static void unlockhealer()
	{
		// Unlike the *_LOCKED keys, this key is set true to grant access.
		PlayerPrefsX.SetBool("HEALER",true);
	}
	public static void unlockScior()
	{
		PlayerPrefsX.SetBool("HEALER",true);
	}

	public static void unlockDresses()
	{
		PlayerPrefsX.SetBool("DRESSES_LOCKED",false);
	}
	public static void unlockToys()
	{
		PlayerPrefsX.SetBool("TOYS_LOCKED",false);
	}
	public static void unlockBows()
	{
		PlayerPrefsX.SetBool("BOWS_LOCKED",false);
	}
	public static void unlockRemoveAds()
	{
		PlayerPrefsX.SetBool("REMOVEADS_LOCKED",false);
		// Hides the current banner as well as saving the flag.
		GSSdk.Instance.HideBanner();
	}
	public static void punch()
	{
		Debug.Log("inside the function");
		GameManager.Instance.greatjob.SetActive(true);
		GameManager.Instance.forward.SetActive(true);
		// Sorting order 50 puts the nuggets particles above sprites with lower orders before they
		// play.
		GameObject.Find("Nuggets").renderer.sortingOrder = 50;
		GameObject.Find("Nuggets").particleSystem.Play();
		GameObject.Find("CompleteSound").audio.Play();
		iTween.PunchScale(GameObject.Find("GreatJob"),iTween.Hash("x",0.3f,"y",0.3f,"time",2,"easeType",iTween.EaseType.easeInOutBounce));
	}
	public static void indicationhand(float startx,float starty)
	{
		GameManager.Instance.indicationhand1.SetActive(true);
		// Places the hint hand at the given point with z 0 and starts a looping pulse to 1.1 scale
		// over one second.
		GameManager.Instance.indicationhand1.transform.position=new Vector2(startx,starty);
		Utils.ZoomInOutModifier(GameManager.Instance.indicationhand1,1f,1.1f,1.1f,1f);
	}
	public static void indicationhandend()
	{
		// Stops the ping-pong scale started by indicationhand, then hides the hand.
		iTween.Stop(GameManager.Instance.indicationhand1);
		GameManager.Instance.indicationhand1.SetActive(false);
	}
}
