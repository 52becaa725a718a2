/*
 * Checks the game level's pause HUD. On load it should place the panel, remove the pause plane and
 * copy the saved soundEnabled. Pausing should stop time, mute and pause audio and show the plane;
 * unpausing should restore the earlier timeScale and volume. mainMenu's effect on the panel's x
 * tells which state it saw.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HudTests
{
	static hudManagaer OpenGame()
	{
		Session.Load("game");
		return Session.Find("HUD").GetComponent<hudManagaer>();
	}

	[Fact]
	public void WakePlacesThePanelHidesThePausePlaneAndFollowsSoundEnabled()
	{
		Session.StartMenu();
		PlayerPrefs.SetInt("soundEnabled", 0);
		OpenGame();
		Assert.Equal(0.72f, Session.Find("PauseHolder").transform.localPosition.x);
		Assert.Null(Session.Find("PausePlane"));
		Assert.False(hudManagaer.soundEnable);
	}

	[Fact]
	public void PauseStopsGameTimeSlidesThePanelInAndUnpauseRestoresBoth()
	{
		Session.StartMenu();
		hudManagaer hud = OpenGame();
		Assert.True(hudManagaer.soundEnable);
		Time.timeScale = 0.5f;
		hud.PauseGame();
		Assert.True(hud.IsGamePaused());
		Assert.True(AudioListener.pause);
		Assert.Equal(0, AudioListener.volume);
		Assert.NotNull(Session.Find("PausePlane"));
		Transform panel = Session.Find("PauseHolder").transform;
		hud.mainMenu();
		Assert.Equal(-1.335f, panel.localPosition.x, 4);

		// Ten paused seconds must not bring the game level's three-second ad.
		Player.Run(10);
		Assert.DoesNotContain("ad", Player.printed);

		hud.UnPauseGame();
		Assert.False(hud.IsGamePaused());
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.Null(Session.Find("PausePlane"));
		hud.mainMenu();
		Assert.Equal(-0.82125f, panel.localPosition.x, 4);
	}
}
