/*
 * Checks that the game level's Spark survives 89 frames and is gone after the 90th, 1.5 s at 60
 * frames a second.
 */
using UnityEngine;
using Xunit;

public class SelfDestroyTests
{
	[Fact]
	public void SparkIsRemovedOneAndAHalfSecondsAfterStartAndNotBefore()
	{
		Session.StartMenu();
		Session.Load("game");
		Player.Run(89 * Player.FrameSeconds);
		Assert.NotNull(Session.Find("Spark"));
		Player.Frame();
		Assert.Null(Session.Find("Spark"));
	}
}
