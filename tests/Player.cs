using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A player on a phone: starts the game from the host on its own data folder, seeds the phone's saved
/// progress where a test needs it, and finds words on the board by swiping them.
/// </summary>
public class Player : IDisposable
{
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "wordgame-" + Guid.NewGuid().ToString("N"));
    public GameHost Host;
    public LogoDb Db;
    public string Lang;
    readonly string[] installed;

    /// <summary>First launch in English, then the language and level a test needs, then a later launch.</summary>
    public Player(string lang = "en", int level = 1, params string[] installed)
    {
        this.installed = installed;
        Lang = lang;
        Host = new GameHost(Dir, installed);
        Db = new LogoDb();
        if (lang != Db.getUserLanguage() || level > 1)
        {
            Db.updateUserLanguage(lang);
            for (int i = 1; i < level; i++) Db.updateUserLevel(lang);
            Restart();
        }
    }

    public GamePage Page => Host.Page;
    public void Restart() => Host = new GameHost(Dir, installed);
    public void Wait(float seconds) => Host.Wait(seconds);
    public void Tap(string name, int n = 1) { if (!Host.Tap(name, n)) throw new Exception("no active button " + name + "\n" + Host.Show()); }
    public string Show() => Host.Show();
    public int Coins => Db.getUserCoin(Lang);
    public int Level => Db.getUserLevel(Lang);

    public T Field<T>(string name) => (T)typeof(GamePage).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(Page);

    /// <summary>The words of the level being played that are still on the board.</summary>
    public List<string> Remaining => Field<List<string>>("kalanKelimeler");

    /// <summary>Swipes word along a row (left to right) or down a column; false when it isn't on the board.</summary>
    public bool Swipe(string word)
    {
        var b = Host.Board();
        for (int r = 0; r < b.Count; r++)
            for (int c = 0; c < b[r].Length; c++)
                for (int dr = 0; dr < 2; dr++)
                {
                    int dc = 1 - dr, n = 0;
                    while (n < word.Length && r + dr * n < b.Count && c + dc * n < b[r].Length && b[r + dr * n][c + dc * n] == word[n].ToString()) n++;
                    if (n == word.Length)
                    {
                        Host.Swipe(r, c, r + dr * (n - 1), c + dc * (n - 1));
                        Wait(1.5f);
                        return true;
                    }
                }
        return false;
    }

    /// <summary>Starts the current level and finds every word.</summary>
    public void PlayLevel()
    {
        Tap("startButton");
        Wait(4);
        FindAll();
    }

    public void FindAll()
    {
        while (Remaining.Count > 0)
            if (!Remaining.ToList().Any(Swipe)) throw new Exception("no word left to swipe\n" + Show());
        Wait(7);
    }

    public void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(Dir, true); } catch (IOException) { }
    }
}
