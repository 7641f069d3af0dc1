/*
 * End-to-end checks of the care level, which is reached with "load 3", driven by scripted Phone
 * steps: drags, releases, taps and timed waits. The shared clamp, cut and rash step lists are
 * replayed in different orders. The tests check that the blanket button opens only once all three
 * tasks are done, and that the wheel spin unlocks the blanket without leaving the level. They also
 * cover the level chain that follows, a lost spin, the repeating tissue sound and the back button.
 */
using Xunit;

public class CareTests
{
	/// <summary>
	/// Each list ends with a wait long enough for that tool's animation to finish before the next
	/// step runs.
	/// </summary>
	static readonly string[] clamp = { "drag ClipTool 0 -0.6", "release", "wait 2.5" };
	static readonly string[] cut = { "drag scissors_tool 0 -0.6", "release", "wait 3.2" };
	/// <summary>
	/// The tissue is held for 4.5 s before it is released, which gives the rash time to fade.
	/// </summary>
	static readonly string[] rash = { "drag tissue 1 1.6", "wait 4.5", "release", "wait 2.1" };

	[Fact]
	public void TheCareFlowWinsTheBlanketAndRidesToTheTreatment()
	{
		var phone = new Phone().Run("load 3", "wait 1.6");
		Assert.True(phone.Printed("[sound] BABY CRYING"));
		phone.Run(clamp);
		Assert.Equal("babyClipAnim", Phone.Find("ClipTool").GetComponent<tk2dSpriteAnimator>().clip);
		Assert.True(phone.Printed("[sound] click") && Phone.Shown("clipTick"));
		phone.Run(cut);
		Assert.True(phone.Printed("[sound] SCISSOR") && Phone.Shown("scissors_Btn") && Phone.Shown("scissorTick"));
		// After the cut, the belly vein has moved down to y ≈ -7.87.
		Phone.Near(-7.87f, Phone.At("bellyVein").y);
		// Clamp and cut alone do not open the blanket; the rash must still be cleaned.
		Assert.False(Phone.Works("babyBlanketBtn"));
		phone.Run(rash);
		Assert.True(Phone.Alpha("rashes") < 0f && Phone.Sprite("tissue") == "sc2_anim_tissue1");
		Assert.True(phone.Printed("[sound] Spark") && Phone.Shown("tissueTick"));
		// The win unlocks the blanket, yet the level stays 3 (checked next), so the care screen
		// comes back rather than a new level.
		phone.Run("tap babyBlanketBtn", "tap btnPlay", "wait 1.8", "tap btnPause");
		Assert.Equal(3, Phone.Level);
		Assert.True(GameManager.Instance.isBlanketUnlocked);
		phone.Run("wait 4.7");
		Assert.True(Phone.Shown("clipTick") && Phone.Shown("scissorTick") && Phone.Shown("tissueTick"));
		Assert.False(Phone.Shown("blanket") || Phone.Shown("giftBox"));
		phone.Run("tap babyBlanketBtn", "wait 3.2");
		Phone.Near(-0.2989279f, Phone.At("babyInBlanket").y);
		Assert.True(Phone.Works("nextBtn"));
		phone.Run("wait 1.1");
		Assert.True(Phone.Shown("blanketTick"));
		phone.Run("tap nextBtn");
		Assert.Equal(4, Phone.Level);
		// Level 4 moves on to 5 by itself after about 5.6 s, with no tap.
		phone.Run("wait 5.6");
		Assert.Equal(5, Phone.Level);
	}

	[Fact]
	public void TheBlanketWaitsForTheCutWhenTheRashIsCleanedFirst()
	{
		var phone = new Phone().Run("load 3", "wait 1.6").Run(rash);
		Assert.False(Phone.Works("babyBlanketBtn"));
		phone.Run(clamp).Run(cut);
		Assert.True(Phone.Works("babyBlanketBtn"));
	}

	[Fact]
	public void TheCutFinishesWhenTheRashIsCleanedDuringIt()
	{
		// The rash is started and released early at 3.9 s. It is then cleaned again while the
		// scissors animation runs, to check that both tasks still complete.
		var phone = new Phone().Run("load 3", "wait 1.6", "drag tissue 1 1.6", "wait 3.9", "release").Run(clamp)
			.Run("drag scissors_tool 0 -0.6", "release", "drag tissue 1 1.6", "wait 0.5", "release", "wait 3");
		Assert.True(phone.Printed("[sound] Spark") && Phone.Shown("tissueTick"));
		Assert.True(Phone.Shown("scissors_Btn") && Phone.Shown("scissorTick") && !Phone.Shown("scissors_tool"));
	}

	[Fact]
	public void ALostSpinStaysOnTheWheel()
	{
		// On level 8, stopping after only 0.5 s gives a loss, so the level and the blanket flag
		// stay unchanged.
		var phone = new Phone().Run("load 8", "tap btnPlay", "wait 0.5", "tap btnPause");
		Assert.True(phone.Printed("you Lose"));
		Assert.Equal(8, Phone.Level);
		Assert.False(GameManager.Instance.isBlanketUnlocked);
		float stopped = Phone.Find("wheel").transform.localEulerAngles.z;
		phone.Run("tap btnPlay", "wait 0.5");
		Assert.NotEqual(stopped, Phone.Find("wheel").transform.localEulerAngles.z);
	}

	[Fact]
	public void TheTissueSoundRepeatsUntilStopped()
	{
		var phone = new Phone().Run("load 3", "tap tissueSoundBtn", "wait 1.6");
		// Four plays within 1.6 s; the same count after the stop shows that no further plays were
		// started.
		Assert.Equal(4, phone.Count("[sound] TISSUE"));
		phone.Run("tap tissueSoundStopBtn", "wait 1");
		Assert.Equal(4, phone.Count("[sound] TISSUE"));
	}

	[Fact]
	public void BackClearsTheCareFlagsAndReturnsToTheExam()
	{
		new Phone().Run("load 3", "wait 1.6").Run(clamp).Run("tap backBtn");
		Assert.Equal(1, Phone.Level);
		Assert.False(GameManager.Instance.isClipped);
	}
}
