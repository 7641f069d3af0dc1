/*
 * Drives the level 1 exam through scripted touch commands and checks the scene after each station.
 * The steps table holds the seven stations in order. The long test replays them one at a time,
 * then taps next and follows the level changes. The other tests replay a prefix of the table, or
 * stray drags, to check releases, early drags and the back button. All scene objects are looked up
 * by name through Phone, so each station relies on the ones before it having attached the next
 * Drag.
 */
using Xunit;

public class ExamTests
{
	/// <summary>
	/// Each inner array is one station's commands, handed as a whole to Phone.Run; index 0 is step
	/// 1 of the loop below.
	/// </summary>
	static readonly string[][] steps =
	{
		new[] { "drag BPMachineTool -2 0.7", "wait 5.5", "release", "wait 0.6" },
		new[] { "drag Stetho_tool 0 0.9", "wait 7.5", "release", "wait 0.6" },
		new[] { "drag PyodeneCotton -1.6 -0.6", "wait 4.5", "release" },
		new[] { "drag Injection_btn -1.6 -0.6", "release", "wait 0.6", "tap InjectionButton", "wait 8" },
		new[] { "drag inj_ring 0 2.2", "release", "wait 1.2" },
		new[] { "tap ECG_Shadow", "wait 1.1", "tap ECGMachineBtn", "wait 7.2" },
		new[] { "drag ultrasound_tool 0.3 -1.8", "release", "wait 1.1", "tap ultrasoundCloseBtn", "wait 0.1" },
	};

	/// <summary>
	/// This check runs after a station to confirm that the next tool in the table has become
	/// draggable.
	/// </summary>
	static bool HasDrag(string name) => Phone.Find(name).GetComponent<Drag>() != null;

	[Fact]
	public void TheWholeExamEndsInTheMapAndNextWaitsForEveryStep()
	{
		var phone = new Phone().Run("load 1", "wait 0.1");
		// Counting from 1 lets the switch cases match station numbers; station 7 has no case and
		// is checked after the loop.
		for (int step = 1; step <= steps.Length; step++)
		{
			// This is checked before every station, so next must stay hidden and inactive until
			// all seven have run.
			Assert.False(Phone.Shown("nextBtn") || Phone.Works("nextBtn"));
			phone.Run(steps[step - 1]);
			switch (step)
			{
				case 1:
					Phone.Near(-2.081648f, Phone.At("BPMachineTool").x);
					Assert.Equal(5, phone.Count("[sound] BLOOD PRESSURE CHECKER"));
					Assert.False(Phone.Shown("BPMachineTool") || Phone.Shown("BPAnim"));
					Phone.Near(-2.272725f, Phone.At("Stetho_tool").x);
					Assert.True(HasDrag("Stetho_tool"));
					break;
				case 2:
					Assert.Equal(7, phone.Count("[sound] STETHOSCOPE"));
					Assert.False(Phone.Shown("Stetho_tool"));
					Assert.True(HasDrag("PyodeneCotton"));
					break;
				case 3:
					Assert.True(Phone.Shown("PyodeneBtn") && phone.Printed("[sound] Positive"));
					Assert.True(Phone.Alpha("PyodeneLiquid") > 1f);
					Assert.True(HasDrag("Injection_btn"));
					break;
				case 4:
					Assert.Equal("bloodTakingAnimR", Phone.Find("InjectionButton").GetComponent<tk2dSpriteAnimator>().clip);
					Assert.True(Phone.Alpha("bloodInTray") >= 1f && Phone.Shown("inj_cell6") && Phone.Shown("inj_ring"));
					Assert.False(Phone.Works("backBtn"));
					break;
				case 5:
					Assert.False(Phone.Shown("inj_cell1") || Phone.Shown("inj_ring"));
					Assert.True(Phone.Works("backBtn") && Phone.Works("ECG_Shadow"));
					break;
				case 6:
					Assert.Equal(3, phone.Count("[sound] ECG"));
					Phone.Near(3.468264f, Phone.At("ECGMachine").x);
					Assert.True(HasDrag("ultrasound_tool"));
					break;
			}
		}
		// From here on, all seven stations have run.
		Assert.True(Phone.Find("ultrasoundbaby").GetComponent<tk2dSpriteAnimator>().clip == "US_bayAnim");
		Assert.True(Phone.Shown("nextBtn") && Phone.Works("nextBtn"));
		Assert.True(Phone.Alpha("ECG_Black") == 1f && !Phone.Works("ECG_Shadow"));
		// Next loads level 2 with goToScene 2, and the map moves on to scene 3 after its wait, as
		// in the route-2 row of MenuTests.
		phone.Run("tap nextBtn");
		Assert.Equal(2, Phone.Level);
		Assert.Equal(2, GameManager.Instance.goToScene);
		phone.Run("wait 4.2");
		Assert.Equal(3, Phone.Level);
	}

	[Fact]
	public void TheCellsWaitForTheBloodSample()
	{
		// The ring is dragged before any earlier station has run, so ECG_Shadow must stay
		// inactive, unlike after station 5 of the full run.
		new Phone().Run("load 1", "wait 1", "drag inj_ring 1.2 2.2", "release", "wait 1.5");
		Assert.False(Phone.Works("ECG_Shadow"));
	}

	[Fact]
	public void APressedToolLiftsAndSlidesBackWhenReleased()
	{
		// Without a release, the tool is shown while its button stays hidden.
		var phone = new Phone().Run("load 1", "drag BPMachineTool 0 -2");
		Assert.True(Phone.Shown("BPMachineTool") && !Phone.Shown("BPMachineBtn"));
		phone.Run("release", "wait 1.1");
		Phone.Near(-2.272725f, Phone.At("BPMachineTool").x);
		Assert.True(!Phone.Shown("BPMachineTool") && Phone.Shown("BPMachineBtn"));
	}

	[Fact]
	public void ReleasingTheSwabPartWayShowsItsButtonAgain()
	{
		// The first two stations make the swab draggable; it is then dragged to 0 -2 instead of
		// -1.6 -0.6 and released part way, and no line may start with "[error]".
		var phone = new Phone().Run("load 1").Run(steps[0]).Run(steps[1]).Run("drag PyodeneCotton 0 -2", "release", "wait 1.2");
		Assert.True(Phone.Shown("PyodeneBtn") && !Phone.Shown("PyodeneCotton"));
		Assert.DoesNotContain(phone.Lines, l => l.StartsWith("[error]"));
	}

	[Fact]
	public void BackClearsTheToolFlagsAndReturnsToTheMenu()
	{
		// Back is tapped after the blood pressure station, so the flag it set must be cleared on
		// the way to level 0.
		new Phone().Run("load 1").Run(steps[0]).Run("tap backBtn");
		Assert.Equal(0, Phone.Level);
		Assert.False(GameManager.Instance.isBPTool);
	}
}
