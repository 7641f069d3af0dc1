/*
 * Unit checks of single game scripts, each set up on bare objects built with "new name x y [w h]"
 * and "add name Script [field=value]" steps. Time is moved forward with waits, and the checks read
 * back positions, alpha values, z angles and printed lines. Several tests also set GameManager
 * fields by hand to put a script into the state it expects. Blinks and Z are shared helpers for
 * alpha timelines and z angles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ComponentTests
{
	static float Z(string name) => Phone.Find(name).transform.localEulerAngles.z;

	[Fact]
	public void DragFollowsTheFingerAndSlidesBackButToysStay()
	{
		var phone = new Phone().Run("new ball 0 0 1 1", "add ball Drag", "drag ball 1 2");
		// While held, the object sits exactly under the finger.
		Assert.Equal(new Vector3(1f, 2f, 0f), Phone.At("ball"));
		phone.Run("release", "wait 0.5");
		// Halfway through the slide back, 0.5 s after release, it is somewhere between the drop
		// point and the start. It reaches the start by about 1.05 s.
		Assert.InRange(Phone.At("ball").x, 0.3f, 0.7f);
		phone.Run("wait 0.55");
		Assert.Equal(Vector3.zero, Phone.At("ball"));
		// An object whose name begins with "toy" stays where it was dropped instead of sliding
		// back.
		phone.Run("new toybear 0 0 1 1", "add toybear Drag", "drag toybear 1 2", "release", "wait 1.1");
		Assert.Equal(new Vector3(1f, 2f, 0f), Phone.At("toybear"));
	}

	[Fact]
	public void DragBlinksTheDropperHint()
	{
		var phone = new Phone().Run("new dropIndicator 0 2", "add dropIndicator tk2dSprite", "new dropperBtn 0 0", "add dropperBtn tk2dSprite",
			"new dropperTool 0 0 1 1", "add dropperTool tk2dSprite", "add dropperTool Drag", "drag dropperTool 1 1");
		Assert.True(Phone.Shown("dropIndicator") && Phone.Shown("dropperTool") && !Phone.Shown("dropperBtn"));
		// The waits add up, so the alpha is 1 at once, 0 at 0.3 s, 1 at 0.6 s and 0 again at 1.6
		// s.
		Blinks(phone, "dropIndicator", ("0", 1f), ("0.3", 0f), ("0.3", 1f), ("1", 0f));
	}

	[Fact]
	public void ToolTogglesLeaveAnObjectThatIsNoToolAlone()
	{
		var phone = new Phone().Run("new box 0 0 1 1", "add box tk2dSprite", "add box ButtonToolToggle", "add box ToolBtnToggle", "wait 0.1");
		Assert.True(Phone.Shown("box"));
		Assert.DoesNotContain(phone.Lines, l => l.StartsWith("[error]"));
	}

	/// <summary>Waits each step and checks the sprite's alpha after it.</summary>
	static void Blinks(Phone phone, string name, params (string wait, float alpha)[] steps)
	{
		foreach ((string wait, float alpha) in steps)
		{
			phone.Run("wait " + wait);
			Assert.Equal(alpha, Phone.Alpha(name));
		}
	}

	[Fact]
	public void DragHandleMovesOnlyUpAndDownInsideItsBand()
	{
		// The handle starts at y = -2 and its x is never changed by dragging.
		var phone = new Phone().Run("new handle 0.09928334 -2 0.5 0.5", "add handle DragHandle", "drag handle 2 -2.5");
		Assert.Equal(new Vector3(0.09928334f, -2.5f, 0f), Phone.At("handle"));
		phone.Run("drag handle 2 -4");
		// Dragged far down to y = -4, it is held near the bottom of its band, between -3.03 and
		// -2.8.
		Assert.InRange(Phone.At("handle").y, -3.030296f, -2.8f);
		phone.Run("drag handle 0 0");
		// Dragged up to 0, it is held near the top of the band, between -1.6 and -1.38.
		Assert.InRange(Phone.At("handle").y, -1.6f, -1.380335f);
		Assert.Equal(0.09928334f, Phone.At("handle").x);
	}

	[Fact]
	public void DragLineGrowsAlongTheDrag()
	{
		new Phone().Run("new pen 0 0 0.5 0.5", "add pen DragLine", "drag pen 1 1");
		LineRenderer line = Phone.Find("pen").GetComponent<LineRenderer>();
		// Ten points run from a tenth of the way, (0.1, 0.1), to the finger at (1, 1). They are
		// compared as text rather than as exact Vector3 values.
		Assert.Equal(10, line.positionCount);
		Assert.Equal(new Vector3(0.1f, 0.1f, 0f).ToString(), line.GetPosition(0).ToString());
		Assert.Equal(new Vector3(1f, 1f, 0f).ToString(), line.GetPosition(9).ToString());
	}

	[Fact]
	public void DragColorLeavesAMaskOnEveryDragFrame()
	{
		new Phone().Run("new MaskClone", "new DepthMask 0 -3", "add DepthMask tk2dSprite", "new brush 0 0 0.5 0.5", "add brush DragColor",
			"drag brush 1 1", "wait 0.1");
		Transform clones = Phone.Find("MaskClone").transform;
		// Sixteen DepthMask copies end up under MaskClone, and the last one sits at the finger.
		Assert.Equal(16, clones.childCount);
		Assert.Equal(new Vector3(1f, 1f, 0f), clones.children[15].position);
		Assert.Equal("DepthMask(Clone)", clones.children[0].name);
	}

	[Fact]
	public void DragCornDropsThePilesStageByStageAndEndsWithTheReward()
	{
		var phone = new Phone().Run("new IndicationHand", "new Clickcorn", "add Clickcorn AudioSource", "new CornFall",
			"new CornFallBowl1 0 -1", "new CornFallBowl2 0 -1", "new CornFallBowl3 0 -1", "new Nuggets", "add Nuggets ParticleSystem",
			"new CompleteSound", "add CompleteSound AudioSource", "new GreatJob", "new greatjob", "new forward", "new spoon 0 0 0.5 0.5", "add spoon DragCorn");
		GameManager game = GameManager.Instance;
		game.greatjob = Phone.Find("greatjob");
		game.forward = Phone.Find("forward");
		game.greatjob.SetActive(false);
		game.forward.SetActive(false);
		// Each stage's first corn lands 0.1 higher than the one before, starting from -0.714322.
		float[] heights = { -0.714322f, -0.614322f, -0.514322f };
		for (int stage = 1; stage <= 3; stage++)
		{
			phone.Run("new pile" + stage, "new corn" + stage + "a 1 1 in pile" + stage, "add corn" + stage + "a BoxCollider2D",
				"new corn" + stage + "b 2 1 in pile" + stage, "add corn" + stage + "b BoxCollider2D");
			// Before each stage, the pile and the stage flags are set directly on GameManager, the
			// way the scene would set them.
			game.currentcorn = Phone.Find("pile" + stage);
			game.readytopress = true;
			game.corn1 = stage == 1;
			game.corn2start = stage == 2;
			game.corn3start = stage == 3;
			phone.Run("drag spoon 1 1", "release", "wait 1.6");
			// Dropping only one corn of the pile keeps readytopress set. The second drop empties
			// the pile and clears it.
			Assert.True(game.readytopress);
			Assert.Equal(heights[stage - 1], Phone.At("corn" + stage + "a").y);
			phone.Run("drag spoon 2 1", "release", "wait 1.6");
			Assert.False(game.readytopress);
			Assert.Equal(0, game.currentcorn.transform.childCount);
		}
		Assert.True(game.corn2 && game.corn3 && !game.corn1 && !game.corn2start && !game.corn3start);
		Assert.Null(Phone.Find("IndicationHand"));
		Assert.True(phone.Printed("[sound] Clickcorn") && phone.Printed("[sound] CompleteSound"));
		Assert.True(game.greatjob.activeSelf && game.forward.activeSelf && Phone.Find("Nuggets").particleSystem.isPlaying);
		Assert.Equal(50, Phone.Find("Nuggets").renderer.sortingOrder);
		// Once the third pile is empty, the hint is removed, the sounds play, the reward objects
		// are shown and the third bowl is moved off to x = -10.
		Assert.Equal(-10f, Phone.At("CornFallBowl3").x);
	}

	[Fact]
	public void BlinkEffectsCycleTheSpriteAlpha()
	{
		// After one frame both sprites are fully transparent.
		var phone = new Phone().Run("new star", "add star tk2dSprite", "add star BlinkEffect", "new eye", "add eye tk2dSprite", "add eye Blinkeye", "wait 0.0167");
		Assert.True(Phone.Alpha("star") == 0f && Phone.Alpha("eye") == 0f);
		// The star switches alpha about every 0.0333 s. The eye stays closed for about 2 s, then
		// opens for only a short moment.
		Blinks(phone, "star", ("0.0333", 1f), ("0.0333", 0f));
		Blinks(phone, "eye", ("1.9", 0f), ("0.05", 1f), ("0.1", 0f));
	}

	[Fact]
	public void ButtonEffectRocksBetweenFiveAndMinusFiveDegrees()
	{
		var phone = new Phone().Run("new rocker", "add rocker ButtonEffect");
		var angles = new List<float>();
		// Sixty steps of about 1/60 s each cover at least one full swing, so both exact limits are
		// seen.
		for (int frame = 0; frame < 60; frame++)
		{
			phone.Run("wait 0.0167");
			angles.Add(Z("rocker"));
		}
		Assert.Equal(5f, angles.Max());
		Assert.Equal(-5f, angles.Min());
	}

	[Fact]
	public void CloudEffectGoesOutAndBackThenRemovesItself()
	{
		var phone = new Phone().Run("new cloud 0.1683205 -5.829978", "add cloud CloudEffect", "wait 1.52");
		// After 1.52 s the cloud has risen to y = -0.41. After another 1.5 s it is back at its
		// start, and the CloudEffect component has removed itself.
		Assert.Equal(-0.41f, Phone.At("cloud").y);
		phone.Run("wait 1.5");
		Assert.Equal(-5.829978f, Phone.At("cloud").y);
		Assert.Null(Phone.Find("cloud").GetComponent<CloudEffect>());
	}

	[Fact]
	public void RandomMovementWandersInsideItsBox()
	{
		// The box edges are set as field values on the add step.
		var phone = new Phone().Run("new bug", "add bug RandomMovement minWidth=-1 maxWidth=1 minHeight=-2 maxHeight=2");
		var seen = new HashSet<string>();
		for (int i = 0; i < 40; i++)
		{
			phone.Run("wait 0.25");
			Vector3 at = Phone.At("bug");
			Assert.True(at.x >= -1f && at.x <= 1f && at.y >= -2f && at.y <= 2f);
			seen.Add(at.ToString());
		}
		// Of 40 samples 0.25 s apart, more than 20 distinct positions show that the object keeps
		// moving and does not park at one point.
		Assert.True(seen.Count > 20);
	}

	[Fact]
	public void SelectionSceneSlidesTheTitleAndSpaIn()
	{
		new Phone().Run("new title 0 7", "new spa 6 0", "new selection", "add selection SelectionScene", "wait 2.6");
		Assert.Equal(2.966244f, Phone.At("title").y);
		Assert.Equal(-2.497787f, Phone.At("spa").x);
	}

	[Fact]
	public void SSButtonRaisesItsEventOnAReleaseInsideItsRect()
	{
		// The short wait lets the button's setup run before the handler is attached.
		var phone = new Phone().Run("new ssbtn 0 0 1 1", "add ssbtn tk2dSprite", "add ssbtn SSButton", "new elsewhere 2 3", "wait 0.1");
		int clicks = 0;
		Phone.Find("ssbtn").GetComponent<SSButton>().TouchDown_Click_Event += () => clicks++;
		phone.Run("tap elsewhere");
		Assert.Equal(0, clicks);
		phone.Run("tap ssbtn");
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void FSCMainScriptMasksOnlyInsideItsRectAndSlidesCongo()
	{
		var phone = new Phone().Run("new DepthMask 0 -4", "new EatSound", "add EatSound AudioSource", "new congo -5 0", "new fsc", "add fsc FSCMainScript",
			"new injBtn 2 4 0.5 0.5", "add injBtn tk2dButton targetObject=fsc messageName=onInjection", "wait 0.1");
		FSCMainScript script = Phone.Find("fsc").GetComponent<FSCMainScript>();
		// A point outside the script's rect, x = 2.5, makes no DepthMask copy. A point inside it
		// makes one at exactly that point and plays EatSound once.
		script.AddMask(2.5f, 0f);
		Assert.DoesNotContain(UnityEngine.Host.objects, o => o.name == "DepthMask(Clone)");
		script.AddMask(0.5f, 1f);
		Assert.Equal(new Vector3(0.5f, 1f, 0f), Phone.Find("DepthMask(Clone)").transform.position);
		Assert.Equal(1, phone.Count("[sound] EatSound"));
		// The tk2dButton sends onInjection to the fsc object. Congo slides in to x = 0 within 0.65
		// s and back to -5 after another 3 s.
		phone.Run("tap injBtn", "wait 0.65");
		Assert.Equal(0f, Phone.At("congo").x);
		phone.Run("wait 3");
		Assert.Equal(-5f, Phone.At("congo").x);
	}
}
