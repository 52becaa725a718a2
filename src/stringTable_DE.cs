/*
 * Fills a static German phrase table in Awake, using the same LANG_ keys that
 * LanguageManager.Translate looks up when the saved language is DE. Translate reads hashtable_DE
 * directly, so the field stays unset until this Awake runs, and earlier lookups find no table.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class stringTable_DE : MonoBehaviour
{
    /// <summary>
    /// The field is static, so one table is shared by every instance. Each later Awake replaces it
    /// with a fresh copy of the same entries.
    /// </summary>
    public static Hashtable hashtable_DE;

    public virtual void Awake()
    {
        hashtable_DE = new Hashtable();
        // The indexer overwrites an existing key instead of throwing, so a repeated key keeps its
        // last value. Keys are matched exactly, spelling included, and must stay identical to the
        // keys in the other tables.
        hashtable_DE["LANG_GAME_NAME"] = "Snakes & Ladders im Aquarium";
        hashtable_DE["LANG_SINGLE_PLAYER"] = "1 Spieler";
        hashtable_DE["LANG_TWO_PLAYER"] = "2 Spieler";
        hashtable_DE["LANG_RATE_US"] = "Wenn du das Spiel magst, bitte bewerte uns..";
        hashtable_DE["LANG_OPTIONS"] = "Optionen";
        hashtable_DE["LANG_SOUND"] = "Sound";
        hashtable_DE["LANG_VISUAL_EFFECT"] = "Visuelle Effekte";
        hashtable_DE["LANG_MOVEMENT"] = "Bewegungen";
        hashtable_DE["LANG_AUTOMATIC"] = "Automatisch";
        hashtable_DE["LANG_MANUAL"] = "Manuel";
        hashtable_DE["LANG_BACKGROUND"] = "Hintergrund";
        hashtable_DE["LANG_DONE"] = "Fertig";
        hashtable_DE["LANG_HELP"] = "Hilfe";
        // The \n breaks are fixed inside the text, so changing the wording means placing them
        // again by hand to keep the line lengths.
        hashtable_DE["LANG_BRIEF_1"] =
            "Dies ist das bekannte Snakes & Ladders (Leiter) \nSpiel im Aquarium. Du kannst das Spiel alleine \ngegen dein Gerät oder mit einem \nFreund (im 2 Spieler Modus) spielen.";
        hashtable_DE["LANG_BRIEF_2"] =
            "In jeder Runde wirfst du den Würfel um mit den \nangezeigten Augen im Spiel voran zu kommen. \nDer Spieler, der als erstes Feld 100 erreicht, \nhat gewonnen.";
        hashtable_DE["LANG_MECHANICS"] = "Spielmechanik";
        hashtable_DE["LANG_SNAKE_BLOCK"] = "Schlangenfeld";
        hashtable_DE["LANG_SNAKE_DESC"] = "Schlange beisst und schickt dich ans \nEnde des Schwanzes";
        hashtable_DE["LANG_LADDER"] = "Leiter";
        hashtable_DE["LANG_LADDER_DESC"] = "Leitern bringen dich nach oben";
        hashtable_DE["LANG_STAR"] = "Stern";
        hashtable_DE["LANG_STAR_DESC"] =
            "Je nach deinem Glück kommst du \nzwischen 1 und 6 Felder voran oder zurück.";
        hashtable_DE["LANG_FINAL_BOSS"] = "Selsato game studio";
        hashtable_DE["LANG_START_BY_ROLL"] = "Starte, indem du würfelst";
        hashtable_DE["LANG_AWESOME"] = "Das war unglaublich!";
        hashtable_DE["LANG_ROLL_WAIT"] = "Würfel rollt, bitte warten...";
        // OPEN and CLOSE fragments carry their own edge spaces. Joined around a number they read,
        // for example, "Oh nein, 7 ist ZUVIEL!".
        hashtable_DE["LANG_OOPS_OPEN"] = "Oh nein, ";
        hashtable_DE["LANG_BIG_CLOSE"] = " ist ZUVIEL!";
        hashtable_DE["LANG_WOW_OPEN"] = "WOW, super Wurf, eine ";
        // A single space, so joining the WOW pair around a value adds only trailing spacing.
        hashtable_DE["LANG_WOW_CLOSE"] = " ";
        hashtable_DE["LANG_YOUGOT_OPEN"] = "Du hast eine ";
        hashtable_DE["LANG_YOUGOT_CLOSE"] = " ";
        hashtable_DE["LANG_AI_ROLL_WAIT"] = "Gerät würfelt. Bitte warten...";
        hashtable_DE["LANG_AI_GOT_OPEN"] = "Gerät hat eine ";
        hashtable_DE["LANG_ROLL_AGAIN_CLOSE"] = " und würfelt nochmal.";
        hashtable_DE["LANG_SEC_PLAYER_GOT_N_OPEN"] = "Spieler 2 hat einen guten Wurf ";
        hashtable_DE["LANG_SEC_PLAYER_GOT_OPEN"] = "Spieler 2 hat eine ";
        hashtable_DE["LANG_AI_ROLL_AGAIN"] = "Gerät sollte nochmal würfeln.";
        hashtable_DE["LANG_SEC_PLAYER_TURN"] = "Spieler 2 ist am Zug. Bitte würfeln.";
        hashtable_DE["LANG_YOU_ROLL_AGAIN"] = "Du kannst nochmal würfeln.";
        hashtable_DE["LANG_WHAT_HAPPEN"] = "Was war das denn?";
        hashtable_DE["LANG_MOVE_OPEN"] = "Zug ";
        hashtable_DE["LANG_BLOCK_FORW_CLOSE"] = " Felder vorwärts";
        hashtable_DE["LANG_BLOCK_BACK_CLOSE"] = " Felder rückwärts";
        hashtable_DE["LANG_HIT_JACKPOT"] = "GROSSARTIG!!!";
        hashtable_DE["LANG_SNAKE_BITE"] = "Autsch, Schlangenbiss!";
        // Translate matches this key only in exactly this spelling, so callers must pass it as
        // written here.
        hashtable_DE["LANG_FIRST_PLAYER_TRUN"] = "Spieler 1 ist dran. Bitte würfeln.";
        hashtable_DE["LANG_AI_TURN"] = "Gerät ist am Zug. Bitte warten...";
        hashtable_DE["LANG_GAME_FINISHED"] = "Das Spiel ist beendet!";
        hashtable_DE["LANG_FIRST_PLAYER_WON"] = "Spieler 1 hat gewonnen!";
        hashtable_DE["LANG_BETTER_LUCK"] = "Versuchs nochmal!";
        hashtable_DE["LANG_SEC_PLAYER_WON"] = "Spieler 2 hat gewonnen!";
        // A key added to only some tables makes Translate return null for it in the others.
        hashtable_DE["LANG_LANGUAGE"] = "Sprache";
    }
}
