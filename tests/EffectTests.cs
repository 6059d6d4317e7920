/*
 * Checks the small effect components one at a time. Each is added to a new object or attached
 * through the engine, time is run forward with wait commands, and the transform, material or flag
 * it drives is compared with the value expected at that moment.
 */
using UnityEngine;
using Xunit;

/// <summary>The effects, each placed on a blank object as a scene places it.</summary>
public class EffectTests : GameTest
{
	/// <summary>
	/// Adds T to a new object named name and returns that object's transform, so a test can read
	/// the position, rotation or scale the component drives.
	/// </summary>
	static Transform Place<T>(string name) where T : Component => new GameObject(name).AddComponent<T>().transform;

	[Fact]
	public void RotationSpinsOneWayAndLoprotTurnsThreeTimesThenAgain()
	{
		var spin = Place<Rotation>("spin");
		var turn = Place<loprot>("turn");
		Do("wait 1");
		Near(345, spin.localEulerAngles.z, 0.1f);
		Do("wait 5");
		Near(245, spin.localEulerAngles.z, 0.1f);
		Near(180, turn.localEulerAngles.z, 0.1f);
		Do("wait 6.5");
		Near(45, turn.localEulerAngles.z, 0.1f);
	}

	[Fact]
	public void ScaleBtnEffectPulsesAndUpArrowEffectBobs()
	{
		var pulse = Place<ScaleBtnEffect>("pulse");
		var arrow = new GameObject("arrow").transform;
		arrow.position = new Vector3(2, 1, 5);
		arrow.gameObject.AddComponent<UpArrowEffect>();
		// Two full rounds show that the pulse and the bob come back and repeat: scale 1.1 and y
		// 1.2 at each half second, then 1 and 1 at each whole second.
		for (int i = 0; i < 2; i++)
		{
			Do("wait 0.5");
			Near(1.1f, pulse.localScale.x);
			Near(1.2f, arrow.position.y);
			// The arrow was placed at z 5, so this shows the effect writes z as 0 while it moves
			// y.
			Assert.Equal(0, arrow.position.z);
			Do("wait 0.5");
			Near(1, pulse.localScale.x);
			Near(1, arrow.position.y);
		}
	}

	[Fact]
	public void SlideEffectTurnsAfterHalfASecondThenGoes()
	{
		var slide = new GameObject("slide");
		Engine.Attach(slide, new SlideEffect(90, 1, 0, "z"));
		Do("wait 0.4");
		Assert.False(SlideEffect.isSlideEffectDone);
		Assert.Equal(0, slide.transform.localEulerAngles.z);
		Do("wait 0.6");
		// By one second the half-second wait is over, and the turn toward 90 is under way but not
		// finished.
		Assert.InRange(slide.transform.localEulerAngles.z, 1, 89);
		Do("wait 0.6");
		Near(90, slide.transform.localEulerAngles.z);
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Empty(slide.GetComponents<SlideEffect>());
		// At 10°/s the turn outlasts the time; the component waits for it, so the flag is set again.
		Engine.Attach(slide, new SlideEffect(0, 1, 10, "z"));
		// Going from 90 down to 0 at 10° a second takes 9 s after the half-second wait. So at 2 s
		// the flag is still false, and by 10 s in all it is true and the component is gone.
		Do("wait 2");
		Assert.False(SlideEffect.isSlideEffectDone);
		Do("wait 8");
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Empty(slide.GetComponents<SlideEffect>());
	}

	[Fact]
	public void ScrollScriptMovesAndBgScrolllingRunsTheOffsetThenPutsItBack()
	{
		var scroll = Place<ScrollScript>("scroll");
		var bg = new GameObject("bg").AddComponent<bgScrollling>();
		bg.speed = 0.1f;
		var material = bg.GetComponent<Renderer>().sharedMaterial;
		material.SetTextureOffset("_MainTex", new Vector2(0.7f, 0));
		Do("wait 1");
		Near(-3, scroll.position.x);
		// The offset follows the clock at 0.1 a second, one engine step behind, wrapped into 0 to
		// 1 by Mathf.Repeat; the 0.7 set above plays no part in it.
		Near(Mathf.Repeat((Time.time - Engine.Step) * 0.1f, 1), material.GetTextureOffset("_MainTex").x, 1e-4f);
		foreach (var name in new[] { "collision", "partical1" })
		{
			Assert.True(Playing(name));
			Assert.Equal(50, GameObject.Find(name).GetComponent<Renderer>().sortingOrder);
		}
		// Disabling puts back the 0.7 offset that was on the shared material before the scroll
		// ran.
		bg.enabled = false;
		Near(0.7f, material.GetTextureOffset("_MainTex").x, 1e-6f);
	}

	[Fact]
	public void SmoothFollow2DKeepsTheTargetAtViewport04And043()
	{
		var follow = Place<SmoothFollow2D>("camera").GetComponent<SmoothFollow2D>();
		follow.target = new GameObject("target").transform;
		follow.target.position = new Vector3(3, 2, 10);
		Do("wait 0.02");
		var point = follow.GetComponent<Camera>().WorldToViewportPoint(follow.target.position);
		Near(0.4f, point.x, 1e-4f);
		Near(0.43f, point.y, 1e-4f);
	}

	[Fact]
	public void RotateAxixTurnsWithThePointerKeepingTheGrabAngle()
	{
		var wheel = Place<RotateAxix>("wheel");
		wheel.Rotate(new Vector3(0, 0, 30));
		var camera = Camera.main;
		// The wheel stands at the origin, so the pointer at (1, 1) grabs it at 45°. Dragging to
		// (0, 1) is 90°, a turn of 45 on top of the 30 it already had, giving 75.
		Input.mousePosition = camera.WorldToScreenPoint(new Vector3(1, 1));
		wheel.gameObject.SendMessage("OnMouseDown");
		Input.mousePosition = camera.WorldToScreenPoint(new Vector3(0, 1));
		wheel.gameObject.SendMessage("OnMouseDrag");
		Near(75, wheel.localEulerAngles.z);
	}
}
