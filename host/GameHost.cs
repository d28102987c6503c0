// The start: does the engine's part for the game's scripts. It registers the two scenes, loads scene 0,
// runs frames and plays a player's typed commands (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class GameHost
{
    /// <summary>
    /// Null until scene 1 has been built and Scenes.Page is set. Show checks for that case, and
    /// Columns reads the field through this instance.
    /// </summary>
    public GamePage Page => Scenes.Page;

    /// <summary>
    /// The order matters here. The engine is reset and the data folder is set before any scene is
    /// built. The scene builders are registered before LoadScene(0) asks for one. One second of
    /// engine time then passes before the host is returned.
    /// </summary>
    public GameHost(string dataDir, params string[] installed)
    {
        Engine.Reset();
        Directory.CreateDirectory(dataDir);
        // SqliteHelper builds its connection string from persistentDataPath, so game.db is opened
        // inside dataDir, which the line above has created.
        Application.persistentDataPath = dataDir;
        // Cleared before the add, so afterwards the list holds exactly the names passed in.
        Engine.InstalledPackages.Clear();
        Engine.InstalledPackages.AddRange(installed);
        Scenes.Register();
        Engine.LoadScene(0);
        Engine.Run(1f);
    }

    /// <summary>
    /// Reads arguments in pairs, as "--data DIR" or "--installed NAME". "--installed" may repeat
    /// and the last "--data" wins. Pairs with any other flag are skipped, and a trailing odd
    /// argument is ignored because of the i + 1 &lt; args.Length test.
    /// </summary>
    public static void Main(string[] args)
    {
        string data = Path.Combine(Environment.CurrentDirectory, "data");
        var installed = new List<string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data") data = args[i + 1];
            else if (args[i] == "--installed") installed.Add(args[i + 1]);
        }
        var host = new GameHost(data, installed.ToArray());
        Console.WriteLine(host.Show());
        string line;
        // Stops on the engine's quit flag, on end of input, or when Execute returns null for
        // "quit". Empty answers print nothing.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string answer = host.Execute(line);
            if (answer == null) break;
            if (answer.Length > 0) Console.WriteLine(answer);
        }
    }

    /// <summary>Plays one typed command; returns what it prints, or null for quit.</summary>
    public string Execute(string line)
    {
        // Words are split on single spaces, with empty entries dropped, so repeated spaces do not
        // shift the arguments.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        // n[k] is the number in word k + 1, and a word that does not parse counts as 1. For "tap
        // gift1Button 2", n is [1, 2], so the count is n[1] while the name is read from w[1].
        var n = w.Skip(1).Select(s => float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 1).ToArray();
        switch (w[0])
        {
            case "tap": return Tap(w.Length > 1 ? w[1] : "", w.Length > 2 ? (int)n[1] : 1) ? "" : "no active button " + (w.Length > 1 ? w[1] : "");
            // A swipe needs exactly four numbers, and both end cells must be on the board before
            // Swipe runs. Any other word count falls through to the help text.
            case "swipe" when w.Length == 5 && !(OnBoard((int)n[0], (int)n[1]) && OnBoard((int)n[2], (int)n[3])): return "no cell there on the board";
            case "swipe" when w.Length == 5: Swipe((int)n[0], (int)n[1], (int)n[2], (int)n[3]); return "";
            // "wait" with no number, or with a word that does not parse, waits one second.
            case "wait": Wait(n.Length > 0 ? n[0] : 1); return "";
            // The escape flag is set and then one frame runs, so the scripts get a frame in which
            // to see it.
            case "back": Input.SetEscape(); Engine.Frame(); return "";
            case "show": return Show();
            case "quit": return null;
            default: return "commands: tap NAME [N], swipe R1 C1 R2 C2, wait SECONDS, back, show, quit";
        }
    }

    public void Wait(float seconds) => Engine.Run(seconds);

    /// <summary>Presses the Nth active, enabled button whose object is called name.</summary>
    public bool Tap(string name, int n = 1)
    {
        // Buttons are taken in hierarchy order. Skip(n - 1) picks the Nth one with that name; n of
        // 1 or less gives the first.
        var button = Buttons().Where(b => b.name == name).Skip(n - 1).FirstOrDefault();
        if (button == null) return false;
        button.onClick.Invoke();
        // One frame runs after the click handlers, before success is reported.
        Engine.Frame();
        return true;
    }

    /// <summary>Drags across the letter board from cell (r1, c1) to (r2, c2), a frame a cell, and releases.</summary>
    public void Swipe(int r1, int c1, int r2, int c2)
    {
        // The step count is the larger of the row and column distances. For example, (0,0) to
        // (0,2) gives 2 steps.
        int steps = Math.Max(Math.Abs(r2 - r1), Math.Abs(c2 - c1));
        // There are steps + 2 frames. For (0,0) to (0,2): frame 0 presses at (0,0), frames 1 and 2
        // hold at (0,1) and (0,2), and frame 3, with k capped at 2, releases at (0,2).
        for (int i = 0; i <= steps + 1; i++)
        {
            int k = Math.Min(i, steps), r = r1 + Math.Sign(r2 - r1) * k, c = c1 + Math.Sign(c2 - c1) * k;
            Input.Set(CellPosition(r, c), i == 0, i > 0 && i <= steps, i == steps + 1);
            Engine.Frame();
        }
    }

    Vector3 CellPosition(int r, int c)
    {
        // Cells are numbered row by row. With 5 columns, cell (2,3) is index 13 in GamePage's
        // position lists.
        int cell = r * Columns + c;
        return new Vector3(GamePage.letterstransformx[cell], GamePage.letterstransformy[cell]);
    }

    /// <summary>
    /// There is no separate upper bound on r: the index test against the position list's count
    /// covers the last row.
    /// </summary>
    bool OnBoard(int r, int c) => r >= 0 && c >= 0 && c < Columns && r * Columns + c < GamePage.letterstransformx.Count;

    /// <summary>
    /// Reads the private instance field constcolumn of the current Page through reflection, so it
    /// needs scene 1 loaded.
    /// </summary>
    int Columns => (int)typeof(GamePage).GetField("constcolumn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Page);

    IEnumerable<Button> Buttons() => All<Button>().Where(b => b.enabled && b.gameObject.activeInHierarchy);

    /// <summary>
    /// Inactive children are included, so each caller filters on activity itself.
    /// </summary>
    static IEnumerable<T> All<T>() where T : Component =>
        Engine.Roots.SelectMany(r => r.GetComponentsInChildren<T>(true));

    /// <summary>The letter board, row by row from the top; "" for an empty cell.</summary>
    public List<string[]> Board()
    {
        var rows = new List<string[]>();
        // The Columns > 0 test keeps i from standing still. A trailing partial row is left out.
        for (int i = 0; Columns > 0 && i + Columns <= GamePage.holdrealid.Count; i += Columns)
            rows.Add(Enumerable.Range(i, Columns).Select(c => GamePage.holdrealid[c] is int id && id != -1 && GamePage.LetterButton[id].Buttonid != -1 ? GamePage.LetterButton[id].LetterLabel.text : "").ToArray());
        return rows;
    }

    /// <summary>The screen as text: title, coins, active texts, active buttons, the letter board and the background.</summary>
    public string Show()
    {
        var s = new StringBuilder();
        if (Page == null)
            return string.Join("\n", All<Text>().Where(t => t.gameObject.activeInHierarchy).Select(t => t.name + ": " + t.text));
        s.AppendLine("title: " + Page.levelText.text + "   coins: " + Page.coinText.text);
        // Letter labels are skipped here because the board is printed below.
        foreach (var t in All<Text>().Where(t => t.gameObject.activeInHierarchy && !string.IsNullOrEmpty(t.text) && t.name != "LetterLabel"))
            s.AppendLine((t.name == "Text" ? t.transform.parent.name + ".Text" : t.name) + ": " + t.text);
        // Distinct is needed because the buttons of a Button[] field share one name.
        s.AppendLine("buttons: " + string.Join(" ", Buttons().Select(b => b.name).Distinct()));
        if (Page.LettersPanel.activeInHierarchy)
            foreach (var row in Board()) s.AppendLine(string.Join(" ", row.Select(c => c == "" ? "." : c)));
        // Scenes names each sprite after its GamePage field, so this line shows which field's
        // sprite is in use.
        s.Append("background: " + (Page.backgroundImage.sprite != null ? Page.backgroundImage.sprite.name : ""));
        return s.ToString();
    }
}
