/*
 * Drives the game page's per-frame loop and its reward side flows: AdMob banner and rewarded-ad
 * callbacks, the tutorial hand hint, idle hint shakes, level completion, board saving, the hint
 * bucket, and the gift, offer, rate and share panels. Update polls flags such as movebitti,
 * isAdClosed and stateback each frame and turns them into coroutines, database writes and panel
 * changes. The ad callbacks share adLeaveCheck, videopage and coinwillearn. The loaded handler
 * sets the coin amount, the reward handler sets adLeaveCheck to 2, and the closed handler reads
 * that value to tell a skipped video from a watched one. Coin grants read the old total first so
 * CollectCoins can animate from it, then write the new total through db.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.SceneManagement;
using System.Linq;
using GoogleMobileAds.Api;
using Firebase.Analytics;

public partial class GamePage : MonoBehaviour
{
    #region admob iclan fonksiyonları

    /// <summary>
    /// Retries the banner request after a failed load while banner_level stays below 4, raising it
    /// by one each time. The number of retries therefore depends on where banner_level started;
    /// once it reaches 4, failures are only logged.
    /// </summary>
    public void HandleOnAdFailedToLoadBanner(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleFailedToReceiveAd event received with message: "
                             + args.Message);
        if (banner_level < 4)
        {
            banner_level++;
            RequestBanner();
        }
    }

    public void HandleRewardedAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardedAdLoaded event received");
        // The watch-video button is offered only past level 3. The shine image spins 1800 degrees
        // over 100 seconds, looped 50 times. coinwillearn is taken from the localized
        // shopVideoCoin string, so int.Parse throws if that entry is not a whole number.
        if (userlevelno > 3)
        {
            gamePageWatchVideoButton.gameObject.SetActive(true);
            watchButtonShineImage.transform.DORotate(new Vector3(0, 0, 1800), 100, RotateMode.FastBeyond360).SetLoops(50);
            coinwillearn = int.Parse(lclz.getString("shopVideoCoin", user_language));
        }
    }

    public void HandleRewardedAdFailedToLoad(object sender, AdErrorEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardedAdFailedToLoad event received with message: "
                             + args.Message);
        // Same bounded retry as the banner. HandleRewardedAdClosed and HandleUserEarnedReward
        // reset rewarded_level to 1, so after either one at most three failed loads are retried (1
        // to 2, 2 to 3, 3 to 4) before giving up.
        if (rewarded_level < 4)
        {
            rewarded_level++;
            CreateAndLoadRewardedAd();
        }
    }

    public void HandleRewardedAdOpening(object sender, EventArgs args)
    {
        gamePageWatchVideoButton.gameObject.SetActive(false);
        MonoBehaviour.print("HandleRewardedAdOpening event received");
        // Marks that an ad is showing. HandleUserEarnedReward later overwrites this with 2, and
        // HandleRewardedAdClosed treats any value other than 2 as a skipped video.
        adLeaveCheck = 1;
    }

    public void HandleRewardedAdFailedToShow(object sender, AdErrorEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardedAdFailedToShow event received with message: "
                             + args.Message);
    }

    public void HandleRewardedAdClosed(object sender, EventArgs args)
    {
        // adLeaveCheck is 2 only if the reward handler ran, so a close without a reward shows the
        // skipped-video warning. From the shop flow (videopage 2) it goes back; otherwise it hides
        // the watch panel and restores the next button to full opacity.
        if (adLeaveCheck != 2)
        {
            StartCoroutine(showWarning(lclz.getString("skippedvideo", user_language)));
            if (videopage == 2)
            {
                HandleBackPress();
            }
            else
            {
                watchVideoPanel.gameObject.SetActive(false);

                Color tempColor = completeNextButton.GetComponent<Image>().color;
                tempColor.a = 1f;
                completeNextButton.GetComponent<Image>().color = tempColor;
            }
        }
        // A new rewarded ad is requested after every close with a fresh retry budget, so the next
        // video can load without another user action.
        rewarded_level = 1;
        CreateAndLoadRewardedAd();
        MonoBehaviour.print("HandleRewardedAdClosed event received");
    }

    public void HandleUserEarnedReward(object sender, Reward args)
    {
        // videopage selects which screen showed the ad: 1 is the level-complete panel, 2 the shop
        // page, 3 the in-game watch button. Each branch pops a coin panel in after 0.3 s, runs
        // CollectCoins, and shrinks the panel back after 2 s.
        adLeaveCheck = 2;
        watchVideoCloseButton.gameObject.SetActive(false);
        backButton.gameObject.SetActive(false);
        // Read before updateUserCoin at the end so CollectCoins can count up from the old total to
        // the old total plus coinwillearn.
        int prevAmount = db.getUserCoin(user_language);
        if (videopage == 1)
        {
            completeCoinPanel.gameObject.SetActive(true);
            watchVideoPanel.transform.localScale = new Vector3(0f, 0f, 0f);
            levelProgressPanel.transform.DOScale(0f, 0f);
            Color tempColor = completeNextButton.GetComponent<Image>().color;
            tempColor.a = 1f;
            completeNextButton.GetComponent<Image>().color = tempColor;
            completeCoinText.text = "+" + coinwillearn;
            completeCoinPanel.transform.localScale = new Vector3(0f, 0f, 0f);
            completeCoinPanel.transform.DOScale(1f, 0.5f).SetDelay(0.3f).OnComplete(() => { });
                new CollectCoins(completeCoinImage, userCoinImage, completeCoinPanel, coinText, coinwillearn, prevAmount, 0.5f, mainCanvas.scaleFactor);
            completeCoinPanel.transform.DOScale(0f, 0.5f).SetDelay(2f).OnComplete(() => { completeCoinPanel.gameObject.SetActive(false); });
        }
        if (videopage == 2)
        {
            shopPagewatchVideoText.gameObject.SetActive(false);
            shopPagewatchVideoButton.gameObject.SetActive(false);
            shopPagewatchVideoCoinText.gameObject.SetActive(false);
            shopPagewatchVideoCoinImage.gameObject.SetActive(false);
            shopPageCompleteCoinPanel.gameObject.SetActive(true);
            shopPageCompleteCoinText.text = "+" + coinwillearn;
            shopPageCompleteCoinPanel.transform.localScale = new Vector3(0f, 0f, 0f);
            shopPageCompleteCoinPanel.transform.DOScale(1f, 0.5f).SetDelay(0.3f).OnComplete(() => { });
            new CollectCoins(shopPageCompleteCoinImage, userCoinImage, shopPageCompleteCoinPanel, coinText, coinwillearn, prevAmount, 0.5f, mainCanvas.scaleFactor);
            // Closing the coin panel here also leaves the shop page through HandleBackPress.
            shopPageCompleteCoinPanel.transform.DOScale(0f, 0.5f).SetDelay(2f).OnComplete(() => { HandleBackPress(); });
        }
        if (videopage == 3)
        {
            gamePageWatchVideoCompleteCoinPanel.SetActive(true);
            gamePageCompleteCoinText.text = "+" + coinwillearn;
            gamePageWatchVideoCompleteCoinPanel.transform.localScale = new Vector3(0f, 0f, 0f);
            gamePageWatchVideoCompleteCoinPanel.transform.DOScale(1f, 0.5f).SetDelay(0.3f).OnComplete(() => { });
                new CollectCoins(gamePageCompleteCoinImage, userCoinImage, gamePageWatchVideoCompleteCoinPanel, coinText, coinwillearn, prevAmount, 0.5f, mainCanvas.scaleFactor);
            // The back button hidden above is shown again only when this panel has finished
            // shrinking.
            gamePageWatchVideoCompleteCoinPanel.transform.DOScale(0f, 0.5f).SetDelay(2f).OnComplete(() => { backButton.gameObject.SetActive(true); });
        }
        CollectCoinSound(1f, 1.8f);
        Debug.Log("Video başarıyla izlendi");
        rewarded_level = 1;
        CreateAndLoadRewardedAd();
        // The coins are stored last, after the animations have been started from prevAmount.
        db.updateUserCoin(coinwillearn, user_language);
    }

    private void ShowAd()
    {
        // If no ad is loaded, the call only logs; nothing is queued to show later.
        if (rewardedAd.IsLoaded())
        {
            rewardedAd.Show();
        }
        else
        {
            MonoBehaviour.print("Rewarded ad is not ready yet");
        }
    }

    #endregion

    #region Utlts

    /// <summary>
    /// Shows a hand sliding from the first to the last letter button of the given list after
    /// waiting time seconds, using the stored letterstransformx and letterstransformy positions.
    /// playhandbitti goes false before the first yield, so Update starts no second copy while
    /// waiting. It turns true right after the tween is started, not when the tween ends. With time
    /// 3, a new hand can start about every 3 s, while each one lasts about 1.8 s (0.3 s delay, 1 s
    /// move, 0.3 s delay, 0.2 s fade).
    /// </summary>
    private IEnumerator playHand(List<int> tutorialWordButtonid1, float time)
    {
        playhandbitti = false;

        yield return new WaitForSeconds(time);
        if (tutorialWordButtonid1.Count > 0)
        {
            tutorialHandImage.DOFade(1f, 0.2f);
            tutorialHandImage.gameObject.SetActive(true);
            tutorialHandImage.transform.position = new Vector3(letterstransformx[tutorialWordButtonid1[0]], letterstransformy[tutorialWordButtonid1[0]]);
            tutorialHandImage.transform.DOMove(new Vector3(letterstransformx[tutorialWordButtonid1[tutorialWordButtonid1.Count - 1]], letterstransformy[tutorialWordButtonid1[tutorialWordButtonid1.Count - 1]]), 1f).SetDelay(0.3f).OnComplete(() =>
            {
                tutorialHandImage.DOFade(0f, 0.2f).SetDelay(0.3f).OnComplete(() =>
                {
                    tutorialHandImage.gameObject.SetActive(false);
                });
            });
        }

        playhandbitti = true;

    }

    // Update is called once per frame
    void Update()
    {

        // Touch input runs when the tutorial panel is hidden, or on level 1 regardless of the
        // panel. It never runs while settings or shop is open.
        if (!tutorialPanel.activeSelf || userlevelno == 1)
        {
            if (!settingsPanel.activeSelf && !shopPagePanel.activeSelf)
            {
                ControlTouchInput(new RaycastHit());
            }
        }
        // The tutorial hand is replayed only on levels below 4, while words remain, and not in the
        // daily puzzle (loadlevel -2). A word is chosen once via getWordforTutorial and reused
        // until a finished move clears the list.
        if (userlevelno < 4)
        {
            if (kalanKelimeler.Count > 0)
            {
                if (tutorialcontrol && loadlevel != -2)
                {
                    if (tutorialWordButtonid.Count == 0)
                    {
                        tutorialWordButtonid = getWordforTutorial();
                    }
                    if (playhandbitti && tutorialWordButtonid.Count > 0)
                    {
                        StartCoroutine(playHand(tutorialWordButtonid, 3f));
                    }
                }
            }
        }
        // The flag is consumed once so the follow-up runs a single time: the daily puzzle gets its
        // success dialog, and other modes reload the page with -1.
        if (isAdClosed)
        {
            isAdClosed = false;
            if (loadlevel == -2)
            {
                StartCoroutine(DialogSuccessDailyPuzzle());
            }
            else
            {
                LoadGamePage(-1);
            }
        }
        // When stateback is 1 and 30 s pass without startTime being reset, one hint button is
        // shaken and the clock restarts. hintsira alternates between search and shuffle, so with
        // no moves they shake in turn at 30 s, 60 s, 90 s and so on. A completed move resets
        // startTime below.
        elapsedTime = Time.time - startTime;
        if (stateback == 1)
        {
            if (elapsedTime > 30f)
            {
                startTime = Time.time;
                if (hintsira)
                {
                    searchLetterButton.transform.DOShakePosition(1.0f, new Vector3(30f, 0, 0), 15, 0, false, true);
                    hintsira = false;
                }
                else
                {
                    shuffleButton.transform.DOShakePosition(1.0f, new Vector3(30f, 0, 0), 15, 0, false, true);
                    hintsira = true;
                }
            }

        }
        // movebitti works as a one-shot flag: clearing it first ensures a finished move is handled
        // in one frame only. Clearing tutorialWordButtonid makes the tutorial pick a fresh word.
        if (movebitti == 1)
        {
            movebitti = 0;
            tutorialWordButtonid.Clear();
            startTime = Time.time;

            if (kalanKelimeler.Count == 0)
            {
                Debug.Log("Tebrikler");
                tutorialcontrol = false;
                if (loadlevel == -1)
                {
                    // levelbitti keeps the level from being incremented more than once for the
                    // same completion.
                    if (levelbitti == 0)
                    {
                        db.updateUserLevel(user_language);
                        levelbitti++;
                    }
                }
                if (loadlevel == -2)
                {
                    // The daily puzzle is marked solved for the local calendar day.
                    DateTime currentDate = DateTime.Now;
                    int d = currentDate.Day;
                    int m = currentDate.Month;
                    int y = currentDate.Year;
                    db.addDailyPuzzleSolvedDay(d, m, y, user_language);
                }
                ilksefer = 0;
                if (loadlevel == -2)
                {
                    showAdmobInterstitial();
                }
                else
                {
                    // This check runs after updateUserLevel. Finishing the last level in
                    // LogoListForSelectedLanguage puts the user level one past the count, which
                    // opens the final dialog instead of the normal one.
                    if (db.getUserLevel(user_language) > LogoListForSelectedLanguage.Count)
                    {
                        StartCoroutine(DialogSuccessSon());
                    }
                    else
                    {
                        StartCoroutine(DialogSuccess());
                    }


                }

                // The saved board of this level is removed once it is solved; levels up to 3 are
                // never saved by SaveLevel.
                if (loadlevel == -1)
                {
                    if (userlevelno > 3)
                    {
                        db.deleteSavedLevel(userlevelno, user_language);
                    }
                }
            }
            else
            {
                // For an unfinished board the column and word checks run first, then the board is
                // saved after a short delay.
                CheckEmptyColumn();
                CheckAtLeastOneWord();
                StartCoroutine(SaveLevel());
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Quit applies only in the base state with no panel open.
            if (stateback == 0 && !settingsPanel.activeSelf && !shopPagePanel.activeSelf && !levelsPanel.activeSelf && !languagePanel.activeSelf && !dailyPuzzlePanel.activeSelf)
            {
                Application.Quit();
            }
            HandleBackPress();
        }
    }

    /// <summary>
    /// Waits 0.2 s, then, for regular levels above 3, stores the board along with kalanKelimeler.
    /// The board is a string with one entry per cell, row by row, holding the letter label text or
    /// "0" for an empty or unmapped cell.
    /// </summary>
    private IEnumerator SaveLevel()
    {
        yield return new WaitForSeconds(0.2f);
        if (loadlevel == -1)
        {
            if (userlevelno > 3)
            {
                int col = 0, row = -1;

                string[,] rekt = new string[constrow, constcolumn];

                // Walks the flat index; row rises each time the index is a multiple of
                // constcolumn. For example, with constcolumn 5, index 7 gives row 1, col 2.
                for (int i = 0; i < (constrow * constcolumn); i++)
                {
                    if (i % constcolumn == 0)
                    {
                        row++;
                    }
                    col = i % constcolumn;

                    // holdrealid maps a cell to a LetterButton index, with -1 meaning no button; a
                    // button whose Buttonid is -1 also counts as empty.
                    if (holdrealid[i] != -1)
                    {
                        if (LetterButton[holdrealid[i]].Buttonid != -1)
                        {
                            rekt[row, col] = LetterButton[holdrealid[i]].LetterLabel.text;
                        }
                        else
                        {
                            rekt[row, col] = "0";
                        }
                    }
                    else
                    {
                        rekt[row, col] = "0";
                    }
                }

                string tahta = "";

                for (int i = 0; i < constrow; i++)
                {
                    for (int j = 0; j < constcolumn; j++)
                    {
                        if (!rekt[i, j].Equals("0"))
                        {
                            tahta += rekt[i, j];
                        }
                        else
                        {
                            tahta += "0";
                        }
                    }
                }
                db.saveLevel(tahta, kalanKelimeler, userlevelno, user_language);
            }
        }
    }

    /// <summary>
    /// Converts every full 20 hint-bucket points into coins and keeps the remainder. For example,
    /// 45 points gives division 2, so twice the localized coin_kova amount is added, 5 points are
    /// stored back, and the ring fills to 5/20 = 0.25.
    /// </summary>
    public void controlbucket()
    {
        bucketcount = db.getUserBucket(user_language);
        if (bucketcount >= 20)
        {
            int division = bucketcount / 20;
            bucketcount = bucketcount % 20;
            db.updateUserCoin(int.Parse(lclz.getString("coin_kova", user_language)) * division, user_language);
            db.updateUserBucketforRemainder(user_language, bucketcount);
            coinText.text = db.getUserCoin(user_language).ToString();
        }

        hintBucketCircularImage.fillAmount = (float)bucketcount / 20;
        hintBucketText.text = "" + bucketcount;
    }


    #endregion

    /// <summary>
    /// isFocus is what ShareTextInAnroid waits on after starting the share chooser.
    /// </summary>
    void OnApplicationFocus(bool focus)
    {
        isFocus = focus;
    }

    #region Gift, offer and rate panels

    /// <summary>
    /// Each panel opener here hides successPanel and the settings and shop buttons, so the panel's
    /// own buttons are the way forward. The later, next, cancel and vote handlers below return
    /// through LoadGamePage(-1).
    /// </summary>
    public void showGift()
    {
        successPanel.gameObject.SetActive(false);
        giftPanel.gameObject.SetActive(true);
        settingsButton.gameObject.SetActive(false);
        shopButton.gameObject.SetActive(false);
    }

    public void showOneTimeOffer()
    {
        successPanel.gameObject.SetActive(false);
        oneTimeOfferPanel.SetActive(true);
        settingsButton.gameObject.SetActive(false);
        shopButton.gameObject.SetActive(false);
        oneTimeOfferTitleText.text = lclz.getString("onetimeoffertitle", user_language);
        oneTimeOfferInfoText.text = lclz.getString("onetimeofferinfo", user_language);
        // An ispremium of 0 shows OneTimeOfferNoAdsButton; any other value shows
        // OneTimeOfferButton.
        if (ispremium == 0)
        {
            OneTimeOfferButton.gameObject.SetActive(false);
            OneTimeOfferNoAdsButton.gameObject.SetActive(true);
        }
        else
        {
            OneTimeOfferButton.gameObject.SetActive(true);
            OneTimeOfferNoAdsButton.gameObject.SetActive(false);
        }
    }
    public void showRateUs()
    {
        successPanel.gameObject.SetActive(false);
        rateUsPanel.gameObject.SetActive(true);
        settingsButton.gameObject.SetActive(false);
        shopButton.gameObject.SetActive(false);
    }

    public void RateLaterButtonClick()
    {
        LoadGamePage(-1);
    }

    /// <summary>
    /// Swaps the rate intro for the question text and its three answer buttons.
    /// </summary>
    public  void RateStartButtonClick()
    {
        rateTitleText.gameObject.SetActive(false);
        rateInfoText.gameObject.SetActive(false);
        rateCoinImage.gameObject.SetActive(false);
        rateCoinText.gameObject.SetActive(false);
        rateStartButton.gameObject.SetActive(false);
        rateLaterButton.gameObject.SetActive(false);

        rateSoruText.gameObject.SetActive(true);
        rateBegendimButton.gameObject.SetActive(true);
        rateGelistirilebilirButton.gameObject.SetActive(true);
        rateBegenmedimButton.gameObject.SetActive(true);
    }

    /// <summary>
    /// Both answer paths shown here grant the localized rateUsCoin amount. This one also shows the
    /// vote button and a second later button, and the coin icon and text shrink away after 4 s.
    /// </summary>
    public void RateBegendimButtonClick()
    {
        rateSoruText.gameObject.SetActive(false);
        rateBegendimButton.gameObject.SetActive(false);
        rateGelistirilebilirButton.gameObject.SetActive(false);
        rateBegenmedimButton.gameObject.SetActive(false);
        rateTebriklerText.text = lclz.getString("ratetebrikler", user_language);
        rateTebriklerText.gameObject.SetActive(true);
        rateCoinImage.gameObject.SetActive(true);
        rateCoinText.gameObject.SetActive(true);
        oylaButton.gameObject.SetActive(true);
        rateStarImage.gameObject.SetActive(true);
        rateLater2Button.gameObject.SetActive(true);
        CollectCoinSound(2.4f, 2.6f);
        // Read before the update so CollectCoins animates over 2 s from the old total.
        int prevAmount = db.getUserCoin(user_language);
        db.updateUserCoin(int.Parse(lclz.getString("rateUsCoin", user_language)), user_language);
        new CollectCoins(rateCoinImage, userCoinImage, rateUsPanel, coinText, int.Parse(lclz.getString("rateUsCoin", user_language)), prevAmount, 2, mainCanvas.scaleFactor);
        rateCoinImage.transform.DOScale(0f, 0.5f).SetDelay(4f).OnComplete(() => { });
        rateCoinText.transform.DOScale(0f, 0.5f).SetDelay(4f).OnComplete(() => { });
    }

    /// <summary>
    /// Grants the same rateUsCoin reward as the other answer but offers only the ok button.
    /// </summary>
    public void RateBegenmedimButtonClick()
    {
        rateSoruText.gameObject.SetActive(false);
        rateBegendimButton.gameObject.SetActive(false);
        rateGelistirilebilirButton.gameObject.SetActive(false);
        rateBegenmedimButton.gameObject.SetActive(false);
        rateTebriklerText.text = lclz.getString("ratetebriklerbegenmedim", user_language);
        rateTebriklerText.gameObject.SetActive(true);
        rateCoinImage.gameObject.SetActive(true);
        rateCoinText.gameObject.SetActive(true);
        rateTamamButton.gameObject.SetActive(true);
        rateLater2Button.gameObject.SetActive(false);

        CollectCoinSound(2.4f, 2.6f);
        int prevAmount = db.getUserCoin(user_language);
        db.updateUserCoin(int.Parse(lclz.getString("rateUsCoin", user_language)), user_language);
        new CollectCoins(rateCoinImage, userCoinImage, rateUsPanel, coinText, int.Parse(lclz.getString("rateUsCoin", user_language)), prevAmount, 2, mainCanvas.scaleFactor);
        rateCoinImage.transform.DOScale(0f, 0.5f).SetDelay(4f).OnComplete(() => { });
        rateCoinText.transform.DOScale(0f, 0.5f).SetDelay(4f).OnComplete(() => { });
    }

    /// <summary>
    /// Reloads the page first, then hands the user off to the store URL.
    /// </summary>
    public void OylaButtonClick()
    {
        LoadGamePage(-1);
        Application.OpenURL("market://details?id=com.velnedex.wordsurf");
    }

    #endregion

    public void showWhatsappShare()
    {
        successPanel.gameObject.SetActive(false);
        whatsappSharePanel.gameObject.SetActive(true);
        whatsappShareTitleText.text = lclz.getString("share", user_language);
        whatsappShareInfoText.text = lclz.getString("whatsappshareinfo", user_language);
        whatsappShareCoinText.text = lclz.getString("ratecoin", user_language);
        whatsappShareButton.gameObject.GetComponentInChildren<Text>().text = lclz.getString("share", user_language);
        whatsappShareCancelButton.gameObject.GetComponentInChildren<Text>().text = lclz.getString("cancel", user_language);
        whatsappShareNextButton.gameObject.GetComponentInChildren<Text>().text = lclz.getString("next", user_language);
        settingsButton.gameObject.SetActive(false);
        shopButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// isProcessing blocks a second share while one is in progress; each accepted tap logs one
    /// WHATSAPP_SHARE analytics event.
    /// </summary>
    public void WhatsappShareButtonClick()
    {
        if (!isProcessing)
        {
            FirebaseAnalytics.LogEvent("WHATSAPP_SHARE", "count", 1);
            StartCoroutine(ShareTextInAnroid());
        }

    }

    public void WhatsappShareNextButtonClick()
    {
        LoadGamePage(-1);
    }

    public void WhatsappShareCancelButtonClick()
    {
        LoadGamePage(-1);
    }

    /// <summary>
    /// Returns true at the first installed package whose name equals packagename, scanning the
    /// whole list otherwise. count comes from the Java list's size.
    /// </summary>
    private bool CheckIfAppInstalled()
    {
        string packagename = "com.whatsapp";

        // Create new AndroidJavaClass object for scope "unity3d.player.UnityPlayer"
        AndroidJavaClass UnityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        // Create an AndroidJavaObject of the current activity
        AndroidJavaObject currentActivityObject = UnityClass.GetStatic<AndroidJavaObject>("currentActivity");

        // Retrieve the activity's PackageManager and call the method to obtain all installed programs
        AndroidJavaObject packageManager = currentActivityObject.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject appList = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 1);

        // Cycle through all installed programs while checking against the packagename
        int count = appList.Call<int>("size", new object[0]);
        for (int i = 0; i < count; ++i)
        {
            if (appList.Call<AndroidJavaObject>("get", i).Get<string>("packageName").CompareTo(packagename) == 0)
            {
                return true;

            }
        }
        return false;
    }

    /// <summary>
    /// Builds a plain-text send intent with the localized message, restricted to packagename, and
    /// shows it through a chooser. After focus returns, it switches the panel to its thank-you
    /// state and grants the rateUsCoin amount; the grant does not depend on whether anything was
    /// sent.
    /// </summary>
    public IEnumerator ShareTextInAnroid()
    {
        string packagename = "com.whatsapp";

        string msg = lclz.getString("whatsappshare", user_language) + "Android: \nhttps://play.google.com/store/apps/details?id=com.velnedex.wordsurf \n\nIOS: \nhttps://itunes.apple.com/app/idYOUR_APP_STORE_ID";

        isProcessing = true;
        if (!Application.isEditor)
        {
            // Create new AndroidJavaClass object for scope "android.content.Intent"
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");

            // Create new AndroidJavaObject "intentObject"
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

            // Set the MIME type in intentObject
            intentObject.Call<AndroidJavaObject>("setType", "text/plain");

            // Add string "msg" to key "EXTRA_TEXT" in intentObject with the putExtra()
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), msg);

            // set package
            intentObject.Call<AndroidJavaObject>("setPackage", packagename);

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

            // get current activity
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Word Surf");

            // start the activity with Chooser; the phone takes the focus away only after this returns,
            // so the wait below starts from lost focus.
            isFocus = false;
            currentActivity.Call("startActivity", jChooser);

        }
        // In the editor no intent is created and isFocus is left as it was, so the wait ends as
        // soon as isFocus is true.
        yield return new WaitUntil(() => isFocus);
        isProcessing = false;
        whatsappShareInfoText.text = lclz.getString("thankyou", user_language);
        whatsappShareCoinImage.gameObject.SetActive(false);
        whatsappShareCoinText.gameObject.SetActive(false);
        whatsappShareButton.gameObject.SetActive(false);
        whatsappShareIconButton.gameObject.SetActive(false);
        whatsappShareCancelButton.gameObject.SetActive(false);
        whatsappShareNextButton.gameObject.SetActive(true);

        // The coin label is refreshed from db after the grant, so it shows the stored total rather
        // than an animated count.
        db.updateUserCoin(int.Parse(lclz.getString("rateUsCoin", user_language)), user_language);
        coinText.text = db.getUserCoin(user_language).ToString();

    }
}
