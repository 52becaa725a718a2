/*
 * Counts the "ad" lines printed to check the ads. Each AdManager index should wait its own delay
 * before printing exactly one, index 4 should print none, and a forced ad should wait the seconds
 * given. Also checks that tapping JaavidIran shows its toast on the sixth tap and never again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests
{
	static int Ads() { return Player.printed.Count(line => line == "ad"); }

	[Fact]
	public void GameSceneShowsItsAdAfterThreeSecondsAndNotBefore()
	{
		Session.StartMenu();
		Session.Load("game");
		// 2.95 s is 177 frames, three short of three seconds; the following 0.1 s adds 6 frames.
		Player.Run(2.95f);
		Assert.Equal(0, Ads());
		Player.Run(0.1f);
		Assert.Equal(1, Ads());
	}

	[Theory]
	[InlineData(0, 8f)]
	[InlineData(2, 3f)]
	[InlineData(3, 3f)]
	[InlineData(4, 0f)]
	public void EachIndexWaitsItsOwnDelayAndIndexFourShowsNone(int index, float delay)
	{
		Session.StartMenu();
		Session.Load("credit");
		new GameObject("AdManager").AddComponent<AdManager>().index = index;
		// For index 4, -0.05 s rounds to -3 frames, so no frame runs before the first check.
		Player.Run(delay - 0.05f);
		Assert.Equal(0, Ads());
		Player.Run(20);
		Assert.Equal(delay > 0 ? 1 : 0, Ads());
	}

	[Fact]
	public void ForcedAdWaitsItsDelay()
	{
		Session.StartMenu();
		Session.Load("credit");
		new GameObject("Caller").AddComponent<selfDestroy>().StartCoroutine(AdManager.showAdForced(1));
		Player.Run(0.95f);
		Assert.Equal(0, Ads());
		Player.Run(0.1f);
		Assert.Equal(1, Ads());
	}
}

public class SecretMottoTests
{
	[Fact]
	public void SixthTapOnTheSecretPartShowsTheMottoOnce()
	{
		Session.StartMenu();
		for (int i = 0; i < 5; i++) Scenes.Tap("JaavidIran");
		Assert.DoesNotContain("toast Jaavid Iran", Player.printed);
		for (int i = 0; i < 3; i++) Scenes.Tap("JaavidIran");
		Assert.Single(Player.printed, "toast Jaavid Iran");
	}
}
