/*
 * Drives the game through a Player to check what surrounds finishing levels: the trophy screen
 * past the last level, analytics milestone events, daily puzzle streak events and the city image
 * picked for a level. Log swaps both console writers for one StringWriter, so everything a run
 * prints is gathered in order, and the event tests compare that text.
 */
using System;
using System.IO;
using Xunit;

public class ProgressTests
{
    // What run prints to standard output and error (the analytics stand-in logs to error).
    internal static string Log(Action run)
    {
        // Both writers are saved first so the finally can restore them even when run throws;
        // otherwise every later test would print into this discarded log.
        var (o, e) = (Console.Out, Console.Error);
        var log = new StringWriter();
        Console.SetOut(log);
        Console.SetError(log);
        try { run(); } finally { Console.SetOut(o); Console.SetError(e); }
        return log.ToString();
    }

    [Fact]
    public void AllLevelsDoneShowsTheTrophyThenHomeOrRestart()
    {
        // Level 71 lies past level 70, which the last-level test below finishes, so tapping start
        // shows the trophy instead of a board.
        using var p = new Player("en", 71);
        p.Tap("startButton");
        p.Wait(2);
        Assert.True(p.Page.successSonKupaImage.gameObject.activeInHierarchy);
        Assert.Equal(new StringsEN().getString("sonboluminfo"), p.Page.successSonInfoText.text);
        p.Tap("completeHomeButton");
        Assert.True(p.Page.homePagePanel.activeSelf);
        Assert.True(p.Page.shopButton.gameObject.activeInHierarchy);
        // Going home keeps the stored level at 71; only the restart button tapped next resets it
        // to 1.
        Assert.Equal(71, p.Level);
        p.Tap("startButton");
        p.Wait(2);
        p.Tap("completeRestartButton");
        Assert.Equal(1, p.Level);
        Assert.Contains("title: LEVEL 1", p.Show());
    }

    [Fact]
    public void FinishingLevelTenLogsItsMilestoneEvent()
    {
        using var p = new Player("en", 10);
        Assert.Contains("Analytics: EN_LEVEL_10 count=1", Log(p.PlayLevel));
    }

    [Fact]
    public void FinishingTheLastLevelLogsTheEndEventAndShowsTheTrophy()
    {
        using var p = new Player("en", 70);
        Assert.Contains("Analytics: EN_LEVEL_SON count=1", Log(p.PlayLevel));
        Assert.True(p.Page.successSonPanel.activeInHierarchy);
    }

    // The level passed is the new level, one past the one just finished (10 and the last level: tests above).
    [Theory]
    [InlineData(2, "EN_LEVEL_1")]
    [InlineData(51, "EN_LEVEL_50")]
    [InlineData(101, "EN_LEVEL_100")]
    [InlineData(201, "EN_LEVEL_200")]
    [InlineData(401, "EN_LEVEL_400")]
    [InlineData(10, "")]
    public void LevelMilestonesLogEvents(int level, string expected)
    {
        // CheckAnalyticsLevel is called directly with no level played, so the page's static logo
        // list is filled for English first.
        GamePage.LogoListForSelectedLanguage = new GetLogo().LoadLogoList("en");
        string log = Log(() => CheckAnalytics.CheckAnalyticsLevel("en", level)).Trim();
        // Trim drops the trailing line end, so an empty expected value means nothing was printed
        // at all, as for level 10.
        Assert.Equal(expected == "" ? "" : "Analytics: " + expected + " count=1", log);
    }

    [Theory]
    [InlineData(50, "TR_DAILY_PUZZLE_2GUN")]
    [InlineData(100, "TR_DAILY_PUZZLE_10GUN")]
    [InlineData(200, "TR_DAILY_PUZZLE_20GUN")]
    [InlineData(500, "TR_DAILY_PUZZLE_30GUN")]
    [InlineData(75, "")]
    public void DailyPuzzleRewardsLogStreakEvents(int reward, string expected)
    {
        string log = Log(() => CheckAnalytics.DailyPuzzleReward("tr", reward)).Trim();
        Assert.Equal(expected == "" ? "" : "Analytics: " + expected + " count=1", log);
    }

    [Theory]
    [InlineData(6, "bali2")]
    [InlineData(11, "bali3")]
    [InlineData(26, "amsterdam2")]
    [InlineData(65, "amsterdam5")]
    [InlineData(66, "hamburg1")]
    public void CityImageFollowsTheLevel(int level, string image) => Assert.Equal(image, CityList.getCityImage(level));
}
