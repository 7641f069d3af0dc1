/*
 * Checks the menu scene, the map routes and the music object, using launches that share saved
 * PlayerPrefs. The Phone constructor is the first launch; calling Launch again is a later one,
 * which makes the rating dialog slide from x -6 to the origin. Rating, email and close decide
 * whether the dialog returns. The map theory sets goToScene before loading a map and times when
 * each label lights and each scene loads. The last test keeps a reference to the music object
 * across loads and expects the same instance afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TheFirstLaunchShowsAdsAndAnimatesTheMenu()
	{
		// The constructor has already launched once, so this is the first-launch path.
		var phone = new Phone().Run("wait 0.5");
		Assert.True(phone.Printed("[ads] banner shown") && phone.Printed("[ads] sequence 0"));
		Assert.True(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"));
		Assert.Equal(1f, Phone.Alpha("beeEyeLids"));
		// At 0.5, O1 does not exist yet; by 1.5 it is fully opaque.
		Assert.Null(Phone.Find("O1"));
		phone.Run("wait 0.5");
		Assert.True(Phone.Find("title").transform.localScale.x > 1.04f);
		phone.Run("wait 1");
		Assert.Equal(0f, Phone.Alpha("beeEyeLids"));
		Phone.Near(1.949745f, Phone.At("title").y);
		Phone.Near(0.1999087f, Phone.At("doctortext").y);
		Assert.Equal(1f, Phone.Alpha("O1"));
		Assert.NotEqual(1f, Phone.Find("playBtn").transform.localScale.x);
		phone.Run("wait 1");
		Assert.Equal(0f, Phone.Alpha("O2"));
		// On a first launch the dialog is still at x -6 after 3 in total.
		Assert.Equal(-6f, Phone.At("RatingDialog").x);
	}

	[Fact]
	public void FromTheSecondLaunchTheRatingDialogSlidesIn()
	{
		// Second launch: at 1.0 the dialog is still off at x -6, and at 2.2 it sits at the origin.
		var phone = new Phone().Run("wait 0.1").Launch().Run("wait 0.9");
		Assert.Equal(-6f, Phone.At("RatingDialog").x);
		phone.Run("wait 1.2");
		Assert.Equal(Vector3.zero, Phone.At("RatingDialog"));
	}

	[Fact]
	public void RatingSavesTheFlagOpensTheStoreAndEndsTheDialog()
	{
		// Rate is tapped at 2.2, once the dialog has arrived.
		var phone = new Phone().Run("wait 0.1").Launch().Run("wait 2.2", "tap Rate", "wait 0.6");
		Assert.True(PlayerPrefsX.GetBool("RatingDialogs"));
		Assert.NotEqual("", PlayerPrefs.GetString("RatingDate"));
		Assert.Contains(phone.Lines, l => l.StartsWith("[url] https://play.google.com/store/apps/details?id="));
		Assert.Equal(-6f, Phone.At("RatingDialog").x);
		// On the third launch the saved flag keeps the dialog at x -6.
		phone.Launch().Run("wait 2.5");
		Assert.Equal(-6f, Phone.At("RatingDialog").x);
	}

	[Fact]
	public void AnEmailEscapesItsSubjectAndLeavesTheDialogComingBack()
	{
		var phone = new Phone().Run("wait 0.1").Launch().Run("wait 2.2", "tap emailBtn");
		string url = phone.Lines.Single(l => l.StartsWith("[url] mailto:"));
		// The subject's colon and space come out as %3A and %20, so no plus signs may appear in
		// the link.
		Assert.StartsWith("[url] mailto:feedback@studio.example?subject=Feeback%3A%20", url);
		Assert.DoesNotContain("+", url);
		// Email leaves the flag unset, so the dialog comes back on later launches.
		Assert.False(PlayerPrefsX.GetBool("RatingDialogs"));
	}

	[Fact]
	public void CloseDestroysTheDialog()
	{
		new Phone().Run("tap closeBtn", "wait 0.1");
		Assert.Null(Phone.Find("RatingDialog"));
	}

	[Fact]
	public void PlayOpensTheBoxAndRidesToTheExam()
	{
		// Play is tapped at 2. Level 0 still holds at 3.4, scene 6 is loaded by 3.6, its label is
		// lit at 4.3, and level 1 is loaded at 4.6.
		var phone = new Phone().Run("wait 2", "tap playBtn");
		Assert.Null(Phone.Find("playBtn"));
		Assert.True(Phone.Find("box").GetComponent<tk2dSpriteAnimator>().playing);
		Assert.True(phone.Printed("[sound] BUTTON (3)"));
		phone.Run("wait 1.4");
		Assert.Equal(0, Phone.Level);
		phone.Run("wait 0.2");
		Assert.Equal(6, Phone.Level);
		Assert.True(phone.Printed("[sound] AMBULANCE SIREN"));
		phone.Run("wait 0.7");
		Assert.True(Phone.Shown("level1TextLight"));
		Phone.Near(174.91f, Phone.Find("ambulanceMovingUp").transform.localEulerAngles.y);
		phone.Run("wait 0.3");
		Assert.Equal(1, Phone.Level);
	}

	[Fact]
	public void TheOtherButtonsOpenTheMapTheStoreAndTheDeveloperPage()
	{
		var phone = new Phone().Run("tap levelsBtn");
		Assert.Equal(2, Phone.Level);
		// Load 0 returns to the menu between taps; store and remove-ads both open level 9 with
		// isMainMenu set.
		phone.Run("load 0", "tap storeBtn");
		Assert.Equal(9, Phone.Level);
		Assert.True(GameManager.Instance.isMainMenu);
		phone.Run("load 0", "tap removeAdsBtn");
		Assert.Equal(9, Phone.Level);
		Assert.True(GameManager.Instance.isMainMenu);
		// These two buttons change no scene and only print.
		phone.Run("load 0", "tap moreFunBtn", "tap restoreBtn");
		Assert.True(phone.Printed("[url] https://play.google.com/store/apps/developer?id=Example+Developer+C"));
		Assert.True(phone.Printed("Re Store button pressed"));
	}

	/// <summary>
	/// For the first row, route 2 on map 2 lights level2TextLight by 3.2 and loads scene 3 by 4.7.
	/// </summary>
	[Theory]
	[InlineData(2, 2, "3.2", "level2TextLight", 3)]
	[InlineData(3, 4, "4.5", "level3TextLight", 5)]
	[InlineData(4, 6, "4.5", "level4TextLight", 7)]
	public void EachRouteLightsItsLabelAndLoadsItsScene(int route, int map, string litAt, string label, int scene)
	{
		var phone = new Phone();
		GameManager.Instance.goToScene = route;
		phone.Run("load " + map, "wait " + litAt);
		Assert.Equal(map, Phone.Level);
		Assert.True(Phone.Shown(label));
		phone.Run("wait 1.5");
		Assert.Equal(scene, Phone.Level);
	}

	[Fact]
	public void WithNoRouteTheAmbulanceStays()
	{
		// With goToScene left unset, 7 outlasts every route's timing, yet the ambulance keeps its
		// starting position.
		new Phone().Run("load 2", "wait 7");
		Assert.Equal(2, Phone.Level);
		Assert.Equal(new Vector3(-2.2f, -4.6f, 0f), Phone.At("ambulanceMovingUp"));
	}

	[Fact]
	public void OneMusicObjectLastsThroughSceneLoads()
	{
		var phone = new Phone();
		// This reference is taken before the loads, so Same proves the object survived them rather
		// than being rebuilt.
		GameObject music = Phone.Find("sound");
		phone.Run("load 9", "load 0", "wait 0.1");
		Assert.Single(UnityEngine.Host.objects, o => o.name == "sound");
		Assert.Same(music, Phone.Find("sound"));
	}
}
