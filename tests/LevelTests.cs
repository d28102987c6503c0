/*
 * Plays English levels through the Player harness. The tests cover what a level shows on start,
 * how found words clear cells and let the letters above fall, saving and resuming boards, the
 * bonus-word bucket, rewards on finishing, back navigation, idle hints and the tutorials. Board
 * flattens the grid row by row, with "0" for an empty cell, so boards can be compared as strings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
    /// <summary>
    /// The bucket amount is added and then the game restarts, so it is read when the level starts.
    /// </summary>
    static Player Playing(int level, int bucket = 0)
    {
        var p = new Player("en", level);
        if (bucket > 0) { p.Db.updateUserBucket("en", bucket); p.Restart(); }
        p.Tap("startButton");
        p.Wait(4);
        return p;
    }

    /// <summary>
    /// Level 4 is 4 rows of 5: "HN000AO000NSLEGDEARM" reads as HN000, AO000, NSLEG, DEARM.
    /// </summary>
    static string Board(Player p) => string.Concat(p.Host.Board().SelectMany(r => r).Select(c => c == "" ? "0" : c));

    static string Found(Player p) => string.Join(" ", p.Page.foundWordRow1Panel.GetComponentsInChildren<Text>(true).Select(t => t.text));

    [Theory]
    [InlineData(1, "COLOURS", "P0BIRLNEUKDE", "city/bali1", true)]
    [InlineData(4, "BODY", "HN000AO000NSLEGDEARM", "city/bali1", false)]
    public void StartShowsTheLevelsSubjectBoardBackgroundAndTutorial(int level, string subject, string board, string background, bool tutorial)
    {
        using var p = Playing(level);
        Assert.Equal(subject, p.Page.subjectText.text);
        Assert.Equal(board, Board(p));
        Assert.Equal(background, p.Page.backgroundImage.sprite.name);
        Assert.Equal(tutorial, p.Page.tutorialPanel.activeSelf);
    }

    [Fact]
    public void FoundWordLeavesTheBoardLettersFallAndTheBoardIsSaved()
    {
        using var p = Playing(4);
        Assert.True(p.Swipe("ARM"));
        // ARM leaves the bottom row and LEG falls one row, so NSLEG becomes NS000 and DEARM
        // becomes DELEG.
        Assert.Equal("HN000AO000NS000DELEG", Board(p));
        Assert.Equal("ARM", Found(p));
        Assert.Equal(new[] { "HAND", "LEG", "NOSE" }, p.Remaining.OrderBy(w => w));
        // The stored matrix matches the board after the fall.
        Assert.Equal("HN000AO000NS000DELEG", p.Db.getSavedLevelMatrix(4, "en"));
    }

    [Fact]
    public void EmptiedColumnClosesAndLevelsUpToThreeAreNotSaved()
    {
        using var p = Playing(1);
        Assert.True(p.Swipe("RED"));
        // Level 1 is 4 rows of 3 (P0B, IRL, NEU, KDE). RED is the middle column, so removing it
        // empties that column, and the right column moves left: PB0, IL0, NU0, KE0.
        Assert.Equal("PB0IL0NU0KE0", Board(p));
        // The level is below four, so no board is saved.
        Assert.False(p.Db.checkIfLevelSaved(1, "en"));
    }

    [Theory]
    [InlineData(26, "Perfect")]
    [InlineData(11, "")]
    public void PraiseOnlyOnLevelsOfMoreThanFiveWords(int level, string praise)
    {
        using var p = new Player("en", level);
        p.PlayLevel();
        Assert.Equal(praise, p.Page.harikaText.text);
    }

    [Fact]
    public void BonusWordFillsTheBucketOnceAndANonWordIsReleased()
    {
        using var p = Playing(1);
        // PIN reads down the left column but is a bonus word, so the board is unchanged and the
        // bucket shows 1.
        Assert.True(p.Swipe("PIN"));
        Assert.Equal("1", p.Page.hintBucketText.text);
        Assert.Equal("P0BIRLNEUKDE", Board(p));
        Assert.True(p.Swipe("PIN"));
        // The second swipe of PIN only shows an already-found warning.
        Assert.Contains("PIN</color> has already been found", p.Page.warningText.text);
        // Swipes row 1 from column 0 to 2, which spells IRL, not a word.
        p.Host.Swipe(1, 0, 1, 2);
        p.Wait(1);
        // Cells 3 to 5 in row-major order are that row; its buttons are enabled again after the
        // release.
        Assert.All(new[] { 3, 4, 5 }, c => Assert.True(GamePage.LetterButton[GamePage.holdrealid[c]].enabled));
        p.FindAll();
        // Finding PIN twice still leaves 1 in the bucket.
        Assert.Equal(1, p.Db.getUserBucket("en"));
    }

    [Fact]
    public void BonusWordReachingTwentyPaysTheBucketCoins()
    {
        // 19 + 1 reaches 20, which pays 20 coins (120) and empties the bucket.
        using var p = Playing(1, 19);
        p.Swipe("PIN");
        p.Wait(1);
        Assert.Equal(120, p.Coins);
        Assert.Equal("0", p.Page.hintBucketText.text);
        p.FindAll();
        Assert.Equal(0, p.Db.getUserBucket("en"));
    }

    [Fact]
    public void LevelStartPaysEveryFullTwentyInTheBucketAndKeepsTheRest()
    {
        // 45 at the start holds two full 20s, which pay 40 coins (140), and 5 stay in the bucket.
        using var p = Playing(1, 45);
        Assert.Equal(140, p.Coins);
        Assert.Equal(5, p.Db.getUserBucket("en"));
        Assert.Equal("5", p.Page.hintBucketText.text);
    }

    [Fact]
    public void FinishingALevelShowsProgressAndNextPlaysTheNextLevel()
    {
        using var p = new Player();
        p.PlayLevel();
        Assert.Equal(2, p.Level);
        Assert.True(p.Page.successPanel.activeInHierarchy);
        Assert.Equal("1 / 5", p.Page.successProgressWordText.text);
        // Finishing level 1 shows 1 of 5 towards the milestone and pays no coins.
        Assert.Equal(100, p.Coins);
        p.Tap("completeNextButton");
        p.Wait(4);
        Assert.Equal("LEVEL 2", p.Page.levelText.text);
        Assert.Equal("PETS", p.Page.subjectText.text);
    }

    /// <summary>
    /// Level 15 completes 5 of 5 and pays 25; level 16 opens a 10-level span at 1 of 10, shows +75
    /// but pays nothing yet; level 25 completes it and pays 75.
    /// </summary>
    [Theory]
    [InlineData(15, 25, "5 / 5", "+25")]
    [InlineData(16, 0, "1 / 10", "+75")]
    [InlineData(25, 75, "10 / 10", "+75")]
    public void MilestoneLevelsPayTheirCoins(int level, int reward, string progress, string milestone)
    {
        using var p = new Player("en", level);
        p.PlayLevel();
        Assert.Equal(100 + reward, p.Coins);
        Assert.Equal(progress, p.Page.successProgressWordText.text);
        Assert.Equal(milestone, p.Page.successProgressCoinAmountText.text);
        Assert.Equal((100 + reward).ToString(), p.Page.coinText.text);
    }

    [Fact]
    public void LeftLevelResumesWithItsSavedBoardAndFoundWords()
    {
        using var p = Playing(4);
        p.Swipe("ARM");
        p.Swipe("LEG");
        var board = Board(p);
        // Going back from level 4 saves the board and the found words.
        p.Host.Execute("back");
        p.Restart();
        p.Tap("startButton");
        p.Wait(4);
        Assert.Equal(board, Board(p));
        Assert.Equal("ARM LEG", Found(p));
        Assert.Equal(new[] { "HAND", "NOSE" }, p.Remaining.OrderBy(w => w));
    }

    [Fact]
    public void BackLeavesALevelThenTheShopThenQuitsFromTheBareHomePage()
    {
        using var p = Playing(4);
        p.Host.Execute("back");
        Assert.True(p.Page.homePagePanel.activeSelf);
        p.Tap("shopButton");
        p.Host.Execute("back");
        // The first back from the shop goes to the watch-video panel inside it; the next one
        // closes the shop.
        Assert.True(p.Page.shopPageWatchVideoPanel.activeSelf);
        p.Host.Execute("back");
        Assert.False(p.Page.shopPagePanel.activeSelf);
        Assert.False(Engine.QuitRequested);
        // Only a back on the home page with nothing open requests quit.
        p.Host.Execute("back");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void BackClosesTheBucketPanelAndStaysInTheLevel()
    {
        using var p = Playing(5);
        p.Tap("hintBucketButton");
        p.Host.Execute("back");
        Assert.False(p.Page.kovaPanel.activeSelf);
        Assert.True(p.Page.gamePagePanel.activeSelf);
        Assert.True(p.Page.settingsButton.enabled);
        Assert.False(Engine.QuitRequested);
    }

    [Theory]
    [InlineData("en", "settingsButton", "settingsPanel")]
    [InlineData("en", "languageButton", "languagePanel")]
    [InlineData("en", "levelsButton", "levelsPanel")]
    [InlineData("tr", "dailyPuzzleButton", "dailyPuzzlePanel")]
    public void BackClosesAHomePanelWithoutQuitting(string lang, string button, string panel)
    {
        using var p = new Player(lang, 7);
        p.Tap(button);
        p.Wait(1);
        // The panel the button opened, read by name through Field.
        var open = p.Field<GameObject>(panel);
        Assert.True(open.activeSelf);
        p.Host.Execute("back");
        Assert.False(open.activeSelf);
        Assert.True(p.Page.homePagePanel.activeSelf);
        Assert.False(Engine.QuitRequested);
    }

    [Fact]
    public void IdleHandOnEarlyLevelsAndHintButtonsShakeAfterThirtySeconds()
    {
        using var p = Playing(1);
        var search = p.Page.searchLetterButton.transform.position;
        var shuffle = p.Page.shuffleButton.transform.position;
        // the farthest the button moves along x over the next 3 s
        float Swing(Transform t, Vector3 at) => Enumerable.Range(0, 90).Max(_ => { p.Wait(1f / 30); return System.Math.Abs(t.position.x - at.x); });
        p.Wait(3.5f);
        Assert.True(p.Page.tutorialHandImage.gameObject.activeSelf);
        // The hand points at the first letter's x position.
        Assert.Equal(GamePage.letterstransformx[0], p.Page.tutorialHandImage.transform.position.x);
        p.Wait(21);
        Assert.True(Swing(p.Page.searchLetterButton.transform, search) > 1);
        // After its shake the search button is back exactly at its start, and the shuffle button
        // has not moved.
        Assert.Equal(search, p.Page.searchLetterButton.transform.position);
        Assert.Equal(shuffle, p.Page.shuffleButton.transform.position);
        p.Wait(27);
        // The shuffle button shakes in a later window, then also returns to its start.
        Assert.True(Swing(p.Page.shuffleButton.transform, shuffle) > 1);
        Assert.Equal(shuffle, p.Page.shuffleButton.transform.position);
        p.Swipe("RED"); // the tutorial panel closes, and the hand goes on showing
        p.Wait(4);
        Assert.True(p.Page.tutorialHandImage.gameObject.activeInHierarchy);
    }

    [Fact]
    public void NoIdleHandFromLevelFour()
    {
        using var p = Playing(4);
        p.Wait(5);
        Assert.False(p.Page.tutorialHandImage.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(2, 2)]
    [InlineData(3, 1)]
    [InlineData(7, 1)]
    public void TutorialOkAdvancesThenCloses(int level, int steps)
    {
        using var p = Playing(level);
        for (int i = 0; i < steps; i++)
        {
            Assert.True(p.Page.tutorialPanel.activeSelf);
            p.Tap("tutorialOkButton");
        }
        Assert.False(p.Page.tutorialPanel.activeSelf);
        // Closing the tutorial enables the bucket button.
        Assert.True(p.Page.hintBucketButton.enabled);
    }

    [Fact]
    public void FirstWordOnLevelOneClosesTheSwipeTutorial()
    {
        using var p = Playing(1);
        Assert.StartsWith("Welcome to Word Surf!", p.Page.tutorialText.text);
        p.Swipe("RED");
        Assert.False(p.Page.tutorialPanel.activeSelf);
    }
}
