/*
 * Plays each level's scene with the taps, touches, drags and waits a player would give. It checks
 * which buttons are enabled, where objects end up and which effects run, and that the last step
 * either loads the next scene or stores an unlock in PlayerPrefs before returning to scene1.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void Level1BreaksFourRocksThenNextLoadsScene3()
	{
		Scenes.Load("scene2");
		// In each round, driving right into zone zi turns the arrows off and jeck on. Tapping jeck
		// disables the zone and starts smoke, dust and engine sound, and touching rocki starts its
		// fade, which ends after 13 s with the handle back at 0.
		for (int i = 1; i <= 4; i++)
		{
			Assert.True(On("right") && On("left"));
			Assert.False(On("jeck"));
			Do("down right", "touch z" + i + " crane");
			Assert.False(On("right") || On("left"));
			Assert.True(On("jeck"));
			Do("tap jeck", "wait 2");
			Assert.False(GameObject.Find("z" + i).GetComponent<BoxCollider2D>().enabled);
			Near(15, At("handle").localEulerAngles.z);
			Assert.True(Playing("smoke" + i) && Playing("dust"));
			Assert.True(GameObject.Find("eng2").GetComponent<AudioSource>().isPlaying);
			Assert.NotEqual(-1.638f, At("cuter").localPosition.y);
			Do("touch box rock" + i);
			Near(0.998f, Alpha("rock" + i), 1e-4f);
			Do("wait 13");
			// The range lets the fade step a hair below zero on its last frame.
			Assert.InRange(Alpha("rock" + i), -0.0021f, 0f);
			Assert.False(GameObject.Find("rock" + i).GetComponent<BoxCollider>().enabled);
			Near(0, At("handle").localEulerAngles.z);
			Assert.False(Playing("smoke" + i));
		}
		// Each round prints else once, while step8 appears only once across all four rounds.
		Assert.Equal(4, Count("else"));
		Assert.Equal(1, Count("step8"));
		Assert.True(On("next"));
		Assert.False(On("right"));
		Do("tap next");
		Assert.Equal("scene3", Scenes.Current);
	}

	[Fact]
	public void Level2DropsTheBaseThenNextLoadsScene4()
	{
		Scenes.Load("scene10");
		Do("tap base1", "wait 1.9");
		Assert.Equal(0, At("base1").position.y);
		Do("wait 0.1");
		Near(-0.56f, At("end").position.x);
		Near(0.4f, At("end").position.y);
		Assert.Equal(1, Alpha("Arrow1"));
		Do("tap base1", "wait 2");
		Near(0.1607f, At("base1").position.x);
		Near(-1.55f, At("base1").position.y);
		Assert.Equal(0, Alpha("Arrow1"));
		Assert.False(On("next"));
		Do("wait 2.1");
		Near(6.35f, At("end").position.y);
		Assert.True(On("next"));
		Do("wait 0.5");
		Assert.True(At("next").localScale.x > 1.01f);
		Do("tap next");
		Assert.Equal("scene4", Scenes.Current);
	}

	[Fact]
	public void Level3MendsTheRoadPartByPartThenUnlocksLevel4()
	{
		Scenes.Load("scene7");
		Do("wait 2");
		Near(7.74f, At("truck1").position.x);
		Do("down left", "wait 1", "up left");
		// Releasing left leaves the truck where it stopped; one more second does not move it.
		float x = At("truck1").position.x;
		Near(5.7f, x, 0.1f);
		Do("wait 1");
		Assert.Equal(x, At("truck1").position.x);
		Near(4.71f, At("tk2dCamera").position.x, 0.05f);
		for (int r = 1; r <= 6; r++) Do("clear r" + r);
		Do("wait 14");
		Near(-12.11f, At("truck1").position.x);
		Near(-6.58f, At("truck2").position.x);
		Do("tap jeckbtn", "wait 3.1");
		Near(42, At("jeck").localEulerAngles.z);
		Do("down right2", "wait 12", "wait 2");
		Near(13.94f, At("truck2").position.x);
		for (int n = 1; n <= 12; n++)
		{
			// Items 1 to 4, 9 and 10 wait on the left at -6.87, and the rest wait on the right at
			// 6.87 - 2.68 = 4.19. The camera sits at ±4.71 on the same side.
			float side = n <= 4 || n == 9 || n == 10 ? -1 : 1;
			Near(side * 6.87f - (side > 0 ? 2.68f : 0), At("item" + n).position.x);
			Near(side * 4.71f, At("tk2dCamera").position.x);
			Do("drag item" + n + " 3 3", "wait 1");
			Near(3, At("item" + n).position.x);
			// Dragging adds exactly one drag7 to the item, and dropping it at the origin removes
			// it again.
			Assert.Single(GameObject.Find("item" + n).GetComponents<drag7>());
			Do("drag item" + n + " 0 0");
			Assert.Empty(GameObject.Find("item" + n).GetComponents<drag7>());
			// Items 9 to 12 also need the ranch dragged and dropped, followed by a 7 s wait; the
			// other items wait 2.5 s.
			if (n >= 9)
			{
				Do("wait 1.2", "drag ranch 3 3", "wait 1");
				Near(3, At("ranch").position.x);
				Do("drag ranch 0 0", "wait 7");
			}
			else Do("wait 2.5");
		}
		Assert.True(On("next"));
		Do("tap next");
		Assert.Equal(1, PlayerPrefs.GetInt("level4_saves"));
		Assert.Equal("scene1", Scenes.Current);
	}

	[Fact]
	public void DriveToStopPicksUpLoadsThenUnlocksLevel2()
	{
		GameManager.Instance.counting = 5;
		Scenes.Load("scene11");
		// With counting preset to 5, loading the scene still leaves count at 1.
		Assert.Equal(1, GameManager.Instance.count);
		Do("down right", "touch handle load1");
		// Touching the handle with load1 puts load1 under the handle and turns off the load's
		// collider.
		Assert.Same(At("handle"), At("load1").parent);
		Assert.False(GameObject.Find("load1").GetComponent<BoxCollider>().enabled);
		Assert.True(Playing("pr1"));
		Do("touch z1 crane");
		Assert.False(On("right") || On("left"));
		Assert.False(GameObject.Find("z1").GetComponent<BoxCollider2D>().enabled);
		Do("wait 0.5");
		Assert.True(On("next"));
		Do("tap next");
		Assert.Equal(1, PlayerPrefs.GetInt("level2_saves"));
		Assert.Equal("scene1", Scenes.Current);
	}
}
