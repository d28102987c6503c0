/*
 * Checks what Next leads to after a level and what the shop sells and pays, with and without
 * premium. Premium stores the premium purchase and relaunches so the page reads it; Next hooks the
 * page's interstitial close event before pressing Next, so it reports whether an ad ran. Purchase
 * tests turn on StoreStandIn.Pays and clear its Owned list in finally, because both are static and
 * shared by every test.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
    static Player Premium(int level = 5)
    {
        var p = new Player("en", level);
        p.Db.addPurchasePremium();
        p.Restart();
        return p;
    }

    // Presses Next after the level is played; true when an interstitial was shown on the way.
    static bool Next(Player p)
    {
        bool ad = false;
        var interstitial = p.Field<InterstitialAd>("interstitial");
        // With a null field no handler is added and the result stays false.
        if (interstitial != null) interstitial.OnAdClosed += (s, e) => ad = true;
        p.Tap("completeNextButton");
        p.Wait(4);
        return ad;
    }

    [Fact]
    public void InterstitialIsShownThenTheNextLevelLoads()
    {
        using var p = new Player("en", 6);
        p.PlayLevel();
        Assert.True(Next(p));
        Assert.Contains("LEVEL 7", p.Show());
        Assert.True(p.Page.LettersPanel.activeSelf);
    }

    [Fact]
    public void PremiumSkipsTheInterstitial()
    {
        using var p = Premium(6);
        p.PlayLevel();
        Assert.False(Next(p));
        Assert.Contains("LEVEL 7", p.Show());
    }

    // What Next leads to above level 20 and on the share level without WhatsApp (the listed gift and ad levels have tests of their own).
    [Theory]
    [InlineData(35, "giftPanel")]
    [InlineData(22, "ad")]
    [InlineData(21, "next")]
    [InlineData(25, "next")]
    public void NextLeadsTo(int level, string stop)
    {
        using var p = new Player("en", level);
        p.PlayLevel();
        bool ad = Next(p);
        var panels = new[] { p.Page.giftPanel, p.Page.rateUsPanel, p.Page.whatsappSharePanel, p.Page.oneTimeOfferPanel };
        // The first active panel of the four names the stop; with none, the ad flag picks ad or
        // next, e.g. level 35 stops on giftPanel while level 21 reaches neither.
        Assert.Equal(stop, panels.FirstOrDefault(g => g.activeSelf)?.name ?? (ad ? "ad" : "next"));
        // The next level has loaded only when no panel stopped the flow, so the title then reads
        // one past the played level.
        Assert.Equal(stop == "ad" || stop == "next", p.Page.levelText.text == "LEVEL " + (level + 1));
    }

    [Theory]
    [InlineData(false, "removeAdsButton Gold1000NoAdsButton Gold2000NoAdsButton Gold6000NoAdsButton Gold10000NoAdsButton")]
    [InlineData(true, "Gold1000Button Gold2000Button Gold6000Button Gold10000Button")]
    public void ShopOffersWhatFitsPremiumThenTheVideoOnBack(bool premium, string buttons)
    {
        using var p = premium ? Premium() : new Player("en", 5);
        p.Tap("shopButton");
        Assert.True(p.Page.shopPagePanel.activeSelf);
        Assert.Equal(premium, p.Page.premiumPanel.activeSelf);
        // Shop buttons are taken from the buttons line of the host's dump, keeping Gold names and
        // removeAdsButton, and compared sorted so order does not matter.
        var shown = p.Show().Split('\n').First(l => l.StartsWith("buttons:")).Split(' ').Where(n => n.StartsWith("Gold") || n == "removeAdsButton");
        Assert.Equal(buttons.Split(' ').Order(), shown.Order());
        p.Host.Execute("back");
        Assert.True(p.Page.shopPageWatchVideoPanel.activeSelf);
        Assert.Contains("shopPagewatchVideoCoinText: +10", p.Show());
        p.Tap("watchVideoCloseButton");
        Assert.False(p.Page.shopPagePanel.activeSelf);
    }

    [Fact]
    public void UnpaidPurchaseCreditsNothing()
    {
        using var p = new Player("en", 5);
        p.Tap("shopButton");
        // With Pays off the store never completes, so neither button changes coins or premium and
        // the shop stays open.
        p.Tap("Gold1000NoAdsButton");
        p.Tap("removeAdsButton");
        p.Wait(1);
        Assert.Equal((100, 0), (p.Coins, p.Db.getPurchasePremium()));
        Assert.True(p.Page.shopPagePanel.activeSelf);
    }

    [Theory]
    [InlineData("Gold6000NoAdsButton", 6000, 0, false)]
    [InlineData("removeAdsButton", 0, 0, false)]
    [InlineData("OneTimeOfferNoAdsButton", 10000, 20, false)]
    [InlineData("Gold2000Button", 2000, 0, true)]
    [InlineData("OneTimeOfferButton", 10000, 20, true)]
    public void PaidPurchaseCreditsEveryLanguage(string button, int coins, int hints, bool premium)
    {
        using var p = premium ? Premium() : new Player("en", 5);
        try
        {
            StoreStandIn.Pays = true;
            // One-time offer buttons sit on their own panel, opened directly after starting; the
            // rest come from the shop.
            if (button.StartsWith("OneTime")) { p.Tap("startButton"); p.Page.showOneTimeOffer(); }
            else p.Tap("shopButton");
            p.Tap(button);
            p.Wait(1);
            // en, tr and de must each get the same credit, e.g. OneTimeOfferButton gives 10100
            // coins and 23 searches and shuffles.
            foreach (var lang in new[] { "en", "tr", "de" })
                Assert.Equal((100 + coins, 3 + hints, 3 + hints), (p.Db.getUserCoin(lang), p.Db.getUserFreeSearch(lang), p.Db.getUserFreeShuffle(lang)));
            // Premium reads 1 on every row: NoAds items set it and premium players already had it.
            Assert.Equal(1, p.Db.getPurchasePremium());
            Assert.Equal((100 + coins).ToString(), p.Page.coinText.text);
        }
        finally { StoreStandIn.Pays = false; StoreStandIn.Owned.Clear(); }
    }

    [Fact]
    public void RestoreGivesPremiumBack()
    {
        using var p = new Player("en", 5);
        try
        {
            StoreStandIn.Pays = true;
            StoreStandIn.Owned.Add("com.velnedex.wordsurf.gold1000noads");
            p.Page.restoreButton.onClick.Invoke(); // GamePage.Awake hides it, so no player can tap it
            p.Wait(1);
            // Restore sets premium, stored and in the page's ispremium field, without adding
            // coins.
            Assert.Equal((1, 100), (p.Db.getPurchasePremium(), p.Coins));
            Assert.Equal(1, p.Field<int>("ispremium"));
        }
        finally { StoreStandIn.Pays = false; StoreStandIn.Owned.Clear(); }
    }

    [Theory]
    [InlineData(false, "OneTimeOfferNoAdsButton")]
    [InlineData(true, "OneTimeOfferButton")]
    public void OneTimeOfferShowsItsButtonAndCloseGoesOn(bool premium, string button)
    {
        // Level 51 is played so that Next opens the one-time offer; premium decides which buy
        // button it shows.
        using var p = premium ? Premium(51) : new Player("en", 51);
        p.PlayLevel();
        Next(p);
        Assert.True(p.Page.oneTimeOfferPanel.activeSelf);
        Assert.Contains("oneTimeOfferTitleText: One-time offer", p.Show());
        Assert.Contains(" " + button + " OneTimeOfferCloseButton", p.Show());
        p.Tap("OneTimeOfferCloseButton");
        p.Wait(4);
        Assert.Contains("LEVEL 52", p.Show());
    }
}
