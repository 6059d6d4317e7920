/*
 * Checks how TruckDumper sets the motor speed of the crane's first wheel joint in scene2. The
 * speed depends on the arrow input, the slope, the start and end markers and the first-collider
 * flag, and is checked after one frame or a few.
 */
using UnityEngine;
using Xunit;

/// <summary>TruckDumper's motor rules, in scene2 as the level places the crane.</summary>
public class TruckTests : GameTest
{
	public TruckTests()
	{
		Scenes.Load("scene2");
	}

	static float Motor => GameObject.Find("crane").GetComponents<WheelJoint2D>()[0].motor.motorSpeed;

	[Fact]
	public void GasAndReverseChange500ASecondWithin150AndTheBrakeOverridesThem()
	{
		Do("down right");
		// One frame of gas adds 500 a second times the frame time; reading 10 here means a frame
		// lasts 0.02 s.
		Near(10, Motor);
		Do("wait 1");
		Assert.Equal(150, Motor);
		Do("down left");
		Near(140, Motor);
		Do("up left");
		Near(80, Motor);
		Do("wait 0.1");
		Assert.Equal(0, Motor);
	}

	[Fact]
	public void TheSlopeTermComesOffTheThrottle()
	{
		At("crane").Rotate(new Vector3(0, 0, 10));
		Do("down right");
		// At 10° the slope term takes 9.81 × sin 10° × 80, about 136, off the 500, so one 0.02 s
		// frame gives about 7.3.
		Near((500 - 9.81f * Mathf.Sin(10 * Mathf.PI / 180) * 80) * Time.deltaTime, Motor);
	}

	[Fact]
	public void GoingForwardWithNoInputSlowsByItself()
	{
		Do("down left", "wait 0.18");
		Near(-100, Motor);
		GameObject.Find("crane").GetComponent<TruckDumper>().dir = 0;
		Do("wait 0.1");
		// Starting from -100 with no input, the speed moves 50 toward 0 in 0.1 s.
		Near(-50, Motor);
	}

	[Fact]
	public void PastStartBannerOrLeftOfEndingTheThrottleOnlyBrakes()
	{
		Do("down right", "wait 0.18");
		At("StartBanner").position = new Vector3(-1, 0);
		Do("wait 0.02");
		Near(50, Motor);
		At("StartBanner").position = new Vector3(40, 0);
		Do("down left", "wait 0.18");
		Near(-50, Motor);
		At("Ending").position = new Vector3(1, 0);
		Do("wait 0.02");
		Near(-10, Motor);
	}

	[Fact]
	public void FirstColliderBrakesTheTruck()
	{
		Do("down right", "wait 0.18");
		GameManager.Instance.firstcollider = true;
		Do("wait 0.04");
		Assert.False(GameManager.Instance.firstcollider);
		Near(70, Motor);
	}
}
