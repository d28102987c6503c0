/*
 * Loads language-specific lists of Logo entries from JSON text assets in Unity's Resources
 * folders. GetLogo serves both as the loader and as the JSON shape: JsonUtility.FromJson<GetLogo>
 * fills a fresh instance's logosarray, which is then copied into a HashSet. Both methods pick the
 * asset path with a switch on a two-letter language code and share no state, so they can be called
 * in any order.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class GetLogo
{
    /// <summary>
    /// Filled by JsonUtility from the JSON key of the same name. The instance the methods are
    /// called on is neither read nor changed by them.
    /// </summary>
    public Logo[] logosarray;

    /// <summary>
    /// Returns null for any code other than tr, en, es, ja, ru, it, fr, de or nl. Entries that
    /// compare equal under Logo's Equals and GetHashCode are kept once. If the asset is absent,
    /// Resources.Load returns null and reading .text throws NullReferenceException.
    /// </summary>
    public HashSet<Logo> LoadLogoList(string language)
    {
        HashSet<Logo> logolisttoreturn = null;
        switch (language) {
        case "tr":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListTR", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "en":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListEN", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "es":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListES", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "ja":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListJA", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "ru":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListRU", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "it":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListIT", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "fr":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListFR", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "de":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListDE", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "nl":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListNL", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;

        }
        return logolisttoreturn;
    }

    /// <summary>
    /// Same pattern and the same null result for unknown codes, but the sources differ by language.
    /// tr and ru read DailyPuzzleList files in dailyPuzzleDatabase, and en, es and ja read LogoList
    /// files in that folder. it, fr, de and nl read the same database/LogoList assets as
    /// LoadLogoList.
    /// </summary>
    public HashSet<Logo> LoadDailyPuzzleList(string language)
    {
        HashSet<Logo> logolisttoreturn = null;
        switch (language) {
        case "tr":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("dailyPuzzleDatabase/DailyPuzzleListTR", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "en":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("dailyPuzzleDatabase/LogoListEN", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "es":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("dailyPuzzleDatabase/LogoListES", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "ja":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("dailyPuzzleDatabase/LogoListJA", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "ru":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("dailyPuzzleDatabase/DailyPuzzleListRU", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "it":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListIT", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "fr":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListFR", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "de":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListDE", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;
        case "nl":
            logolisttoreturn = new HashSet<Logo> (JsonUtility.FromJson<GetLogo> ((Resources.Load ("database/LogoListNL", typeof(TextAsset)) as TextAsset).text).logosarray);
            break;

        }
        return logolisttoreturn;
    }
}
