using System;
using System.IO;
using Xunit;

public class ProgressTests
{
    internal static string Log(Action run)
    {
        var old = Console.Error;
        var log = new StringWriter();
        Console.SetError(log);
        try { run(); } finally { Console.SetError(old); }
        return log.ToString();
    }

    [Fact]
    public void AllLevelsDoneShowsTheTrophyThenHomeOrRestart()
    {
        using var p = new Player("en", 71);
        p.Tap("startButton");
        p.Wait(2);
        Assert.True(p.Page.successSonKupaImage.gameObject.activeInHierarchy);
        Assert.Equal(new StringsEN().getString("sonboluminfo"), p.Page.successSonInfoText.text);
        p.Tap("completeHomeButton");
        Assert.True(p.Page.homePagePanel.activeSelf);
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

    // The level passed is the new level, one past the one just finished; the English list has 70 levels.
    [Theory]
    [InlineData("en", 2, "EN_LEVEL_1")]
    [InlineData("tr", 11, "TR_LEVEL_10")]
    [InlineData("en", 51, "EN_LEVEL_50")]
    [InlineData("en", 101, "EN_LEVEL_100")]
    [InlineData("en", 201, "EN_LEVEL_200")]
    [InlineData("en", 401, "EN_LEVEL_400")]
    [InlineData("en", 71, "EN_LEVEL_SON")]
    [InlineData("en", 10, "")]
    [InlineData("en", 70, "")]
    public void LevelMilestonesLogEvents(string language, int level, string expected)
    {
        GamePage.LogoListForSelectedLanguage = new GetLogo().LoadLogoList("en");
        string log = Log(() => CheckAnalytics.CheckAnalyticsLevel(language, level)).Trim();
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
    [InlineData(0, "bali1")]
    [InlineData(5, "bali1")]
    [InlineData(6, "bali2")]
    [InlineData(11, "bali3")]
    [InlineData(15, "bali3")]
    [InlineData(16, "amsterdam1")]
    [InlineData(25, "amsterdam1")]
    [InlineData(26, "amsterdam2")]
    [InlineData(65, "amsterdam5")]
    [InlineData(66, "hamburg1")]
    [InlineData(1465, "stockholm5")]
    public void CityImageFollowsTheLevel(int level, string image) => Assert.Equal(image, CityList.getCityImage(level));
}
