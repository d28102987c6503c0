/*
 * Checks what a player is paid around a level: surprise gifts, rate-us answers, sharing and
 * rewarded videos on the success panel, the shop and the game page. Each test starts from a saved
 * level whose panel it needs, then compares stored coins, free searches and shuffles with the
 * page's texts. Start values are 100 coins and 3 of each hint, as the unchanged columns show.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;
using Xunit;

public class RewardTests
{
    // Plays the level and presses Next on the success panel.
    static Player Finished(int level, params string[] installed)
    {
        // The installed names reach GameHost, so a test can make a sharing app present.
        var p = new Player("en", level, installed);
        p.PlayLevel();
        p.Tap("completeNextButton");
        return p;
    }

    [Theory]
    [InlineData("coins", 7, 107, 3, 3)]
    [InlineData("search", 2, 100, 5, 3)]
    [InlineData("shuffle", 1, 100, 3, 4)]
    public void SurpriseGiftCreditsItsPrizeThenTheNextLevel(string type, int amount, int coins, int searches, int shuffles)
    {
        using var p = Finished(13);
        Assert.True(p.Page.giftPanel.activeSelf);
        // The page's private gift list is emptied and given one prize, so the tapped gift has a
        // known outcome; e.g. coins 7 takes 100 to 107 while both hints stay at 3.
        var gifts = p.Field<List<Gift>>("gift_products_array");
        gifts.Clear();
        gifts.Add(new Gift(type, amount));
        p.Tap("gift3Button");
        p.Wait(3);
        Assert.Equal("+ " + amount + " " + new Localizable().getString(type, "en"), p.Page.giftWhatText.text);
        p.Tap("giftCollectButton");
        p.Wait(5);
        Assert.Equal((coins, searches, shuffles), (p.Coins, p.Db.getUserFreeSearch("en"), p.Db.getUserFreeShuffle("en")));
        Assert.Contains("LEVEL 14", p.Show());
        p.Page.showGift(); // the session's second gift shows its text too
        Assert.True(p.Page.giftInfoText.gameObject.activeInHierarchy);
        Assert.Equal("Pick your surprise gift!", p.Page.giftInfoText.text);
    }

    [Fact]
    public void RateUsPaysThenOpensTheStore()
    {
        using var p = Finished(16);
        Assert.True(p.Page.rateUsPanel.activeSelf);
        p.Tap("rateStartButton");
        // Answering liked pays 100 coins, from 100 to 200, before the store link is opened.
        p.Tap("rateBegendimButton");
        p.Wait(4);
        Assert.Equal(200, p.Coins);
        Assert.Equal("200", p.Page.coinText.text);
        // Opening the store shows only as a printed line, so the tap runs inside Log.
        Assert.Contains("OpenURL: market://details?id=com.velnedex.wordsurf", ProgressTests.Log(() => p.Tap("oylaButton")));
        p.Wait(4);
        Assert.Contains("LEVEL 17", p.Show());
    }

    [Theory]
    [InlineData("rateGelistirilebilirButton", "rateLater2Button", 200)]
    [InlineData("rateBegenmedimButton", "rateTamamButton", 200)]
    [InlineData(null, "rateLaterButton", 100)]
    public void EveryRateAnswerPaysAndLaterGoesOn(string answer, string later, int coins)
    {
        using var p = new Player("en", 16);
        p.Tap("startButton");
        // showRateUs is called directly, so the panel opens without playing the level.
        p.Page.showRateUs();
        // A null answer goes straight to Later, which pays nothing and leaves 100; either answer
        // adds 100.
        if (answer != null) { p.Tap("rateStartButton"); p.Tap(answer); }
        p.Tap(later);
        Assert.Equal(coins, p.Coins);
        Assert.False(p.Page.rateUsPanel.activeSelf);
    }

    [Fact]
    public void ShareHandsTheTextToWhatsAppAndPays()
    {
        using var p = Finished(25, "com.whatsapp");
        Assert.True(p.Page.whatsappSharePanel.activeSelf);
        int before = p.Coins;
        string shared = ProgressTests.Log(() => p.Tap("whatsappShareButton"));
        Assert.Contains("Share to com.whatsapp: You should try this game.", shared);
        p.Wait(1); // back from the share sheet
        Assert.Equal(before + 100, p.Coins);
        Assert.Equal("Thank you", p.Page.whatsappShareInfoText.text);
        p.Tap("whatsappShareNextButton");
        p.Wait(4);
        Assert.Contains("LEVEL 26", p.Show());
    }

    [Fact]
    public void VideoOnTheSuccessPanelPaysItsOffer()
    {
        using var p = new Player("en", 4);
        p.PlayLevel();
        Assert.True(p.Page.watchVideoPanel.activeSelf);
        // The offer is read from the panel text, not fixed, then bounded to 20 through 35 and must
        // be added in full.
        int offer = int.Parse(p.Page.watchVideoCoinText.text), before = p.Coins;
        p.Tap("watchVideoButton");
        p.Wait(3);
        Assert.InRange(offer, 20, 35);
        Assert.Equal(before + offer, p.Coins);
        Assert.Equal(p.Coins.ToString(), p.Page.coinText.text);
    }

    [Fact]
    public void VideoInTheShopPaysAndClosesTheShop()
    {
        using var p = new Player("en", 5);
        p.Tap("shopButton");
        // Back on the shop opens its video offer, which holds the shop video button.
        p.Host.Execute("back");
        p.Tap("shopPagewatchVideoButton");
        p.Wait(3.5f);
        Assert.Equal(110, p.Coins);
        Assert.Equal("110", p.Page.coinText.text);
        Assert.False(p.Page.shopPagePanel.activeSelf);
    }

    [Fact]
    public void VideoOnTheGamePagePays()
    {
        using var p = new Player("en", 5);
        p.Tap("startButton");
        p.Wait(4);
        p.Tap("gamePageWatchVideoButton");
        p.Wait(3);
        Assert.Equal(110, p.Coins);
        Assert.Equal("110", p.Page.coinText.text);
    }

    [Fact]
    public void ASkippedVideoWarnsAndPaysNothing()
    {
        using var p = new Player("en", 5);
        p.Tap("startButton");
        p.Wait(4);
        // Skips is static, so the finally clears it even when the tap throws, keeping later tests
        // on fully watched videos.
        RewardedAd.Skips = true;
        try { p.Tap("gamePageWatchVideoButton"); }
        finally { RewardedAd.Skips = false; }
        p.Wait(0.5f);
        Assert.Equal("You did not watch the whole video.", p.Page.warningText.text);
        Assert.Equal(100, p.Coins);
    }
}
