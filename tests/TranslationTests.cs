/*
 * Saves a language, reopens the menu and checks that LanguageManager.Translate answers from that
 * language's string table. Only EN should give "Options", and an unknown key or language code
 * should give null.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class TranslationTests
{
	static void MenuIn(string language)
	{
		Session.StartMenu();
		PlayerPrefs.SetString("GAME_LANGUAGE", language);
		Session.Load("_menu");
	}

	[Theory]
	[InlineData("EN")]
	[InlineData("DE")]
	[InlineData("TH")]
	[InlineData("FA")]
	public void TranslateAnswersFromTheSavedLanguagesOwnTable(string language)
	{
		MenuIn(language);
		// Any code other than EN, DE or TH falls through to the FA table, which covers the four
		// InlineData values.
		Hashtable table = language == "EN" ? stringTable_EN.hashtable_EN : language == "DE" ? stringTable_DE.hashtable_DE
			: language == "TH" ? stringTable_TH.hashtable_TH : stringTable_FA.hashtable_FA;
		Assert.Equal((string)table["LANG_OPTIONS"], LanguageManager.Translate("LANG_OPTIONS"));
		Assert.Equal(language == "EN", LanguageManager.Translate("LANG_OPTIONS") == "Options");
	}

	[Fact]
	public void UnknownKeyOrLanguageGivesNull()
	{
		MenuIn("DE");
		Assert.Equal("Optionen", LanguageManager.Translate("LANG_OPTIONS"));
		Assert.Null(LanguageManager.Translate("LANG_NO_SUCH_KEY"));
		MenuIn("XX");
		Assert.Null(LanguageManager.Translate("LANG_OPTIONS"));
	}
}
