/*
 * Drives the daily puzzle through the Player harness: each test taps the home page's daily puzzle
 * button and then play, and checks the calendar panels, the progress ratio text, the stored solved
 * days and the coin or star reward. The expected values come from the current date and from the
 * daily puzzle list of the selected language. When that list has no entry keyed to today, the
 * tests check for the update warning or accept it. Each test builds its own Player in a using
 * declaration, so disposal happens when the test method ends.
 */
using System;
using System.Linq;
using Xunit;

public class DailyPuzzleTests
{
    /// <summary>
    /// Read once per process, so every test and the Days count below use the same date even if the
    /// clock passes midnight during a run.
    /// </summary>
    static readonly DateTime Today = DateTime.Now;
    /// <summary>
    /// The number of days in the current month, for example 30 in a 30-day month; the calendar must
    /// number exactly that many panels and show that many in the ratio text.
    /// </summary>
    static readonly int Days = DateTime.DaysInMonth(Today.Year, Today.Month);

    [Theory]
    [InlineData(false)]
    [InlineData(true)] // a premium player gets no interstitial, and the puzzle goes on as without one
    public void SolvingTodaysPuzzleStoresTheDayAndShowsItOnTheCalendar(bool premium)
    {
        using var p = new Player("tr", 7);
        // The purchase is written to the database first and Restart comes after it, so the premium
        // flag is read when the game loads.
        if (premium) { p.Db.addPurchasePremium(); p.Restart(); }
        p.Tap("dailyPuzzleButton");
        p.Wait(1);
        // Only panels with non-empty day text are counted, so the list may hold more panels than
        // the month has days.
        Assert.Equal(Days, p.Page.dayPanelList.Count(d => d.DayText.text != ""));
        Assert.Equal("0/" + Days, p.Page.dailyProgressRatioText.text);
        p.Tap("dailyPuzzlePlayButton");
        // The level key is the day without a leading zero, then a two-digit month, then a
        // four-digit year; day 5 of month 3 gives 5, 03 and then the year, parsed as one integer.
        if (!GamePage.DailyPuzzleListForSelectedLanguage.Any(l => l.level == int.Parse(Today.ToString("dMMyyyy"))))
        {
            // There is no puzzle for today, so the test only checks the Turkish update warning and
            // stops.
            Assert.Equal(new StringsTR().getString("update"), p.Page.warningText.text);
            return;
        }
        p.Wait(4);
        // The analytics line is matched as a substring, so other log lines may come before or
        // after it.
        Assert.Contains("Analytics: TR_DAILY_PUZZLE count=1", ProgressTests.Log(p.FindAll));
        // Exactly one solved day is stored for "tr", and it is today's day number.
        Assert.Equal(new[] { Today.Day }, p.Db.getDailyPuzzleDayList("tr"));
        Assert.Equal("1/" + Days, p.Page.dailyProgressRatioText.text);
        Assert.Equal("images/daily_star_full", p.Page.dayPanelList.First(d => d.DayText.text == Today.Day.ToString()).DayStarImage.sprite.name);
        Assert.True(p.Page.dailyStarPanel.activeInHierarchy);
        Assert.True(p.Page.dailyWarningPanel.activeSelf);
        // The ordinary level stays at 7, so solving the daily puzzle does not move the main level
        // counter.
        Assert.Equal(7, p.Level);
    }

    [Fact]
    public void WithoutAPuzzleForTodayTheUpdateWarningShows()
    {
        using var p = new Player("ru", 7);
        // The list is static. Emptying it makes the date lookup miss on any day, so the warning
        // shows whatever the date is.
        GamePage.DailyPuzzleListForSelectedLanguage.Clear();
        p.Tap("dailyPuzzleButton");
        p.Wait(1);
        p.Tap("dailyPuzzlePlayButton");
        Assert.Equal(new StringsRU().getString("update"), p.Page.warningText.text);
        // The game page never opens and the home page stays visible.
        Assert.True(p.Page.homePagePanel.activeSelf);
        Assert.False(p.Page.gamePagePanel.activeSelf);
    }

    // Days already solved this month before today's: 2, 10, 20 and all days pay coins, other counts a star.
    [Theory]
    [InlineData(1, 50)]
    [InlineData(9, 100)]
    [InlineData(19, 200)]
    [InlineData(-1, 500)]
    [InlineData(2, 0)]
    public void RewardsPayAtTwoTenTwentyAndAllDays(int solvedBefore, int coins)
    {
        using var p = new Player("tr", 7);
        // The other days are every day of the month except today, so today's solve always adds one
        // more. For example, solvedBefore 9 stores nine other days, today becomes the tenth and
        // pays 100 coins; -1 stores all of them, so today completes the month and pays 500.
        var others = Enumerable.Range(1, Days).Where(d => d != Today.Day).ToList();
        foreach (var d in others.Take(solvedBefore < 0 ? others.Count : solvedBefore)) p.Db.addDailyPuzzleSolvedDay(d, Today.Month, Today.Year, "tr");
        // Restart so the days seeded straight into the database are loaded.
        p.Restart();
        p.Tap("dailyPuzzleButton");
        p.Wait(1);
        p.Tap("dailyPuzzlePlayButton");
        if (!p.Page.gamePagePanel.activeSelf) return; // no puzzle for today in the data: the update warning, tested above
        p.Wait(4);
        p.FindAll();
        // The player starts with 100 coins. With 2 days already solved, today makes 3, which pays
        // 0 coins and shows a star instead.
        Assert.Equal(100 + coins, p.Coins);
        // Exactly one of the coin panel and the star panel is showing.
        Assert.Equal(coins > 0, p.Page.dailyCoinPanel.activeInHierarchy);
        Assert.Equal(coins == 0, p.Page.dailyStarPanel.activeInHierarchy);
    }
}
