/*
 * Drives the end-of-session screen: it saves a photo to the gallery, posts a screenshot to
 * Facebook, places a masking effect and shows a congratulation tween. The Facebook path runs
 * FacebookButtonUp, then FB.Init, OnInitComplete, FB.Login and LoginCallback, then TakeScreenshot,
 * and finally Callback, which logs out. The button group held in toolbox is set in Start and
 * hidden or shown by disableButtons and enableButtons along the way, so those two need Start to
 * have run first.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using Facebook;
using UnityEngine;
using MiniJSON;

public class FSCMainScript : MonoBehaviour {

	private static FSCMainScript instance;
	
	public string ApiQuery = string.Empty;
	GameObject BtnHome;
	GameObject BtnReplay;
	GameObject BtnCapture;
	GameObject BtnFacebook;
	public GameObject toolbox ;
	private Vector3 screenPoint;
	private Vector3 offset;
	
	/// <summary>
	/// The script on the scene's object, found on first access, so its Start sets toolbox; null in a
	/// scene without one.
	/// </summary>
	public static FSCMainScript Instance
	{
		get
		{
			if (FSCMainScript.instance == null)
			{
				FSCMainScript.instance = (FSCMainScript)FindObjectOfType(typeof(FSCMainScript));
			}
			return FSCMainScript.instance;
		}
	}
	
	// Use this for initialization
	void Start () {
		AdsHandler.Instance.loadAndroidNative();
		toolbox = GameObject.Find("fb_btns");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void FacebookButtonUp(){
		Debug.Log("hello");
		iTween.MoveTo(GameObject.Find("fb_btns"), iTween.Hash("x", -4.9, "speed", 5.0f));
		// Without a connection only a message is shown, but the button group has already been
		// moved to x -4.9.
		if(TestingSDK.NetworkConnected()){ 
			CallFBInit();
		}else{
			TestingSDK.showMessageDialog("Internet connectivity problem!");
		}
	}
	
	/// <summary>
	/// As an iterator, this does nothing unless it is run with StartCoroutine. The white flash
	/// lasts 0.5 s, then the buttons are hidden for the capture and stay hidden for 2 s before they
	/// return and the gallery save is called.
	/// </summary>
	public IEnumerator CaptureButtonUp(){	
		GameObject.Find("camera").audio.Play ();
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("white").transform.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		Debug.Log ("Capture screen ");
		disableButtons ();
		Debug.Log ("Capture screen ");
		CaptureScreen ();
		Debug.Log ("Capture screen ");

		yield return new WaitForSeconds(2.0f);
		enableButtons ();
		Debug.Log ("Capture screen ");
		TestingSDK.savePhotoToGallery ();
		Debug.Log ("Capture screen ");
	}
	
	private void CallFBInit()
	{
		Debug.Log("inside the fb intit");
		FB.Init(OnInitComplete, OnHideUnity, null);
	}
	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		CallFBLogin ();
		disableButtons ();
	}
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}
	
	
	
	void CallFBLogin(){
		// Asks for email and publish_actions. LoginCallback shows the buttons again whether or not
		// the login succeeded.
		FB.Login("email,publish_actions", LoginCallback);
	}
	
	void LoginCallback(FBResult result) {
		if (FB.IsLoggedIn) {
			StartCoroutine (this.TakeScreenshot ());
			TestingSDK.showProgressDialog();
			enableButtons ();
		}else{
			enableButtons ();
			Debug.Log("The use is not logged in properly **");
		}
		Debug.Log ("LoginCallback****** Called****");
	}
	
	private IEnumerator TakeScreenshot()
	{
		// ReadPixels reads the current frame buffer, so waiting for the end of the frame means the
		// whole frame has been rendered before it is read.
		yield return new WaitForEndOfFrame();
		var width = Screen.width;
		var height = Screen.height;
		var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		var screenshot = tex.EncodeToPNG();
		// The texture is destroyed once its PNG bytes exist; only the byte array goes into the
		// form.
		Destroy(tex);
		var wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", AppConstants.FACEBOOK_TEXT);
		FB.API("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);	
	}
	
	void Callback(FBResult result) {
		TestingSDK.hideProgressDialog ();
		// Logs out after every post attempt, whether it succeeded or failed.
		CallFBLogout ();
		if (result.Error != null) {
			Debug.Log("Error Response:\n" + result.Error);
		}
		else if (!ApiQuery.Contains("/picture")) {
			Debug.Log("Success Response:\n" + result.Text);
			TestingSDK.showMessageDialog("Photo posted successfully !");
		}
		else {
			Debug.Log("Success Response:\n");
		}
		
	}
	
	void CallFBLogout(){
		FB.Logout();
	}
	
	public void disableButtons(){	
		toolbox.SetActive(false);
	}
	
	public void enableButtons(){	
		Debug.Log("btn visible");	
		toolbox.SetActive(true);
	}
	
	public void CaptureScreen(){
		string screenshotFilename = "screenshot.png";
		Application.CaptureScreenshot(screenshotFilename);
		Debug.Log("Application Data-->"+Application.persistentDataPath);
	}
	
	public void screenShotCapture(){
		enableButtons();
	}

	public void AddMask(float x, float y){
		// Only points strictly inside this world-space box get a mask: (0,0) qualifies, but (2,0)
		// does not because 2 > 1.986897.
		if(x > -1.549063 && x < 1.986897 && y < 3.704161 && y > -2.551768){
			Debug.Log("eating");
			// Each qualifying call clones the DepthMask object, found by name, at (x,y,0).
			Instantiate(GameObject.Find("DepthMask"),new Vector3(x,y,0),Quaternion.identity);
			// The isPlaying check keeps repeated calls from restarting the eating sound.
			if(!GameObject.Find("EatSound").audio.isPlaying){
				GameObject.Find("EatSound").audio.Play();
			}
		}
	}

	/// <summary>
	/// Slides congo to x 0 over 0.5 s, and 3 s after that tween starts it sends congo to x -5.
	/// </summary>
	IEnumerator onInjection(){
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("congo"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInOutElastic, "time", 0.5f));
		yield return new WaitForSeconds(3.0f);
		iTween.MoveTo(GameObject.Find("congo"), iTween.Hash("x", -5f, "easeType", iTween.EaseType.easeInOutElastic, "time", 0.5f));
	}
}
