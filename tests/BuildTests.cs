/*
 * Tests drive a simulated phone with text commands such as new, add, wait and tap, then check the
 * loaded level and the lock flags read through PlayerPrefsX. The store tests open the store from
 * the menu and tap a buy button, and StoreInventory.Paid decides whether that purchase unlocks
 * anything.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class BuildTests
{
	[Fact]
	public void SplashLoadsTheExamAfterTwoAndAHalfSeconds()
	{
		// The level switches between 2.4 s and 2.6 s after start.
		var phone = new Phone().Run("new splash", "add splash Splash", "wait 2.4");
		Assert.Equal(0, Phone.Level);
		phone.Run("wait 0.2");
		Assert.Equal(1, Phone.Level);
	}

	[Fact]
	public void LockInAppsWritesTheLocksOnTheFirstRunOnly()
	{
		var phone = new Phone().Run("wait 0.1");
		foreach (string flag in new[] { "DRESSES_LOCKED", "TOYS_LOCKED", "BOWS_LOCKED", "REMOVEADS_LOCKED" })
			Assert.True(PlayerPrefsX.GetBool(flag));
		Utils.unlockDresses();
		phone.Launch().Run("wait 0.1");
		Assert.False(PlayerPrefsX.GetBool("DRESSES_LOCKED"));
		Assert.True(PlayerPrefsX.GetBool("TOYS_LOCKED"));
	}

	[Fact]
	public void GetBoolDefaultAppliesOnlyToAMissingKey()
	{
		new Phone();
		Assert.True(PlayerPrefsX.GetBool("someFlag", true));
		PlayerPrefsX.SetBool("someFlag", false);
		Assert.False(PlayerPrefsX.GetBool("someFlag", true));
	}

	[Fact]
	public void AnUnpaidBuyUnlocksNothing()
	{
		var phone = new Phone().Run("wait 0.1", "tap storeBtn", "wait 0.1", "tap buyDressBtn");
		Assert.Contains("[store] " + AppConstants.STORE_UNLOCK_DRESSES + ": not paid", phone.Lines);
		Assert.True(PlayerPrefsX.GetBool("DRESSES_LOCKED"));
	}

	[Theory]
	[InlineData("buyDressBtn", "DRESSES_LOCKED")]
	[InlineData("buyToysBtn", "TOYS_LOCKED")]
	[InlineData("buyBowsBtn", "BOWS_LOCKED")]
	[InlineData("buyAllBtn", "DRESSES_LOCKED", "TOYS_LOCKED", "BOWS_LOCKED")]
	[InlineData("buyRemoveAdsBtn", "REMOVEADS_LOCKED")]
	public void APaidBuyUnlocksWhatItNames(string button, params string[] unlocked)
	{
		var phone = new Phone().Run("wait 0.1", "tap storeBtn", "wait 0.1");
		StoreInventory.Paid = true;
		phone.Run("tap " + button);
		foreach (string flag in new[] { "DRESSES_LOCKED", "TOYS_LOCKED", "BOWS_LOCKED", "REMOVEADS_LOCKED" })
			Assert.Equal(!System.Array.Exists(unlocked, f => f == flag), PlayerPrefsX.GetBool(flag));
		// Only the remove-ads purchase may print that the banner was hidden.
		Assert.Equal(button == "buyRemoveAdsBtn", phone.Printed("[ads] banner hidden"));
	}
}
