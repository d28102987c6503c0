/*
 * Checks startup and the home page. The first launch creates 38 per-language user rows and one
 * reward-date row, takes the language from the device UI culture, and shows that language's
 * labels; later launches keep the rows and show saved progress. The daily puzzle button and the
 * return bonus depend on the language, the level and the stored reward date.
 */
using System;
using System.Globalization;
using Mono.Data.Sqlite;
using Xunit;

public class LaunchTests
{
    /// <summary>
    /// Counts the RetentionGold rows directly with SQL.
    /// </summary>
    static int RewardRows(Player p)
    {
        var cmd = p.Db.getDbCommand();
        cmd.CommandText = "SELECT count(*) FROM RetentionGold";
        return Convert.ToInt32(cmd.ExecuteScalar());
    }

    [Theory]
    [InlineData("it-IT", "it", "A cura di Marta", "LIVELLO 1")]
    [InlineData("sv-SE", "en", "", "LEVEL 1")]
    public void FirstLaunchCreatesTheRowsInTheDeviceLanguage(string culture, string lang, string contribution, string title)
    {
        // The device culture is saved here and restored in finally, so later tests run under the
        // original culture.
        var device = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        try
        {
            // Swedish is expected to fall back to English, with an empty contributor line on the
            // splash screen.
            using var p = new Player(lang);
            // One row for each of the 38 language codes.
            Assert.Equal(38, p.Db.getUserCount());
            Assert.Equal(1, RewardRows(p));
            Assert.Equal(lang, p.Db.getUserLanguage());
            Assert.Equal(contribution, Scenes.Splash.katkiText.text);
            Assert.True(p.Page.homePagePanel.activeInHierarchy);
            Assert.Equal(title, p.Page.levelText.text);
            Assert.Equal("100", p.Page.coinText.text);
        }
        finally { CultureInfo.CurrentUICulture = device; }
    }

    [Fact]
    public void LaterLaunchKeepsTheRowsAndShowsTheSavedProgress()
    {
        using var p = new Player("fr", 3);
        // Coin updates add to the stored value, so 100 + 50 shows as 150.
        p.Db.updateUserCoin(50, "fr");
        p.Restart();
        // Restarting adds no user rows and no reward rows.
        Assert.Equal(38, p.Db.getUserCount());
        Assert.Equal(1, RewardRows(p));
        Assert.Equal("NIVEAU 3", p.Page.levelText.text);
        Assert.Equal("150", p.Page.coinText.text);
    }

    [Theory]
    [InlineData("tr", 7, "DİL", "AYARLAR", true)]
    [InlineData("ru", 7, "ЯЗЫК", "НАСТРОЙКИ", true)]
    [InlineData("tr", 6, "DİL", "AYARLAR", false)]
    [InlineData("es", 7, "IDIOMA", "AJUSTES", false)]
    [InlineData("en", 7, "LANGUAGE", "SETTINGS", false)]
    [InlineData("ja", 7, "言語", "設定", false)]
    [InlineData("it", 7, "LINGUA", "IMPOSTAZIONI", false)]
    [InlineData("fr", 7, "LANGUE", "PARAMETRES", false)]
    [InlineData("de", 7, "SPRACHE", "EINSTELLUNGEN", false)]
    [InlineData("nl", 7, "TAAL", "INSTELLINGEN", false)]
    public void HomePageLabelsFollowTheLanguageAndDailyPuzzleShowsForTrRuAboveSix(string lang, int level, string language, string settings, bool daily)
    {
        using var p = new Player(lang, level);
        Assert.Equal(language, p.Page.languageButton.gameObject.GetComponentInChildren<UnityEngine.UI.Text>().text);
        Assert.Equal(settings, p.Page.settingsText.text);
        // The daily puzzle button is shown only for "tr" and "ru" at level 7; "tr" at level 6
        // hides it.
        Assert.Equal(daily, p.Page.dailyPuzzleButton.gameObject.activeSelf);
    }

    static void RewardDate(Player p, int daysAgo)
    {
        // Cast to SqliteCommand for AddWithValue with a named parameter.
        var cmd = (SqliteCommand)p.Db.getDbCommand();
        cmd.CommandText = "UPDATE RetentionGold SET tarih = @tarih WHERE id = 1";
        // The date is stored as yyyy-MM-dd text, so daysAgo 2 writes the day two days back.
        cmd.Parameters.AddWithValue("@tarih", DateTime.Now.AddDays(-daysAgo).ToString("yyyy-MM-dd"));
        cmd.ExecuteNonQuery();
        // Restart so the launch logic reads the moved date.
        p.Restart();
    }

    [Fact]
    public void ReturnBonusAfterTwoDaysPaysAndMovesTheDate()
    {
        using var p = new Player();
        RewardDate(p, 2);
        Assert.True(p.Page.retentionGoldPanel.activeSelf);
        Assert.False(p.Page.dailyPuzzleButton.gameObject.activeSelf);
        p.Tap("retentionCollectButton");
        p.Wait(3);
        // The return bonus adds 100 to the starting 100.
        Assert.Equal(200, p.Coins);
        // Collecting moves the stored date to today.
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), p.Db.getAltinTarih());
        Assert.False(p.Page.retentionGoldPanel.activeSelf);
        Assert.True(p.Page.homePagePanel.activeSelf);
        Assert.Equal("200", p.Page.coinText.text);
    }

    [Fact]
    public void NoReturnBonusAfterOneDay()
    {
        using var p = new Player();
        RewardDate(p, 1);
        Assert.False(p.Page.retentionGoldPanel.activeSelf);
        // With the date one day back no panel shows and the coins stay at 100.
        Assert.Equal(100, p.Coins);
    }
}
