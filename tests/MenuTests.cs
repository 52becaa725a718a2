/*
 * Drives the main menu with taps and keys, then checks what it prints, saves and loads. It covers
 * each button's hover texture, the singleMode it saves and the level it opens, and the more-games,
 * support and reset buttons. It also covers first-run defaults and the slide-in, later visits, and
 * quitting on the back key.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Theory]
	[InlineData("Button_1", "Button_1", "startTex_hover", "game", 1, true)]
	[InlineData("Button_BG_1P", "Button_1", "startTex_hover", "game", 1, true)]
	[InlineData("Button_2", "Button_2", "start2Tex_hover", "game", 0, true)]
	[InlineData("Button_BG_2P", "Button_2", "start2Tex_hover", "game", 0, true)]
	[InlineData("Button_3", "Button_3", "helpTex_hover", "help", -1, false)]
	[InlineData("Button_4", "Button_4", "aboutTex_hover", "credit", -1, false)]
	[InlineData("Button_5", "Button_5", "optionsTex_hover", "options", -1, false)]
	public void ButtonShowsHoverClicksAndLoadsItsSceneAfterAFifthOfASecond(string button, string hovered, string texture, string scene, int singleMode, bool ad)
	{
		Session.StartMenu();
		// Set to -1 first so the test can tell whether a tap writes 1, writes 0 or leaves the
		// value alone.
		PlayerPrefs.SetInt("singleMode", -1);
		Scenes.Tap(button);
		Assert.Equal(texture, Session.TextureOf(hovered));
		Assert.Equal(singleMode, PlayerPrefs.GetInt("singleMode"));
		// 11 frames, about 0.183 s, is just short of a fifth of a second. The menu must still be
		// showing then, and the new level must be loaded within the next two frames.
		Player.Run(11 * Player.FrameSeconds);
		Assert.Equal("_menu", Application.loadedLevelName);
		Player.Frame();
		Player.Frame();
		Assert.Equal(scene, Application.loadedLevelName);
		string[] expected = ad ? new[] { "sound menuClickSfx", "ad", "level " + scene } : new[] { "sound menuClickSfx", "level " + scene };
		// Skip(1) drops "level _menu" from the start. The ad line comes between the click and the
		// new level only for the first two buttons.
		Assert.Equal(expected, Player.printed.Skip(1));
	}

	[Fact]
	public void MoreGamesClicksAndShowsAnAdAndSupportOpensTheFreeEditionsStorePage()
	{
		Session.StartMenu();
		Scenes.Tap("MoreGamesButton");
		Player.Frame();
		Scenes.Tap("support");
		// Exactly four lines: the level, the click, the ad, and then a store address ending in
		// "Free".
		Assert.Equal(new[] { "level _menu", "sound menuClickSfx", "ad" }, Player.printed.Take(3));
		Assert.Equal(4, Player.printed.Count);
		Assert.StartsWith("url market://details?id=", Player.printed.Last());
		Assert.EndsWith("Free", Player.printed.Last());
	}

	[Fact]
	public void ResetClearsEverySettingSoTheNextMenuWritesTheDefaultsAgain()
	{
		Session.StartMenu();
		PlayerPrefs.SetInt("soundEnabled", 0);
		PlayerPrefs.SetInt("bgIndex", 2);
		Scenes.Tap("RESET");
		// With InitOK gone, the next menu load writes the first-run defaults again, overwriting
		// the 0 and the 2 set above.
		Assert.False(PlayerPrefs.HasKey("InitOK"));
		Session.Load("_menu");
		Assert.Equal(1, PlayerPrefs.GetInt("soundEnabled"));
		Assert.Equal(0, PlayerPrefs.GetInt("bgIndex"));
	}
}

public class MenuIntroTests
{
	[Fact]
	public void FirstRunWritesDefaultsAndTheButtonsAndLogosSlideIntoPlace()
	{
		Session.StartMenu();
		Assert.Equal(1, PlayerPrefs.GetInt("InitOK"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundEnabled"));
		Assert.Equal(1, PlayerPrefs.GetInt("gfxEnabled"));
		Assert.Equal(0, PlayerPrefs.GetInt("bgIndex"));
		Assert.Equal(0, PlayerPrefs.GetInt("manualMove"));
		Assert.Equal("EN", PlayerPrefs.GetString("GAME_LANGUAGE"));
		Assert.Equal(1, PlayerPrefs.GetInt("singleMode"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(-1, Screen.sleepTimeout);
		// Button_5 starts at x -8 and fully transparent. After three seconds every button should
		// reach its finalPositionX of -2 at full alpha, and the logos should reach z 4.1 (from 8)
		// and -5 (from -7).
		Assert.Equal(-8, Session.Find("Button_5").transform.position.x);
		Assert.Equal(0, Session.Find("Button_5").renderer.material.color.a);

		Player.Run(3);
		for (int i = 1; i <= 5; i++)
		{
			Assert.Equal(-2, Session.Find("Button_" + i).transform.position.x, 3);
			Assert.True(Session.Find("Button_" + i).renderer.material.color.a >= 1);
		}
		Assert.Equal(4.1f, Session.Find("Logo_1").transform.position.z, 3);
		Assert.Equal(-5, Session.Find("Logo_2").transform.position.z, 3);
	}

	[Fact]
	public void LaterVisitsKeepTheSettingsResetTheModeAndTakeTheVolumeFromSoundEnabled()
	{
		Session.StartMenu();
		PlayerPrefs.SetInt("soundEnabled", 0);
		PlayerPrefs.SetInt("singleMode", 0);
		// A later visit keeps soundEnabled and sets the volume from it, but resets singleMode to
		// 1.
		Session.Load("_menu");
		Assert.Equal(0, PlayerPrefs.GetInt("soundEnabled"));
		Assert.Equal(1, PlayerPrefs.GetInt("singleMode"));
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void BackKeyQuits()
	{
		Session.StartMenu();
		// One frame reads the Escape key, and the game quits with "quit" as its last line.
		Player.Press(KeyCode.Escape);
		Player.Frame();
		Assert.True(Player.hasQuit);
		Assert.Equal("quit", Player.printed.Last());
	}
}
