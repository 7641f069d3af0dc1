/*
 * Checks of the final screen (level 10), reached through DressingTests.DressedAndDone with one
 * short extra wait. The tests cover what the screen shows, the replay and home buttons, the photo
 * with its flash and saved file, and sharing while online or offline. Device.Output collects the
 * device lines written during its action, so they can be checked apart from phone.Lines.
 * Device.Offline is shared state, so the offline test always switches it back.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FinalTests
{
	static Phone Final() => DressingTests.DressedAndDone().Run("wait 0.1");

	[Fact]
	public void TheFinalScreenShowsExactlyWhatWasChosen()
	{
		var phone = Final();
		Assert.Equal(10, Phone.Level);
		// The dressing run chose dress 3, bow 2 and teether 1 and the monkey and drum toys, so
		// only those items are shown and the other toys stay hidden.
		Assert.True(Phone.Sprite("dress") == "cloth3" && Phone.Sprite("bow") == "bow2" && Phone.Sprite("teether") == "teether1");
		foreach (string shown in new[] { "dress", "bow", "teether", "toyMonkey", "monkeyanim", "toyDrum", "sticks" })
			Assert.True(Phone.Shown(shown), shown);
		foreach (string hidden in new[] { "toybear", "toyrattle", "toyCopter", "toyParashoot", "toyHen", "replayDialog", "blackSheet" })
			Assert.False(Phone.Shown(hidden), hidden);
		Assert.True(phone.Printed("[ads] sequence 7"));
		phone.Run("wait 2.1");
		// About 2.1 s later, the rating dialog has slid to the centre.
		Assert.Equal(Vector3.zero, Phone.At("RatingDialog"));
	}

	[Fact]
	public void ReplayNoKeepsTheOutfitAndYesStartsOver()
	{
		var phone = Final().Run("tap Btn_replay");
		Assert.True(Phone.Shown("blackSheet") && Phone.Shown("replayDialog") && Phone.Works("yesBtn") && Phone.Works("noBtn"));
		// While the replay dialog is open, tapping Home does nothing, so level 10 and the outfit
		// remain when No is chosen.
		phone.Run("tap Btn_Home", "tap noBtn");
		Assert.Equal(10, Phone.Level);
		Assert.True(!Phone.Shown("replayDialog") && Phone.Works("Btn_Home") && Phone.Works("Btn_camera"));
		Assert.Equal(3, GameManager.Instance.selectedDress);
		phone.Run("tap Btn_replay", "tap yesBtn");
		Assert.Equal(1, Phone.Level);
		// Yes goes back to level 1 and clears the chosen dress and toys.
		Assert.True(GameManager.Instance.selectedDress == 0 && !GameManager.Instance.isDrumToySelected);
	}

	[Fact]
	public void HomeClearsTheOutfitAndOpensTheMenu()
	{
		Final().Run("tap Btn_Home");
		Assert.Equal(0, Phone.Level);
		Assert.Equal(0, GameManager.Instance.selectedBow);
	}

	[Fact]
	public void ThePhotoFlashesHidesTheButtonsAndIsSavedToTheGallery()
	{
		var phone = Final();
		Assert.Equal(0f, Phone.Alpha("white"));
		string device = Device.Output(() =>
		{
			phone.Run("tap Btn_camera");
			Assert.True(phone.Printed("[sound] camera"));
			// The white flash is fully opaque at the tap and gone 0.5 s later. The share buttons
			// stay hidden until after the screenshot is written to DataPath.
			Assert.Equal(1f, Phone.Alpha("white"));
			phone.Run("wait 0.5");
			Assert.Equal(0f, Phone.Alpha("white"));
			Assert.Null(Phone.Find("fb_btns"));
			Assert.True(File.Exists(Path.Combine(phone.DataPath, "screenshot.png")));
			phone.Run("wait 2");
		});
		Assert.NotNull(Phone.Find("fb_btns"));
		Assert.Contains("[device] photo saved to the gallery", device);
		// Tapping the screenshot button during a second capture leaves the share buttons present;
		// disableButtons removes them.
		phone.Run("tap Btn_camera", "wait 0.6", "tap Btn_screenshot");
		Assert.NotNull(Phone.Find("fb_btns"));
		FSCMainScript.Instance.disableButtons();
		Assert.Null(Phone.Find("fb_btns"));
	}

	[Fact]
	public void SharingPostsTheScreenshotAndLogsOut()
	{
		var phone = Final();
		Device.Offline(false);
		string device = Device.Output(() => phone.Run("tap Btn_facebook", "wait 0.5"));
		Assert.True(phone.Printed("[facebook] init") && phone.Printed("[facebook] login email,publish_actions"));
		Assert.Contains(phone.Lines, l => l.StartsWith("[facebook] POST me/photos image=InteractiveConsole.png ("));
		Assert.True(phone.Printed("[facebook] logout") && !FB.IsLoggedIn);
		// The device sees a progress indicator shown and hidden around the post, then a success
		// dialog, with nothing else in between.
		Assert.Equal(new[] { "[device] progress shown", "[device] progress hidden", "[device] dialog: Photo posted successfully !" },
			device.Split('\n', StringSplitOptions.RemoveEmptyEntries));
		Assert.NotNull(Phone.Find("fb_btns"));
		// Afterwards the share buttons remain but are placed at a negative x.
		Assert.True(Phone.At("fb_btns").x < 0f);
	}

	[Fact]
	public void SharingOfflineOnlyTellsOfTheConnection()
	{
		var phone = Final();
		Device.Offline(true);
		try
		{
			string device = Device.Output(() => phone.Run("tap Btn_facebook", "wait 0.5"));
			Assert.Equal("[device] dialog: Internet connectivity problem!\n", device);
			Assert.DoesNotContain(phone.Lines, l => l.StartsWith("[facebook]"));
		}
		finally
		{
			// Restored even if an assert fails, so later tests do not run offline.
			Device.Offline(false);
		}
	}
}
