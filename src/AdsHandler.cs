/*
 * Wraps the game's ad, native-bridge and analytics calls in one lazily created shared object
 * reached through Instance. Callers must assign the public id fields and lcGoogleAnalytics first.
 * InitializeAds only starts the analytics session. The banner and interstitial Initialize methods
 * must run before their Show or Hide methods, since those act on fields the Initialize methods
 * fill. Ad ids are read from the GP fields and lcHeyzapPubId. The class does not derive from
 * MonoBehaviour, so Unity never calls its Start or Update.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdsHandler  {

	static AdsHandler instance;

	public int ShowAdCounter=0;
	public bool FirstTimeFlag=false;

	// HeyZap and Admob Scenes

	public string lcHeyzapAndAdmobScene;

	// Chartboot and Leadbolt Scenes
	
	public string lcCbAndLBIntstlScene;

	
	// Leadbolt Alert Scene
	
	public string lcLeadboltAlertScene;

	
	// IOS Ids
	public string lcIPAdmobBanner;
	public string lcIPAdmobIntstl;
	public string lcIPCbAppId;
	public string lcIPCbSigId;
	public string lcIPLbAlert;
	public string lcIPLbIntstl;
	public string lcIPFlurry;

	// Android Ids

	public string lcGPAdmobBanner;
	public string lcGPAdmobIntstl;
	public string lcGPCbAppId;
	public string lcGPCbAppSig;
	public string lcGPLbAlert;
	public string lcGPLbIntstl;
	public string lcGPFlurry;

	public string lcHeyzapPubId;

	public GoogleAnalyticsV3 lcGoogleAnalytics;

	public bool StoreSceneAdsShuffle;
	public bool FirstSceneAdsShuffle;
	public bool FirstSceneAdsFlag;
	
	public bool LastSceneAdsShuffle;
	public bool LastSceneAdsFlag;
	
	public bool AdmobAdsFlag =true ;

	public bool HeyzapAdsFlag;

	GoogleMobileAds.Api.BannerView banner;

	public InterstitialAd interstitial;

	public AndroidJavaClass adTest =null;
	public AndroidJavaObject _adTestObj =null;
	public AndroidJavaObject obj =null;

	AdsHandler ()
	{
	}
	
	/// <summary>
	/// Creates the object on the first read and returns that same object on every later read; the
	/// private constructor leaves this property as the only way to get one.
	/// </summary>
	public static AdsHandler Instance {
		get {
			if (instance == null) {
				instance = new AdsHandler ();
			}
			return instance;
		}
	}

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void InitializeAds()
	{
		StartGoogleAnalyticSession();
	}

	void InitialzieHeyzap()
	{
		HeyzapAds.start( lcHeyzapPubId , HeyzapAds.FLAG_NO_OPTIONS);
	}

	//HeyZap
	public void ShowHeyzApp()
	{		
		HZInterstitialAd.show("default");
	}

	void InitializeChartboost()
	{
	}

	public void ShowChartboost()
	{
	}


	// Admob 
	public void InitializeAdmobBanner()
	{
		// Loads the banner and hides it at once, so it is fetched but stays invisible until
		// VisibleAdmob; calling VisibleAdmob or HideAdmob before this method throws on the null
		// banner field.
		banner = new BannerView(lcGPAdmobBanner, AdSize.Banner, AdPosition.Top);
		banner.LoadAd (createAdRequest ());
		banner.Hide ();
	}

	public void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd(lcGPAdmobIntstl);
		// The ad is loaded once here and nothing reloads it after ShowAdmobInterstitial, so
		// showing another one needs this method called again first.
		interstitial.LoadAd (createAdRequest ());
	}

	public void ShowAdmobInterstitial()
	{
		interstitial.Show ();
	}


	private AdRequest createAdRequest()
	{
		// Builds a request with no extra settings; the banner and the interstitial each get a
		// fresh one.
		return new AdRequest.Builder().Build();

	}

	public void VisibleAdmob()
	{
		banner.Show ();
	}
	public void HideAdmob()
	{
		banner.Hide ();
	}

	void InitializeFlurry()
	{

	}

	public void ShowLeadboltAlert()
	{ 
		//code for leadbolt call
		loadAndroidNative();
		obj.Call("showAlert",lcGPLbAlert);

	}

	public void ShowLeadboltInterstitial()
	{ 
		//code for leadbolt call
		loadAndroidNative();
		obj.Call("showLeadBoltInterstitial",lcGPLbIntstl);

	}

	public void CheckInstalledApp(string AppPackage)
	{
		loadAndroidNative();
		obj.Call("CheckInstalledApp", AppPackage);
	}


	/// <summary>
	/// Rebuilds the Java bridge on every call. It calls the Java class's static instance method,
	/// then reads its static _instance field into obj, which the Leadbolt and CheckInstalledApp
	/// methods call into right afterwards.
	/// </summary>
	public void loadAndroidNative(){

		Debug.Log("LOAD ECLIPSE JAR FILE");
		
		adTest =new AndroidJavaClass("com.plum.androidlib.AdsClass");
		_adTestObj = adTest.CallStatic<AndroidJavaObject>("instance");
		obj = adTest.GetStatic<AndroidJavaObject>("_instance");
	}

	//GOOGLE ANALYTICS IMPLEMENTATION
	public void StartGoogleAnalyticSession()
	{
		lcGoogleAnalytics.StartSession ();
	}
	public void EndGoogleAnalyticSession()
	{
		lcGoogleAnalytics.Dispose ();
	}
	public void LogScreenGoogleAnalytic(string screenName)
	{
		lcGoogleAnalytics.LogScreen (screenName);
		// SetOnTracker also stores the screen name on the tracker itself, beyond the single
		// LogScreen hit.
		lcGoogleAnalytics.SetOnTracker (Fields.SCREEN_NAME, screenName);
	}
	public void LogEventGoogleAnalytic(string eventName)
	{
		// Every event is filed under the fixed category ButtonTap, with eventName as the action.
		lcGoogleAnalytics.LogEvent (new EventHitBuilder ().SetEventCategory ("ButtonTap").SetEventAction (eventName));
	}

	public  void LoadPlumMoreFun()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer+A");
	}
	public  void LoadZalvozoMoreFun()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer+B");
	}
	public  void LoadBrivabexMoreFun()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer+C");
	}

}
