/*
 * Checks of the treatment level (level 5). The five tools are thermometer, tissue, dropper, ECG
 * and foam, and each is run from a fixed step list. Treatment waits 5.1 s so that the toolbox has
 * opened and the plates have slid into place before any step. The tests check that nextBtn appears
 * only after all five ticks, and that a running tool's clock locks the others. They also check
 * that the dropper completes on exactly its fourth press and that the back button goes back to
 * care.
 */
using Xunit;

public class TreatmentTests
{
	static readonly string[] thermometer = { "drag thermoTool 0.3 -1.4", "release", "wait 6.5" };
	/// <summary>
	/// The dropper is first dragged into place; each drop step then presses the button once and
	/// waits 0.5 s.
	/// </summary>
	static readonly string[] dropper = { "drag dropperTool 0.9 0.1", "release", "wait 0.2" };
	static readonly string[] drop = { "tap dropperbutton", "wait 0.5" };
	static readonly string[] ecg = { "tap ECGBtn", "wait 6.6" };
	static readonly string[] nose = { "drag tissueTool 0.3 0.1", "wait 4.5", "release", "wait 2.1" };
	/// <summary>
	/// The foam is held at two spots, 4.5 s each, so that both redness patches are cleared.
	/// </summary>
	static readonly string[] foam = { "drag FoamTool 1.6 -2", "wait 4.5", "drag FoamTool 1.6 -3", "wait 4.5", "release", "wait 2.1" };

	static Phone Treatment() => new Phone().Run("load 5", "wait 5.1");

	/// <summary>
	/// nextBtn must be both hidden and not working after each of the first four tools.
	/// </summary>
	static void NextHidden() => Assert.False(Phone.Shown("nextBtn") || Phone.Works("nextBtn"));

	[Fact]
	public void TheTreatmentEndsInTheMapAndNextWaitsForAllFive()
	{
		var phone = Treatment();
		Assert.Equal("toolBoxOpened", Phone.Sprite("toolBox"));
		Phone.Near(-2.37f, Phone.At("dropperPlate").x);
		Phone.Near(0.5301498f, Phone.At("clock").x);
		Phone.Near(4.19f, Phone.At("checkList").x);
		phone.Run(thermometer);
		Assert.True(Phone.Shown("thermoBtn") && !Phone.Shown("thermoTool") && Phone.Shown("thermoTick"));
		Assert.True(phone.Printed("[sound] Spark"));
		NextHidden();
		phone.Run(nose);
		Assert.True(Phone.Alpha("noseFliud") < 0f && Phone.Alpha("noseFluid2") < 0f && Phone.Shown("TissueTick"));
		Assert.Equal(2, phone.Count("[sound] Spark"));
		NextHidden();
		// Four presses give four dropper sounds and complete the dropper.
		phone.Run(dropper).Run(drop).Run(drop).Run(drop).Run(drop).Run("wait 1.5");
		Assert.Equal(4, phone.Count("[sound] EYE DROPPER"));
		Assert.True(Phone.Shown("dropperTick"));
		NextHidden();
		phone.Run(ecg);
		Assert.False(Phone.Works("ECGBtn"));
		phone.Run("wait 1.4");
		Assert.Equal(5, phone.Count("[sound] ECG"));
		Assert.True(Phone.Shown("ECGTick"));
		Phone.Near(-4.94f, Phone.At("ECGMachine").x);
		NextHidden();
		phone.Run(foam);
		Assert.False(Phone.Shown("redness1") || Phone.Shown("redness2"));
		Assert.True(Phone.Shown("foamTick"));
		Assert.True(Phone.Shown("nextBtn") && Phone.Works("nextBtn"));
		phone.Run("tap nextBtn");
		Assert.Equal(6, Phone.Level);
		phone.Run("wait 5.6");
		// Next goes to level 6, and level 7 follows by itself about 5.6 s later.
		Assert.Equal(7, Phone.Level);
	}

	[Fact]
	public void TheThermometerLocksTheOtherToolsWhileItsClockRuns()
	{
		var phone = Treatment().Run("drag thermoTool 0.3 -1.4", "release", "wait 1");
		// During the thermometer's clock, the other tools' Drag components are removed and the ECG
		// button is disabled. They come back when the clock ends, but the thermometer's own Drag
		// is never restored.
		Assert.True(Phone.Find("thermoTool").GetComponent<Drag>() == null && Phone.Find("dropperTool").GetComponent<Drag>() == null);
		Assert.False(Phone.Works("ECGBtn"));
		phone.Run("wait 4.5");
		Assert.True(Phone.Find("dropperTool").GetComponent<Drag>() != null && Phone.Works("ECGBtn"));
		Assert.Null(Phone.Find("thermoTool").GetComponent<Drag>());
	}

	[Fact]
	public void TheThermometerCompletesOnceWhenUsedWhileTheNoseClockRuns()
	{
		// The tissue is released after only 1 s while its clock is still running. The thermometer
		// then completes alone, so only its tick and a single Spark appear.
		var phone = Treatment().Run("drag tissueTool 0.3 0.1", "wait 1", "release").Run(thermometer);
		Assert.True(Phone.Shown("thermoTick") && !Phone.Shown("TissueTick"));
		Assert.Equal(1, phone.Count("[sound] Spark"));
	}

	[Fact]
	public void TheDropperCompletesOnExactlyTheFourthPress()
	{
		var phone = Treatment().Run(dropper).Run(drop).Run(drop).Run(drop).Run("wait 2");
		Assert.Equal("dropper1", Phone.Sprite("dropperTool"));
		Assert.False(Phone.Shown("dropperTick"));
		phone.Run(drop).Run("wait 2");
		Assert.True(Phone.Shown("dropperTick"));
		// The count stays at 2 after a fifth press, so extra presses after the fourth do not
		// complete the dropper again.
		Assert.Equal(2, phone.Count("[sound] ITEM POP UPS"));
		phone.Run(drop).Run("wait 2");
		Assert.Equal(2, phone.Count("[sound] ITEM POP UPS"));
	}

	[Fact]
	public void BackClearsTheTreatmentFlagsAndReturnsToTheCare()
	{
		Treatment().Run(thermometer).Run("tap backBtn");
		// Back from treatment goes to level 3 and clears the thermometer flag.
		Assert.Equal(3, Phone.Level);
		Assert.False(GameManager.Instance.isTempChecked);
	}
}
