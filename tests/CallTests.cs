/*
 * Tests call the ad, analytics, utility and device helpers directly on a fresh Phone and compare
 * what they print, tagged [analytics], [ads], [android], [url] or [device], with the expected
 * lines. Some read the tail of phone.Lines, so extra output after the checked calls would shift
 * what they compare.
 */
using UnityEngine;
using Xunit;

public class CallTests
{
	[Fact]
	public void AdsHandlerRunsTheAnalyticsSession()
	{
		var phone = new Phone().Run("new analytics", "add analytics GoogleAnalyticsV3");
		AdsHandler ads = AdsHandler.Instance;
		ads.lcGoogleAnalytics = Phone.Find("analytics").GetComponent<GoogleAnalyticsV3>();
		ads.InitializeAds();
		ads.LogScreenGoogleAnalytic("menu");
		ads.LogEventGoogleAnalytic("play");
		ads.EndGoogleAnalyticSession();
		// The range ^6..^1 takes the five lines before the last one, so the final entry of Lines
		// is left out.
		Assert.Equal(new[] { "[analytics] session started", "[analytics] screen menu", "[analytics] set screenName=menu",
			"[analytics] event ButtonTap/play", "[analytics] session ended" }, phone.Lines[^6..^1]);
	}

	[Fact]
	public void AdsHandlerLoadsShowsAndHidesTheAdMobAds()
	{
		var phone = new Phone();
		AdsHandler ads = AdsHandler.Instance;
		ads.lcGPAdmobBanner = "banner-unit";
		ads.lcGPAdmobIntstl = "interstitial-unit";
		// Lines is compared whole below, so the output printed before this point has to be dropped
		// here.
		phone.Forget();
		ads.InitializeAdmobBanner();
		ads.VisibleAdmob();
		ads.HideAdmob();
		ads.InitializeAdmobInterstitial();
		ads.ShowAdmobInterstitial();
		// Initializing the banner prints it loaded and then hidden, so it stays hidden until
		// VisibleAdmob; the closing empty string is the last entry of Lines.
		Assert.Equal(new[] { "[ads] admob banner banner-unit loaded", "[ads] admob banner banner-unit hidden", "[ads] admob banner banner-unit shown",
			"[ads] admob banner banner-unit hidden", "[ads] admob interstitial interstitial-unit loaded", "[ads] admob interstitial interstitial-unit shown", "" }, phone.Lines);
	}

	[Fact]
	public void AdsHandlerReachesHeyZapAndTheAndroidSide()
	{
		var phone = new Phone();
		AdsHandler ads = AdsHandler.Instance;
		ads.lcGPLbAlert = "alert-unit";
		ads.lcGPLbIntstl = "leadbolt-unit";
		ads.ShowHeyzApp();
		ads.ShowLeadboltAlert();
		ads.ShowLeadboltInterstitial();
		ads.CheckInstalledApp("com.example.other");
		Assert.True(phone.Printed("[ads] heyzap interstitial default"));
		Assert.True(phone.Printed("[android] com.plum.androidlib.AdsClass.showAlert(alert-unit)"));
		Assert.True(phone.Printed("[android] com.plum.androidlib.AdsClass.showLeadBoltInterstitial(leadbolt-unit)"));
		Assert.True(phone.Printed("[android] com.plum.androidlib.AdsClass.CheckInstalledApp(com.example.other)"));
	}

	[Fact]
	public void AdsHandlerOpensTheThreeMoreFunPages()
	{
		var phone = new Phone();
		AdsHandler.Instance.LoadPlumMoreFun();
		AdsHandler.Instance.LoadZalvozoMoreFun();
		AdsHandler.Instance.LoadBrivabexMoreFun();
		// Each page's URL must end with its developer id, with the words of the id joined by '+'.
		foreach (string developer in new[] { "A", "B", "C" })
			Assert.True(phone.Printed("[url] https://play.google.com/store/apps/developer?id=Example+Developer+" + developer));
	}

	[Fact]
	public void GameManagerLoadsItsJavaAdObject()
	{
		var phone = new Phone();
		GameManager.Instance.loadADObj();
		// With no arguments, AndroidJavaObject.Call prints empty parentheses, which the assertion
		// below expects.
		GameManager.Instance.obj.Call("showAd");
		Assert.NotNull(GameManager.Instance._adTestObj);
		Assert.True(phone.Printed("[android] com.zalvozo.steak.maker.AdsClass.showAd()"));
	}

	[Fact]
	public void UtilsMapsTheLayoutAndColoursSprites()
	{
		new Phone().Run("new sprite", "add sprite tk2dSprite");
		// On the 480 by 800 Screen the expected values are 240 and 200, so both inputs come back
		// unchanged.
		Assert.Equal(Screen.width / 2f, Utils.getX(240f));
		Assert.Equal(Screen.height / 4f, Utils.percY(200f));
		tk2dSprite sprite = Phone.Find("sprite").GetComponent<tk2dSprite>();
		Utils.setSpriteColor(sprite, 3);
		Assert.Equal(new Color(189f / 255f, 0f, 6f / 255f, 1f), sprite.color);
		Utils.setSpriteColor(sprite, 15);
		Assert.Equal(new Color(189f / 255f, 0f, 6f / 255f, 1f), sprite.color);
	}

	[Fact]
	public void UtilsShowsAndEndsTheIndicationHand()
	{
		var phone = new Phone().Run("new hand");
		GameManager.Instance.indicationhand1 = Phone.Find("hand");
		GameManager.Instance.indicationhand1.SetActive(false);
		Utils.indicationhand(1f, 2f);
		phone.Run("wait 1");
		Assert.Equal(new Vector3(1f, 2f, 0f), Phone.At("hand"));
		Assert.Equal(1.1f, Phone.Find("hand").transform.localScale.x);
		phone.Run("wait 0.5");
		Utils.indicationhandend();
		Assert.False(GameManager.Instance.indicationhand1.activeSelf);
		Vector3 scale = GameManager.Instance.indicationhand1.transform.localScale;
		GameManager.Instance.indicationhand1.SetActive(true);
		// Once indicationhandend has run, reactivating the hand must leave its scale as it was, so
		// no tween on it outlasts the end call.
		phone.Run("wait 0.5");
		Assert.Equal(scale, GameManager.Instance.indicationhand1.transform.localScale);
	}

	[Fact]
	public void UtilsSeesTheBackKeyForOneFrame()
	{
		var phone = new Phone();
		Assert.False(new Utils().isBackKeyPressed());
		phone.Run("key Escape");
		Assert.True(new Utils().isBackKeyPressed());
		// Advancing by 0.0167 s must be enough for the Escape press to stop showing.
		phone.Run("wait 0.0167");
		Assert.False(new Utils().isBackKeyPressed());
	}

	[Fact]
	public void UtilsUnlocksTheOddItemsAndTheHealer()
	{
		new Phone();
		Utils.unlocksethoscope();
		Utils.unlockmask();
		Utils.unlockcloth();
		Utils.unlockhat();
		Utils.unlockScior();
		foreach (string prefix in new[] { "STETHOSCOP_", "MASK_", "CLOTH_", "HAT_" })
		{
			// HasKey together with a true default proves the key was written as unlocked rather
			// than merely missing; item 2 must stay unwritten.
			Assert.True(PlayerPrefs.HasKey(prefix + "9_LOCKED") && !PlayerPrefsX.GetBool(prefix + "9_LOCKED", true));
			Assert.False(PlayerPrefs.HasKey(prefix + "2_LOCKED"));
		}
		Assert.True(PlayerPrefsX.GetBool("HEALER"));
	}

	[Fact]
	public void TestingSDKReachesThePhoneLibrary()
	{
		new Phone();
		// The captured text is compared whole, each line ended by \n in call order.
		string device = Device.Output(() =>
		{
			TestingSDK.showProgressDialog();
			TestingSDK.hideProgressDialog();
			TestingSDK.showLeadBoltInter();
			TestingSDK.showAlert();
			TestingSDK.showMessageDialog("hello");
			TestingSDK.savePhotoToGallery();
		});
		Assert.Equal("[device] progress shown\n[device] progress hidden\n[device] leadbolt interstitial\n[device] leadbolt alert\n" +
			"[device] dialog: hello\n[device] photo saved to the gallery\n", device);
		Assert.True(TestingSDK.NetworkConnected());
		Device.Offline(true);
		Assert.False(TestingSDK.NetworkConnected());
		// Switched back so the offline state does not carry into other tests.
		Device.Offline(false);
	}
}
