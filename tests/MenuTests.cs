/*
 * Checks the menus on the home page. The tests cover settings toggles that are stored and survive
 * a restart, a language change that reloads the game with that language's own progress, and the
 * level map: which cities and levels are unlocked and which can be replayed. Levels reads the
 * level texts of the city rows on show, optionally keeping only those whose Button is enabled.
 */
using System.Linq;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SettingsTogglesAreStoredAndShown()
    {
        using var p = new Player();
        p.Tap("settingsButton");
        Assert.True(p.Page.settingsPanel.activeSelf);
        // Music starts switched on.
        Assert.Same(p.Page.onImage, p.Page.musicButton.image.sprite);
        foreach (var b in new[] { "musicButton", "soundButton", "notificationButton" }) p.Tap(b);
        // One tap on each toggle switches it off and stores 0.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { p.Db.getUserMusic(), p.Db.getUserSound(), p.Db.getUserNotification() });
        p.Tap("closeSetButton");
        Assert.False(p.Page.settingsPanel.activeSelf);
        // After the restart the stored 0s show as off images.
        p.Restart();
        p.Tap("settingsButton");
        Assert.All(new[] { p.Page.musicButton, p.Page.soundButton, p.Page.notificationButton }, b => Assert.Same(p.Page.offImage, b.image.sprite));
        p.Tap("soundButton");
        Assert.Equal(1, p.Db.getUserSound());
        Assert.Same(p.Page.onImage, p.Page.soundButton.image.sprite);
    }

    [Fact]
    public void ChangingLanguageReloadsTheGameWithThatLanguagesProgress()
    {
        using var p = new Player("en", 5);
        // Seven level-ups take "tr" from 1 to 8.
        for (int i = 1; i < 8; i++) p.Db.updateUserLevel("tr");
        var page = p.Page;
        p.Tap("languageButton");
        // Index 1 of the language buttons selects Turkish here; index 3 below selects English.
        p.Tap("languageButtons", 1);
        p.Wait(1);
        Assert.Equal("tr", p.Db.getUserLanguage());
        // The page object is replaced, so the game was reloaded.
        Assert.NotSame(page, p.Page);
        Assert.Contains("title: SEVİYE 8", p.Show());
        // "tr" at level 8 shows the daily puzzle button.
        Assert.True(p.Page.dailyPuzzleButton.gameObject.activeSelf);
        p.Tap("languageButton");
        p.Tap("languageButtons", 3);
        p.Wait(1);
        // The English progress, level 5, is kept.
        Assert.Contains("title: LEVEL 5", p.Show());
    }

    [Fact]
    public void LevelMapReplaysAnUnlockedLevelAndCentresOnTheCurrentOne()
    {
        using var p = new Player("en", 20);
        p.Tap("levelsButton");
        p.Wait(1);
        Assert.Equal(new[] { "BALI", "AMSTERDAM", "HAMBURG" }, GamePage.levelsPanelList.Select(c => c.CityNameText.text));
        // At level 20 the map opens on the city holding levels 16 to 25.
        Assert.Equal("16 17 18 19 20 21 22 23 24 25", Levels(false));
        p.Tap("CityPanel", 1);
        p.Wait(0.5f);
        Assert.Equal("1 2 3 4 5", Levels(false));
        p.Tap("centerButton");
        p.Wait(0.5f);
        // The centre button returns to the current city, where only levels 16 to 20 can be played.
        Assert.Equal("16 17 18 19 20", Levels(true));
        p.Tap("CityPanel", 1);
        p.Wait(0.5f);
        p.Tap("LevelPanel", 5);
        p.Wait(4);
        Assert.Contains("title: LEVEL 5", p.Show());
        p.FindAll();
        // Replaying level 5 leaves the stored level at 20.
        Assert.Equal(20, p.Level);
    }

    // Which city panels are active and unlocked ("+" on, "-" locked) and which levels of the opened panel play.
    [Theory]
    [InlineData(1, "+-- ----- -", "1")]
    [InlineData(8, "++- ----- -", "6 7 8")]
    [InlineData(11, "+++ ----- -", "11")]
    [InlineData(66, "+++ +++++ +", "66")]
    public void LevelMapUnlocksByLevel(int level, string panels, string playable)
    {
        using var p = new Player("en", level);
        p.Tap("levelsButton");
        p.Wait(1);
        // For each city, every active panel becomes "+" if its Button is enabled and "-" if not;
        // cities are separated by spaces.
        Assert.Equal(panels, string.Join(" ", GamePage.levelsPanelList.Select(c =>
            string.Concat(c.CityPanels.Where(g => g.activeSelf).Select(g => g.GetComponent<Button>().enabled ? '+' : '-')))));
        Assert.Equal(playable, Levels(true));
        // The first city's badge shows only above level 15.
        Assert.Equal(level > 15, GamePage.levelsPanelList[0].CheckBadgeImage.gameObject.activeSelf);
        p.Tap("backButton"); // leaving the map clears the static city list the next test reads
    }

    /// <summary>
    /// Each level panel is paired by index with its text.
    /// </summary>
    static string Levels(bool playableOnly) => string.Join(" ", GamePage.cityRowPanelList.SelectMany(r => r.LevelPanels.Select((g, i) => (g, r.LevelTexts[i].text)))
        .Where(x => !playableOnly || x.g.GetComponent<Button>().enabled).Select(x => x.text));
}
