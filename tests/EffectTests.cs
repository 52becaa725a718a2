/*
 * Plays the game level frame by frame and reads back materials and transforms to check the effect
 * scripts. It covers the looping and play-once sprite sheets' tile offsets, the chaser's waypoints
 * and its straight-line step, the selection ring's pulsing grey, and the star's flight, size cap,
 * fade and removal.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class EffectTests
{
	static Material MaterialOf(string name) { return Session.Find(name).renderer.material; }

	static void OpenGame()
	{
		Session.StartMenu();
		Session.Load("game");
	}

	[Fact]
	public void SpriteSheetLoopsRowByRowFromTheTopLeftTile()
	{
		OpenGame();
		Player.Run(0.5f);
		Material sheet = MaterialOf("SpriteSheet");
		// The tile index is expected to be (int)(time × 10) mod 8. Index 5 is column 5 % 4 = 1 (x
		// 0.25) on the second row (y 0); index 3 later is column 3 (x 0.75) on the top row (y
		// 0.5).
		Assert.Equal(5, (int)(Time.time * 10));
		Assert.Equal((0.25f, 0f), (sheet.mainTextureOffset.x, sheet.mainTextureOffset.y));
		Assert.Equal((0.25f, 0.5f), (sheet.mainTextureScale.x, sheet.mainTextureScale.y));
		Player.Run(0.6f);
		Assert.Equal(3, (int)(Time.time * 10) % 8);
		Assert.Equal((0.75f, 0.5f), (sheet.mainTextureOffset.x, sheet.mainTextureOffset.y));
	}

	[Fact]
	public void SheetThatPlaysOnceRestsOnTheFirstTileUntilItsDelayHasPassed()
	{
		OpenGame();
		Material sheet = MaterialOf("SpriteSheetOnce");
		Player.Run(0.25f);
		Assert.Equal((0.5f, 0.5f), (sheet.mainTextureOffset.x, sheet.mainTextureOffset.y));
		Player.Run(0.45f);
		// After about 0.7 s in all, the sheet must have finished its one pass. It should rest on
		// the top-left tile for the next five seconds, then leave it again at some point within
		// the fourteen seconds after.
		for (int i = 0; i < 5 * 60; i++)
		{
			Player.Frame();
			Assert.Equal((0f, 0.5f), (sheet.mainTextureOffset.x, sheet.mainTextureOffset.y));
		}
		bool replayed = false;
		for (int i = 0; i < 14 * 60; i++)
		{
			Player.Frame();
			replayed |= sheet.mainTextureOffset.x > 0;
		}
		Assert.True(replayed);
	}

	[Fact]
	public void ChaserCollectsItsPathAndIsDestroyedOnceWithinRangeAndNotBefore()
	{
		OpenGame();
		GameObject chaser = Session.Find("Chaser");
		Transform victim = Session.Find("Victim").transform;
		// waypoints is private, so it is read by reflection.
		Transform[] waypoints = (Transform[])typeof(preciseMover).GetField("waypoints", BindingFlags.Instance | BindingFlags.NonPublic)
			.GetValue(chaser.GetComponent<preciseMover>());
		Assert.Equal(new[] { "Waypoint_1", "Waypoint_2" }, System.Array.ConvertAll(waypoints, waypoint => waypoint.gameObject.name));

		float distance = float.MaxValue;
		// Runs at most 600 frames, ten seconds, until the chaser is gone. Each pass first checks
		// that the squared distance after the previous frame was still above 0.5. The chaser must
		// therefore vanish in the very frame that distance first reaches 0.5 or less.
		for (int i = 0; i < 600 && Session.Find("Chaser") != null; i++)
		{
			Assert.True(distance > 0.5f);
			Player.Frame();
			distance = (chaser.transform.position - victim.position).sqrMagnitude;
		}
		Assert.Null(Session.Find("Chaser"));
		Assert.True(distance <= 0.5f);
	}

	[Fact]
	public void ChaserInDirectModeMovesStraightAtItsVictim()
	{
		OpenGame();
		preciseMover chaser = Session.Find("Chaser").GetComponent<preciseMover>();
		chaser.smoothFollow = false;
		Vector3 before = chaser.transform.position;
		Player.Frame();
		Vector3 step = chaser.transform.position - before;
		// A speed of 1.5 a second for one frame is a step of 0.025 toward the victim. From (-6,
		// -6) to (-4, -3) the direction is (2, 3)/√13, so the step is about (0.01387, 0.02080).
		Vector3 expected = (Session.Find("Victim").transform.position - before).normalized * (1.5f * Player.FrameSeconds);
		Assert.Equal(expected.x, step.x, 5);
		Assert.Equal(expected.z, step.z, 5);
		Vector3 facing = chaser.transform.rotation * Vector3.forward;
		Assert.Equal(expected.normalized.x, facing.x, 4);
		Assert.Equal(expected.normalized.z, facing.z, 4);
	}

	[Fact]
	public void SelectionRingPulsesGreyBetweenPointThreeAndOne()
	{
		OpenGame();
		Material ring = MaterialOf("SelectionCircle");
		Player.Run(0.5f);
		// The grey should rise at 1.1 a second from 0.3 and fall back after a rise of 0.7. At time
		// 0.5 it is 0.3 + 0.55 = 0.85; at time 1.0 it is 0.3 + 1.4 - 1.1 = 0.6.
		Assert.Equal(0.3f + Time.time * 1.1f, ring.color.r, 4);
		Player.Run(0.5f);
		Assert.Equal(0.3f + 1.4f - Time.time * 1.1f, ring.color.r, 4);
		Assert.Equal((ring.color.r, ring.color.r, 1f), (ring.color.g, ring.color.b, ring.color.a));
	}

	[Fact]
	public void StarShowsItsPointFliesGrowsCappedAndGoesAboutTwoSecondsAfterArriving()
	{
		OpenGame();
		GameObject star = Session.Find("Star");
		Assert.Equal("5", Session.Find("StarText").GetComponent<TextMesh>().text);
		Vector3 destination = new Vector3(0, 1, 1.3f);
		float near = -1;
		for (int i = 0; i < 600 && Session.Find("Star") != null; i++)
		{
			Player.Frame();
			// near is the first time the star comes within 2.5 of its destination. Its removal is
			// expected about two seconds after that.
			if (near < 0 && Vector3.Distance(star.transform.position, destination) < 2.5f) near = Time.time;
			Assert.True(star.transform.localScale.x <= 3.3f && star.transform.localScale.z <= 3.3f);
		}
		Assert.Equal(0, star.transform.position.x, 4);
		Assert.Equal(1.3f, star.transform.position.z, 4);
		Assert.Equal((3.3f, 3.3f), (star.transform.localScale.x, star.transform.localScale.z));
		Assert.True(star.renderer.material.color.a < 1);
		Assert.InRange(Time.time - near, 1.99f, 2.01f);
	}
}
