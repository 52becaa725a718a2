/*
 * Opens the options level with chosen saved settings and checks each preview shows the saved
 * choice. Sound and graphics toggles should save at once, and background and language choices
 * should wrap both ways. Locked backgrounds must not be saved, the movement buttons must be
 * refused, and OK must return to the menu after a short delay.
 */
using UnityEngine;
using Xunit;

public class OptionsTests
{
	static void OpenOptions(string language, int bgIndex)
	{
		// Written before the load so the options level finds them when it starts.
		PlayerPrefs.SetString("GAME_LANGUAGE", language);
		PlayerPrefs.SetInt("bgIndex", bgIndex);
		Session.Load("options");
	}

	[Fact]
	public void SavedChoicesShowOnEntryTogglesSaveAtOnceAndOkReturnsToTheMenu()
	{
		Session.StartMenu();
		PlayerPrefs.SetInt("gfxEnabled", 0);
		OpenOptions("TH", 2);
		// Sound is still 1 from the first run, so texture [1] shows; gfx was set to 0, so [0]
		// shows. TH shows langTextures[2].
		Assert.Equal("soundBtnTextures[1]", Session.TextureOf("BTN_sound"));
		Assert.Equal("gfxBtnTextures[0]", Session.TextureOf("BTN_gfx"));
		Assert.Equal("bgTextures[2]", Session.TextureOf("BG_Preview"));
		Assert.Equal("langTextures[2]", Session.TextureOf("Lang_Preview"));
		Assert.Equal("movementCheckTextures[1]", Session.TextureOf("BTN_movementAuto"));
		Assert.False(Session.Find("LockPlane").renderer.enabled);

		Scenes.Tap("BTN_sound");
		Scenes.Tap("BTN_gfx");
		Assert.Equal(0, PlayerPrefs.GetInt("soundEnabled"));
		Assert.Equal("soundBtnTextures[0]", Session.TextureOf("BTN_sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("gfxEnabled"));
		Assert.Equal("gfxBtnTextures[1]", Session.TextureOf("BTN_gfx"));

		Scenes.Tap("OK_Btn");
		Assert.Contains("sound tapOkSfx", Player.printed);
		// The options level should still be showing after 13 frames and the menu should be back
		// within 3 frames more.
		Player.Run(13 * Player.FrameSeconds);
		Assert.Equal("options", Application.loadedLevelName);
		Player.Run(3 * Player.FrameSeconds);
		Assert.Equal("_menu", Application.loadedLevelName);
	}

	[Fact]
	public void LockedBackgroundShowsTheLockAndIsNotSavedAndTheChoiceWrapsBothWays()
	{
		Session.StartMenu();
		OpenOptions("EN", 0);
		// From 0, prev wraps to 4, which is locked: the lock shows and the saved index stays 0.
		// Then next twice goes 4 → 0 → 1, which is saved.
		Scenes.Tap("BTN_prev");
		Assert.Equal("bgTextures[4]", Session.TextureOf("BG_Preview"));
		Assert.True(Session.Find("LockPlane").renderer.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("bgIndex"));

		Scenes.Tap("BTN_next");
		Scenes.Tap("BTN_next");
		Assert.Equal("bgTextures[1]", Session.TextureOf("BG_Preview"));
		Assert.False(Session.Find("LockPlane").renderer.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("bgIndex"));
	}

	[Fact]
	public void LanguageChoiceIsSavedAndWrapsBothWays()
	{
		Session.StartMenu();
		OpenOptions("FA", 0);
		// FA is the last language ([3]); next wraps to EN ([0]) and prev wraps back again.
		Scenes.Tap("BTN_L_next");
		Assert.Equal("EN", PlayerPrefs.GetString("GAME_LANGUAGE"));
		Assert.Equal("langTextures[0]", Session.TextureOf("Lang_Preview"));
		Scenes.Tap("BTN_L_prev");
		Assert.Equal("FA", PlayerPrefs.GetString("GAME_LANGUAGE"));
		Assert.Equal("langTextures[3]", Session.TextureOf("Lang_Preview"));
	}

	[Theory]
	[InlineData("BTN_movementManual")]
	[InlineData("BTN_movementAuto")]
	public void MovementChoiceIsRefusedInTheFreeEdition(string button)
	{
		Session.StartMenu();
		OpenOptions("EN", 0);
		Scenes.Tap(button);
		// Either button should give only the refusal sound, leave manualMove at 0 and keep auto
		// ticked.
		Assert.Equal("sound notPossibleSfx", Player.printed[Player.printed.Count - 1]);
		Assert.Equal(0, PlayerPrefs.GetInt("manualMove"));
		Assert.Equal("movementCheckTextures[0]", Session.TextureOf("BTN_movementManual"));
		Assert.Equal("movementCheckTextures[1]", Session.TextureOf("BTN_movementAuto"));
	}
}
