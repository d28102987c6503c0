/*
 * Tests the two paid hints, search letter and shuffle, and the bonus-word bucket in an English
 * level 5 game. Playing stores the free-hint counts and the coins as offsets from the defaults of
 * 3 and 100, restarts so they are loaded, starts the level and waits for the board. Each test then
 * taps hint buttons and compares the lit letters, the board, the stored counters, the coins and
 * the panels.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HintTests
{
    /// <summary>
    /// The updateUser calls add their argument to the stored value, so freeHints 0 passes -3 and
    /// coins 30 passes -70.
    /// </summary>
    static Player Playing(int freeHints = 3, int coins = 100)
    {
        var p = new Player("en", 5);
        p.Db.updateUserFreeSearch(freeHints - 3, "en");
        p.Db.updateUserFreeShuffle(freeHints - 3, "en");
        p.Db.updateUserCoin(coins - 100, "en");
        p.Restart();
        p.Tap("startButton");
        p.Wait(4);
        return p;
    }

    /// <summary>
    /// Puts all letters of the words into one sorted string, so two sets of words compare equal
    /// when they hold the same letters, whatever the order or layout.
    /// </summary>
    static string Letters(IEnumerable<string> s) => string.Concat(string.Concat(s).OrderBy(c => c));

    [Fact]
    public void SearchLetterLightsTheNextLetterOfAWord()
    {
        using var p = Playing();
        // The first tap picks a word and lights its first letter, the second lights the next one;
        // each tap uses a free hint, so the count goes from 3 to 1.
        p.Tap("searchLetterButton");
        p.Tap("searchLetterButton");
        // The letter button ids of the word the search hint chose, in word order, read through
        // Field.
        var ids = p.Field<List<int>>("buldumkelimebuttonid");
        Assert.Contains(string.Concat(ids.Select(i => GamePage.LetterButton[i].LetterLabel.text)), p.Remaining);
        // The first two buttons of the chosen word are orange and the rest are not.
        Assert.Equal(new[] { true, true }.Concat(Enumerable.Repeat(false, ids.Count - 2)), ids.Select(i => GamePage.LetterButton[i].LetterNormal.sprite == p.Page.orangeImage));
        Assert.Equal(1, p.Db.getUserFreeSearch("en"));
        Assert.Equal("1", p.Page.searchLetterFreeNumberText.text);
    }

    [Fact]
    public void SearchAfterAShuffleStartsOnAWordOfTheNewBoard()
    {
        using var p = Playing();
        p.Tap("searchLetterButton");
        p.Tap("shuffleButton");
        p.Wait(2);
        // After a shuffle the next search must start on a word of the new board, so only that
        // word's first letter is lit and the earlier search does not continue.
        p.Tap("searchLetterButton");
        var ids = p.Field<List<int>>("buldumkelimebuttonid");
        Assert.Contains(string.Concat(ids.Select(i => GamePage.LetterButton[i].LetterLabel.text)), p.Remaining);
        Assert.Equal(new[] { ids[0] }, ids.Where(i => GamePage.LetterButton[i].LetterNormal.sprite == p.Page.orangeImage));
    }

    [Fact]
    public void ShuffleDealsANewBoardOfTheRemainingWords()
    {
        using var p = Playing();
        // The predicate swipes the remaining words until one succeeds, so at least one word is
        // found before the shuffle.
        Assert.Contains(p.Remaining.ToList(), p.Swipe);
        p.Tap("shuffleButton");
        p.Wait(2);
        // The new board holds exactly the letters of the words still to find.
        Assert.Equal(Letters(p.Remaining), Letters(p.Host.Board().SelectMany(r => r)));
        Assert.Equal(2, p.Db.getUserFreeShuffle("en"));
        p.FindAll();
        // The shuffle used one free hint (3 to 2). Finishing the words moves the level from 5 to
        // 6.
        Assert.Equal(6, p.Level);
    }

    [Theory]
    [InlineData("searchLetterButton", 60)]
    [InlineData("shuffleButton", 40)]
    public void WithoutFreeHintsCoinsPay(string button, int cost)
    {
        // A search costs 60 coins and a shuffle 40, taken from the 100 the player starts with.
        using var p = Playing(freeHints: 0);
        p.Tap(button);
        Assert.Equal(100 - cost, p.Coins);
        Assert.Equal((100 - cost).ToString(), p.Page.coinText.text);
        Assert.False(p.Page.shopPagePanel.activeSelf);
    }

    [Theory]
    [InlineData("searchLetterButton")]
    [InlineData("shuffleButton")]
    public void WithoutFreeHintsOrCoinsTheShopOpensWithAWarning(string button)
    {
        // 30 coins cover neither price, so nothing is charged and the shop opens instead.
        using var p = Playing(freeHints: 0, coins: 30);
        p.Tap(button);
        p.Wait(0.5f);
        Assert.Equal(30, p.Coins);
        Assert.True(p.Page.shopPagePanel.activeSelf);
        Assert.Equal("Not enough coins!", p.Page.warningText.text);
        // The warning panel must sit at the height of the top bar, to one decimal place.
        Assert.Equal(p.Page.topBarPanel.transform.position.y, p.Page.warningPanel.transform.position.y, 1);
    }

    [Fact]
    public void BucketPanelListsTheBonusWordsFound()
    {
        using var p = Playing();
        // OAT counts as a bonus word here and fills the bucket.
        p.Swipe("OAT");
        p.Tap("hintBucketButton");
        Assert.True(p.Page.kovaPanel.activeSelf);
        // One of 20 words, so the progress image fill is 1/20 = 0.05.
        Assert.Equal("1/20 Words", p.Page.kovaWordText.text);
        Assert.Equal(0.05f, p.Page.progressIcImage.fillAmount, 3);
        Assert.Equal("OAT", p.Page.wordColumn1Panel.GetComponentInChildren<UnityEngine.UI.Text>().text);
        p.Tap("kovaCloseButton");
        p.Wait(0.1f);
        Assert.False(p.Page.kovaPanel.activeSelf);
        // Closing the panel empties the column of listed words.
        Assert.Equal(0, p.Page.wordColumn1Panel.transform.childCount);
    }
}
