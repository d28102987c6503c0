/*
 * Loads a language's word list from a JSON text asset under Resources/wordlists and returns it as
 * a set for fast word lookups.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Serializable with a public array field, so JsonUtility can fill wordsarray from JSON shaped like
/// {"wordsarray": [...]}.
/// </summary>
[System.Serializable]
public class WordList
{
    public string[] wordsarray;
    public WordList() { }
    
    /// <summary>
    /// Supports nine language codes, and any other returns null. The HashSet drops duplicate words
    /// and lets callers test membership quickly.
    /// </summary>
    public HashSet<string> LoadWordList(string language) {
        HashSet<string> wordsarray = null;
        switch (language)
        {
            case "tr":
                // The asset must exist at this path, because reading .text on a null
                // Resources.Load result throws. The temporary WordList is used only to reach its
                // array.
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/tr").text).wordsarray);
                break;
            case "en":
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/en").text).wordsarray);
                break;
            case "es":
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/es").text).wordsarray);
                break;
            case "ja":
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/ja").text).wordsarray);
                break;
            case "ru":
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/ru").text).wordsarray);
                break;
            case "it":
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/it").text).wordsarray);
                break;
            case "fr":
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/fr").text).wordsarray);
                break;
            case "de":
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/de").text).wordsarray);
                break;
            case "nl":
                wordsarray = new HashSet<string>(JsonUtility.FromJson<WordList>(Resources.Load<TextAsset>("wordlists/nl").text).wordsarray);
                break;
        }
        return wordsarray;
    }
}
