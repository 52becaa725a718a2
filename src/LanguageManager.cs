/*
 * Reads the saved language code once in Awake and turns phrase keys into text by looking them up
 * in the static table for that language. A code outside the four cases, or a code read before
 * Awake has run, gives null.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
public class LanguageManager : MonoBehaviour
{
    public static String currentLang;

    public virtual void Awake()
    {
        currentLang = PlayerPrefs.GetString("GAME_LANGUAGE", "EN");
    }

    public static String Translate(String _phrase)
    {
        String result = null;

        switch (currentLang) {
        case "EN":
            // A key missing from the Hashtable also yields null. The table must already have been
            // filled by its own Awake.
            result = (String)stringTable_EN.hashtable_EN[_phrase];
            break;

        case "DE":
            result = (String)stringTable_DE.hashtable_DE[_phrase];
            break;

        case "TH":
            result = (String)stringTable_TH.hashtable_TH[_phrase];
            break;

        case "FA":
            result = (String)stringTable_FA.hashtable_FA[_phrase];
            break;
        }


        return result;
    }

    public virtual void Start()
    {
    }
}
