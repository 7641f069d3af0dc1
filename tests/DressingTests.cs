/*
 * Tests play scene 7 through tap and wait commands: feeding must finish before dressing works,
 * then picks are made and nextBtn goes on to level 10. Locked picks open the store at level 9, and
 * backBtn there returns to scene 7.
 */
using Soomla.Store;
using Xunit;

public class DressingTests
{
	/// <summary>
	/// Tapping the feeder and waiting 14.2 s runs the whole feeding; the first test sees it done
	/// after 1.6 + 12.6 s.
	/// </summary>
	static readonly string[] feed = { "tap btn_Feeder", "wait 14.2" };

	/// <summary>
	/// Gives a phone at scene 7 with the feeding over, the start the dressing tests build on.
	/// </summary>
	internal static Phone Fed() => new Phone().Run("wait 0.1", "load 7", "wait 0.1").Run(feed);

	/// <summary>Dress 3, bow 2, the monkey and the drum, teether 1, then next.</summary>
	internal static Phone DressedAndDone() => Fed().Run("tap btn_Dress", "tap cloth3", "tap btn_Bow", "tap bow2",
		"tap btn_Toys", "tap toy2", "tap toy7", "tap btn_Teether", "tap teether1", "wait 0.4", "tap nextBtn");

	[Fact]
	public void FeedingThenDressingLeadsToTheFinalScreen()
	{
		var phone = new Phone().Run("wait 0.1", "load 7", "wait 0.1", "tap btn_Dress");
		Assert.True(Phone.Alpha("btn_Dress") == 0.5f && !Phone.Works("btn_Dress") && !Phone.Shown("nextBtn"));
		Assert.True(Phone.Alpha("lock1") == 1f && Phone.Alpha("bowLock6") == 1f && Phone.Alpha("toyLock4") == 1f);
		Assert.False(Phone.Shown("cloth1"));
		phone.Run("tap btn_Feeder", "wait 1.6");
		Assert.True(Phone.Find("milk").GetComponent<tk2dSpriteAnimator>().playing && Phone.Shown("feederLips"));
		phone.Run("wait 12.6");
		Assert.True(phone.Count("[sound] FEEDER") >= 13 && phone.Printed("[sound] BABY LAUGH"));
		Assert.True(!Phone.Shown("feeder") && Phone.Works("btn_Dress") && Phone.Works("nextBtn"));
		phone.Run("tap btn_Feeder", "tap btn_Dress", "wait 2.6");
		// A second feeder tap after feeding must not select it again; only the first tap logs a
		// selection.
		Assert.Equal(1, phone.Count("feeder selected"));
		Assert.True(Phone.Shown("cloth12") && Phone.Works("cloth12") && !Phone.Shown("bow1"));
		Phone.Near(-3.277492f, Phone.At("~1 - Manual Scrollable Area").x);
		phone.Run("tap cloth3");
		Assert.Equal("cloth3", Phone.Sprite("dress"));
		Assert.True(Phone.Shown("openMouth"));
		phone.Run("tap btn_Bow", "tap bow2");
		Assert.True(Phone.Shown("bow1") && !Phone.Shown("cloth1") && Phone.Sprite("bow") == "bow2");
		// toy4 adds the helicopter as a third toy beside the monkey from toy2 and the drum with
		// its sticks from toy7.
		phone.Run("tap btn_Toys", "tap toy2", "tap toy7", "tap toy4");
		Assert.True(Phone.Shown("toyMonkey") && Phone.Shown("monkeyanim") && Phone.Shown("toyDrum") && Phone.Shown("sticks") && Phone.Shown("toyCopter"));
		Assert.True(phone.Printed("[sound] DRUMS") && phone.Printed("[sound] Helicopter2"));
		phone.Run("tap btn_Teether", "tap teether1");
		Assert.Equal("teether_thumb_1", Phone.Sprite("teether"));
		phone.Run("tap nextBtn");
		Assert.Equal(10, Phone.Level);
	}

	[Fact]
	public void ALockedPickOpensTheStoreAndBackRestoresTheListAndOutfit()
	{
		var phone = Fed().Run("tap btn_Dress", "tap cloth2", "tap btn_Bow", "tap bow3", "tap btn_Teether", "tap teether2",
			"tap btn_Toys", "tap toy2", "wait 0.4", "tap toy1");
		Assert.Equal(9, Phone.Level);
		phone.Run("tap backBtn", "wait 0.1");
		Assert.Equal(7, Phone.Level);
		// The restored scene does not ask for feeding again: the feeder button stays dimmed and
		// idle.
		Assert.True(Phone.Alpha("btn_Feeder") == 0.5f && !Phone.Works("btn_Feeder"));
		Assert.True(Phone.Shown("toy1") && Phone.Works("toy1"));
		Assert.True(Phone.Sprite("dress") == "cloth2" && Shown("dress", "bow", "teether", "toyMonkey", "monkeyanim"));
		Assert.Equal("bow3", Phone.Sprite("bow"));
	}

	static bool Shown(params string[] names) => System.Array.TrueForAll(names, Phone.Shown);

	[Fact]
	public void BuyingDressesInTheStoreLetsALockedDressOn()
	{
		var phone = Fed().Run("tap btn_Dress", "tap cloth8");
		Assert.Equal(9, Phone.Level);
		// Payment is switched on only after the store opened, so the first cloth8 tap was refused
		// for lack of a purchase.
		StoreInventory.Paid = true;
		phone.Run("tap buyDressBtn", "tap backBtn", "wait 0.1", "tap cloth8");
		Assert.Equal(7, Phone.Level);
		Assert.Equal("cloth8", Phone.Sprite("dress"));
		// lock1 fading to 0 shows the dress locks are lifted once dresses are bought.
		Assert.Equal(0f, Phone.Alpha("lock1"));
	}

	[Fact]
	public void BackClearsTheOutfitAndReturnsToTheTreatment()
	{
		Fed().Run("tap btn_Dress", "tap cloth3", "tap backBtn");
		Assert.Equal(5, Phone.Level);
		// backBtn from dressing resets the outfit and the feeding flag, so feeding has to be done
		// again.
		Assert.Equal(0, GameManager.Instance.selectedDress);
		Assert.False(GameManager.Instance.isFeederDrunk);
	}

	[Fact]
	public void TheStoreFromTheMenuAnimatesAndGoesBackToTheMenu()
	{
		var phone = new Phone().Run("tap storeBtn", "wait 1");
		Assert.NotEqual(1f, Phone.Find("store_Text").transform.localScale.x);
		phone.Run("wait 1.6");
		Phone.Near(-0.48f, Phone.At("~1 - Manual Scrollable Area").x);
		Assert.True(phone.Printed("[sound] ITEM POP UPS") && phone.Printed("[ads] sequence 1"));
		phone.Run("tap buyBowsBtn");
		Assert.True(phone.Printed("Unlock Bows selected") && phone.Printed("[store] " + AppConstants.STORE_UNLOCK_BOWS + ": not paid"));
		phone.Run("tap backBtn");
		Assert.Equal(0, Phone.Level);
		Assert.False(GameManager.Instance.isMainMenu);
		// crossBtn must return to whatever scene GameManager recorded in i_SceneNo.
		phone.Run("load 9", "tap crossBtn");
		Assert.Equal(GameManager.Instance.i_SceneNo, Phone.Level);
	}
}
