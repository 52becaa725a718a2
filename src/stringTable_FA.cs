/*
 * Fills the phrase table that LanguageManager.Translate reads when the saved language code is FA,
 * under the same LANG_ keys as the other tables. Values are stored and returned exactly as
 * written, so whatever displays them receives these characters unchanged.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class stringTable_FA : MonoBehaviour
{
    /// <summary>
    /// Shared static table. It stays unset until this Awake runs, and every later Awake replaces it
    /// with a fresh instance.
    /// </summary>
    public static Hashtable hashtable_FA;

    public virtual void Awake()
    {
        // Entries are written through the indexer, so a repeated key silently keeps its last value
        // instead of throwing.
        hashtable_FA = new Hashtable();
        hashtable_FA["LANG_GAME_NAME"] = "Â¶¼ÄnH¼¨A ¾±Q » nI¶";
        hashtable_FA["LANG_SINGLE_PLAYER"] = "½oŸº ¦Ä";
        hashtable_FA["LANG_TWO_PLAYER"] = "½oŸº »j";
        hashtable_FA["LANG_RATE_US"] = "¸ÄkM pIÃT¶H ÁpIM ¾M IŸ‰²";
        hashtable_FA["LANG_OPTIONS"] = "RIµÃÊ¹U";
        hashtable_FA["LANG_SOUND"] = "Hk‚";
        hashtable_FA["LANG_VISUAL_EFFECT"] = "ÁoÄ¼~U ÁIÀ ½¼±]";
        hashtable_FA["LANG_MOVEMENT"] = "IÀ ½o¿¶ S¨oe";
        hashtable_FA["LANG_AUTOMATIC"] = "nI¨j¼i";
        hashtable_FA["LANG_MANUAL"] = "ÂTwj";
        hashtable_FA["LANG_BACKGROUND"] = "¾¹Ã¶p yÃQ";
        hashtable_FA["LANG_DONE"] = "Ï¼L¤";
        hashtable_FA["LANG_HELP"] = "ÂÄIµ¹ÀHn";
        // The \n breaks sit inside the stored text and are returned as part of it. Editing a value
        // means keeping those breaks where the layout needs them.
        hashtable_FA["LANG_BRIEF_1"] =
            "¸ÄH .kÄnHj ÂÄI¹{A ¾±Q » nI¶ ÁpIM IM ¯IµTeH \n(Â–¼¹~¶ x¼À IM SMI¤n) ½oŸº ¦Ä Rn¼~M ÁpIM \n.SwHo]H ®MI¤ (Sw»j ¦Ä IM SMI¤n) ½oŸº »j » ";
        hashtable_FA["LANG_BRIEF_2"] =
            "|¼~h¶ Á ¾ºIi uµ² IM SM¼º ¾M ,ÁpIM pH Swj oÀ nj ,·ITLÃ¤n » Iµ{ \nÁpIM ÁIÀ ¾ºIi nj ,½k{ Kv¨ jk– ¾M ¾]¼U IM » kÄqÄn Â¶ tIU ,j¼i ¾M \n100 ½nIµ{ ¾ºIi ¾M oUj»p ¾¨ Â¹§ÄpIM oÀ .kÃ¹¨ Â¶ Á»ozÃQ ¼±] ¾M\n.j¼{ Â¶ J¼vd¶ ÁpIM ½kºoM ,kwoM";
        hashtable_FA["LANG_MECHANICS"] = "ÁpIM Ï¼‚H";
        hashtable_FA["LANG_SNAKE_BLOCK"] = "nI¶ Á ¾ºIi";
        hashtable_FA["LANG_SNAKE_DESC"] =
            "³j ¾¨ ÁH ¾ºIi ¾M » ½jp yÃº Hn Iµ{ nI¶ \nkÄ¼{ Â¶ ½joM SwH Í¤H» ·A nj nI¶ ";
        hashtable_FA["LANG_LADDER"] = "·IMjoº";
        hashtable_FA["LANG_LADDER_DESC"] = "kÀj Â¶ ÏI£TºH ¯IM ¾M Hn Iµ{ ·IMjoº";
        hashtable_FA["LANG_STAR"] = "½nITw";
        hashtable_FA["LANG_STAR_DESC"] =
            "6 Â²H 1 ¸ÃM ,Iµ{ ÏIL¤H » uºI{ ¾M ¾TvM \nkÄ¼{ Â¶ ½joM ,K£– IÄ ¼±] ¾M ¾ºIi ";
        hashtable_FA["LANG_FINAL_BOSS"] = "oiA Ï¼š ÁpIw ÁpIM ¼Äj¼TwH";
        hashtable_FA["LANG_START_BY_ROLL"] = "kÃ¹¨ pIšA Hn ÁpIM tIU ¸ThÄn IM";
        hashtable_FA["LANG_AWESOME"] = "!!³o¬ Iµ{ ³j .j¼M Â²I–";
        hashtable_FA["LANG_ROLL_WAIT"] = "kÃ¹¨ oL‚ IŸ‰² .SwH yioa ÏIe nj tIU";
        // The OPEN and CLOSE fragments here are split differently from the other tables.
        // LANG_BIG_CLOSE and LANG_ROLL_AGAIN_CLOSE are a single space, while LANG_WOW_CLOSE and
        // LANG_YOUGOT_CLOSE hold more than a space, so joining the same parts gives a differently
        // divided sentence.
        hashtable_FA["LANG_OOPS_OPEN"] = " ¾¬nqM Â±Ãi ";
        hashtable_FA["LANG_BIG_CLOSE"] = " ";
        hashtable_FA["LANG_WOW_OPEN"] = " kÄjn»A Swj ¾M ILÄp ";
        hashtable_FA["LANG_WOW_CLOSE"] = " ¦Ä Iµ{ ";
        hashtable_FA["LANG_YOUGOT_OPEN"] = " kÄjn»A ";
        hashtable_FA["LANG_YOUGOT_CLOSE"] = " Iµ{ ";
        hashtable_FA["LANG_AI_ROLL_WAIT"] = "kÃ¹¨ oL‚ IŸ‰² .jqÄn Â¶ tIU Â–¼¹~¶ x¼À";
        hashtable_FA["LANG_AI_GOT_OPEN"] = " jn»A ";
        // A single space, so anything joined after a value here adds only spacing.
        hashtable_FA["LANG_ROLL_AGAIN_CLOSE"] = " ";
        hashtable_FA["LANG_SEC_PLAYER_GOT_N_OPEN"] = " kÄjn»A SwkM ILÄp ";
        hashtable_FA["LANG_SEC_PLAYER_GOT_OPEN"] = " kÄjn»A ";
        hashtable_FA["LANG_AI_ROLL_AGAIN"] = "jqÄn Â¶ tIU ½nIM»j Â–¼¹~¶ x¼À";
        // The value sits on the next source line only for width; it is one string with no \n in
        // it.
        hashtable_FA["LANG_SEC_PLAYER_TURN"] =
            "kÄqÄoM tIU IŸ‰² .³»j ¸§ÄpIM SM¼º";
        hashtable_FA["LANG_YOU_ROLL_AGAIN"] = "kÄqÄoM tIU ½nIM»j kÃºH¼U Â¶";
        hashtable_FA["LANG_WHAT_HAPPEN"] = "?jITÎH kÀH¼i Â¤IŸUH ¾a";
        hashtable_FA["LANG_MOVE_OPEN"] = " ¾ºIi ";
        hashtable_FA["LANG_BLOCK_FORW_CLOSE"] = " ¼±] ¾M yÃQ ";
        hashtable_FA["LANG_BLOCK_BACK_CLOSE"] = " K£– ¾M Sz¬oM ";
        hashtable_FA["LANG_HIT_JACKPOT"] = "¸TÎn ¾²Iw k‚ ½n ¾L{ ¦Ä";
        hashtable_FA["LANG_SNAKE_BITE"] = "Â¬kÄq¬ nI¶";
        // The key is spelled as in the other tables. Translate matches keys exactly, so they must
        // stay identical across the tables for lookups to succeed.
        hashtable_FA["LANG_FIRST_PLAYER_TRUN"] =
            "kÄqÄoM tIU IŸ‰² .Ï»H ¸§ÄpIM SM¼º";
        hashtable_FA["LANG_AI_TURN"] = "kÃ¹¨ oL‚ IŸ‰² .SwH Â–¼¹~¶ x¼À SM¼º";
        hashtable_FA["LANG_GAME_FINISHED"] = "kÃwn ·IÄIQ ¾M ÁpIM";
        hashtable_FA["LANG_FIRST_PLAYER_WON"] = "k{ ½kºoM Ï»H ¸§ÄpIM";
        hashtable_FA["LANG_BETTER_LUCK"] = "j¼Lº nIÄ Iµ{ IM uºI{";
        hashtable_FA["LANG_SEC_PLAYER_WON"] = "k{ ½kºoM ³»j ¸§ÄpIM";
        // Every key in this table also appears, in the same order, in the English and German
        // tables, so a key that resolves in one of them also finds an entry here.
        hashtable_FA["LANG_LANGUAGE"] = "·IMp";
    }
}
