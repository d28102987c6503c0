/*
 * Two Unity coroutines that build the end-of-puzzle screens: DialogSuccess for a regular level and
 * DialogSuccessDailyPuzzle for the daily puzzle. Each waits briefly, logs analytics, destroys the
 * letter buttons, then switches panels on or off and schedules DOTween animations from a few
 * shared timing values. The regular path reads the level from db, fills a milestone progress bar,
 * and pays coins when a milestone is reached. It may also offer a rewarded video. The daily path
 * counts solved days and pays coins at 2, 10 or 20 days or a full month, and shows a star-collect
 * button otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Linq;
using System;

public partial class GamePage : MonoBehaviour
{
    private IEnumerator DialogSuccess()
    {
        // WaitForSeconds uses scaled game time, so everything below starts only after 0.6 seconds
        // of unpaused play.
        yield return new WaitForSeconds(0.6f);
        CheckAnalytics.CheckAnalyticsLevel(user_language, db.getUserLevel(user_language));
        // Sets arareklam only when more than 60 seconds have passed since araReklamStartTime, the
        // user is not premium and userlevelno is above 20; otherwise the flag keeps its current
        // value.
        if(Time.time-araReklamStartTime> 60f && ispremium == 0 && userlevelno > 20)
        {
            arareklam = 1;
        }
        // Destroy is deferred to the end of the frame, and the LetterButton collection itself is
        // left unchanged here.
        foreach (var item in LetterButton)
        {
            Destroy(item.gameObject);
        }
        successPanel.gameObject.SetActive(true);
        levelSuccessPanel.gameObject.SetActive(true);
        successSonKupaImage.gameObject.SetActive(false);
        successSonPanel.gameObject.SetActive(false);
        successSonInfoText.gameObject.SetActive(false);
        completeRestartButton.gameObject.SetActive(false);
        completeHomeButton.gameObject.SetActive(false);
        hintPanel.gameObject.SetActive(false);
        backButton.gameObject.SetActive(false);
        subjectSuccessText.gameObject.SetActive(true);
        completeNextButton.gameObject.SetActive(true);
        // Delays are measured from this point: nextbuttonwaitTime = 0.5+1.5+0.1 = 2.1 s,
        // rotatetimewait = 2.9 s, waitfordoscale1 = 3.2 s; the fill tweens have no delay and run
        // from 0 to 1.5 s.
        float dtime = 0.5f;
        float rotatetime = 1.5f;
        float buttonpopuptime = 0.2f;
        float nextbuttonwaitTime = dtime+rotatetime+0.1f;
        float rotatetimewait = dtime + rotatetime + 0.1f+0.8f;
        float waitfordoscale1 = rotatetimewait + 0.3f;
        float progresstexttime = 0.6f;
        db.updateUserBucket(user_language, bulunan_kelimelerList.Count - tamamlatankelimesayisi);
        float waittimesuccesspanel1 = 0.1f;
        int rewardcoinlevel = 0;
        int user_total_coin = db.getUserCoin(user_language);
        // One less than the level db reports, and this value drives all the milestone arithmetic
        // below.
        int usercompletedlevel = db.getUserLevel(user_language)-1;
        levelProgressPanel.transform.localScale = new Vector3(0f, 0f, 0f);
        levelProgressPanel.transform.DOScale(1f, waittimesuccesspanel1).SetDelay(dtime);
        // The rewarded-video branch at the end sets this alpha to 0, so it is restored to 1 first
        // on every run of the dialog.
        Color currentButtonColor = completeNextButton.GetComponent<Image>().color;
        currentButtonColor.a = 1f;
        completeNextButton.GetComponent<Image>().color = currentButtonColor;
        // Up to level 15 the bar has 5 steps; from 16 on it has 10. Example: level 7 starts at
        // (6%5)/5 = 0.2 showing "1 / 5" and fills to 0.4 showing "2 / 5".
        if(usercompletedlevel<16)
        {
            // Milestone levels 5, 10 and 15 show 4/5 filling to 5/5, and only they set a nonzero
            // rewardcoinlevel.
            if(usercompletedlevel%5==0)
            {
                successProgressIcImage.fillAmount = 0.8f;
                successProgressWordText.text = "4 / 5";
                rewardcoinlevel = int.Parse(lclz.getString("levelCoin25", user_language));
                successProgressIcImage.DOFillAmount(1f, rotatetime).OnComplete(() =>
                {
                    successProgressWordText.text = "5 / 5";
                });
            }
            else
            {
                successProgressIcImage.fillAmount = ((usercompletedlevel - 1) % 5) / 5.0f;
                successProgressWordText.text = ((usercompletedlevel - 1) % 5).ToString()+" / 5";
                successProgressIcImage.DOFillAmount((usercompletedlevel % 5) / 5.0f, rotatetime).OnComplete(() =>
                {
                    successProgressWordText.text = (usercompletedlevel%5).ToString() + " / 5";
                });
            }
            successProgressCoinAmountText.text = "+" + lclz.getString("levelCoin25", user_language);
        }
        else
        {
            // Milestones from 16 on fall at 25, 35, 45 and so on. Example: level 23 starts at
            // (7%10)/10 = 0.7 "7 / 10" and fills to 0.8 "8 / 10"; level 16 goes from 0 to 0.1.
            if((usercompletedlevel-15)%10==0)
            {
                successProgressIcImage.fillAmount = 0.9f;
                successProgressWordText.text = "9 / 10";
                rewardcoinlevel = int.Parse(lclz.getString("levelCoin75", user_language));
                successProgressIcImage.DOFillAmount(1f, rotatetime).OnComplete(() =>
                {
                    successProgressWordText.text = "10 / 10";
                });
            }
            else
            {
                successProgressIcImage.fillAmount = ((usercompletedlevel - 16) % 10) / 10.0f;
                successProgressWordText.text = ((usercompletedlevel - 16) % 10).ToString() + " / 10";
                successProgressIcImage.DOFillAmount(((usercompletedlevel - 15) % 10) / 10.0f, rotatetime).OnComplete(() =>
                {
                    successProgressWordText.text = ((usercompletedlevel - 15) % 10).ToString() + " / 10";
                });
            }
            successProgressCoinAmountText.text = "+" + lclz.getString("levelCoin75", user_language);
        }
        // This repeats the two milestone tests above, so the coin reward runs exactly when
        // rewardcoinlevel was set.
        if ((usercompletedlevel < 16 && usercompletedlevel%5==0) || (usercompletedlevel > 15 && (usercompletedlevel - 15) % 10 == 0))
        {
            completeCoinText.gameObject.SetActive(true);
            completeCoinImage.gameObject.SetActive(true);
            completeCoinPanel.gameObject.SetActive(true);
            // Coins are saved before any animation plays, while user_total_coin still holds the
            // balance read earlier.
            db.updateUserCoin(rewardcoinlevel, user_language);
            completeCoinText.text = "+" + rewardcoinlevel.ToString();
            // Timeline for a milestone: the progress panel shrinks at 2.9 s and the coin panel
            // grows at 3.2 s; the collect step is due at 4.7 s and the sound at 4.8–5.6 s; the
            // panel hides and the next button pops in at 5.7 s.
            levelProgressPanel.transform.DOScale(0f, progresstexttime).SetDelay(rotatetimewait);
            completeCoinPanel.transform.localScale = new Vector3(0f, 0f, 0f);
            completeCoinPanel.transform.DOScale(1f, progresstexttime).SetDelay(waitfordoscale1).OnComplete(() => {
            });
            // Receives the pre-reward total and a delay of waitfordoscale1 + 1.5 = 4.7 s.
            new CollectCoins(completeCoinImage, userCoinImage, completeCoinPanel, coinText, rewardcoinlevel, user_total_coin, waitfordoscale1 + 1.5f, mainCanvas.scaleFactor);
            completeCoinPanel.transform.DOScale(0f, progresstexttime).SetDelay(waitfordoscale1 + 2.5f).OnComplete(() => {
                completeCoinPanel.gameObject.SetActive(false);
            });
            CollectCoinSound(waitfordoscale1 + 1.6f, waitfordoscale1 + 2.4f);
            completeNextButton.transform.DOScale(1f, buttonpopuptime).SetDelay(waitfordoscale1 + 2.5f).OnComplete(() => {
            });
        }
        else
        {
            // Without a reward, the next button pops in at 2.1 s, just after the progress fill
            // ends.
            completeNextButton.transform.DOScale(1f, buttonpopuptime).SetDelay(nextbuttonwaitTime).OnComplete(() => {
            });
        }
        // Each loop turns 1800° (five turns) over 5*20 = 100 s, repeated 15 times; FastBeyond360
        // allows the angle to pass 360.
        successProgressRotateImage.transform.DORotate(new Vector3(0f, 0f, 1800f), 5f * 20, RotateMode.FastBeyond360).SetLoops(15);
        subjectSuccessText.text = templogo.subject;
        subjectSuccessText.transform.localScale = new Vector3(0f, 0f, 0f);
        subjectSuccessText.transform.DOScale(1f, waittimesuccesspanel1).SetDelay(dtime).OnComplete(() =>
        {
        });
        // Tweens scheduled above with delays read their start value when they begin, so this zero
        // scale still makes them grow from nothing.
        completeNextButton.transform.localScale = new Vector3(0f, 0f, 0f);
        successBackgroundImage.transform.localScale = new Vector3(0f, 0f, 0f);
        successBackgroundImage.transform.DOScale(1f, dtime);
        congratsPanel.transform.localScale = new Vector3(0f, 0f, 0f);
        congratsPanel.transform.DOScale(1f, dtime).SetDelay(0.4f);
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(successSound);
        }
        if (user_music == 1)
        {
            // Music on audio[5] is restarted from the beginning and its volume fades toward 1 over
            // 15 seconds.
            audio[5].Stop();
            audio[5].Play();
            audio[5].DOFade(1f, 15f);
        }
        // The video is offered on listed levels or, above 20, on levels with remainder 1 mod 3
        // (22, 25, 28…), and only if the ad has loaded.
        if (watchvideo_array.Contains(userlevelno) || (userlevelno > 20 && (userlevelno % 3) == 1))
        {
            if (rewardedAd.IsLoaded())
            {
                coinwillearn = GenerateLetterMatrix.Between(20, 35);
                watchVideoCoinText.text = "+" + coinwillearn;
                watchVideoPanel.gameObject.SetActive(true);
                watchVideoPanel.transform.localScale = new Vector3(0f, 0f, 0f);
                watchVideoPanel.transform.DOScale(1f, buttonpopuptime).SetDelay(nextbuttonwaitTime).OnComplete(() => {
                });
                // With the offer shown, the next button image turns transparent and moves to the
                // anchor; in every other case it takes the watch-video button's position.
                Color currentButtonColor2 = completeNextButton.GetComponent<Image>().color;
                currentButtonColor2.a = 0f;
                completeNextButton.GetComponent<Image>().color = currentButtonColor2;
                completeNextButton.transform.position = anchorNextButtonPanel.transform.position;
            }
            else
            {
                completeNextButton.transform.position = watchVideoButton.transform.position;
            }
        }
        else
        {
            completeNextButton.transform.position = watchVideoButton.transform.position;
        }
    }

    private IEnumerator DialogSuccessDailyPuzzle()
    {
        // Same 0.6 s delay as the regular dialog, before analytics and teardown.
        yield return new WaitForSeconds(0.6f);
        CheckAnalytics.DialogSuccessDailyPuzzle(user_language);
        foreach (var item in LetterButton)
        {
            Destroy(item.gameObject);
        }
        gamePagePanel.SetActive(false);
        dailyPuzzlePanel.SetActive(true);
        shopButton.enabled = false;
        settingsButton.gameObject.SetActive(false);
        levelsButton.gameObject.SetActive(false);
        backButton.gameObject.SetActive(true);
        dailyPuzzlePlayButton.enabled = true;
        // AddMonthPanel runs as its own coroutine, alongside the rest of this method.
        StartCoroutine(AddMonthPanel());
        dailyTebriklerText.text = lclz.getString("congs1", user_language);
        // Uses the device's local date, so the full-month check follows the current calendar
        // month.
        int daysInMonth = System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month);
        // A month has 28–31 days, so these four counts never overlap and at most one of the amount
        // branches below applies.
        if(solvedPuzzleDayList.Count() == 2 || solvedPuzzleDayList.Count() == 10 || solvedPuzzleDayList.Count() == 20 || solvedPuzzleDayList.Count() == daysInMonth)
        {
            dailyTebriklerPanel.SetActive(true);
            dailyCollectStarButton.gameObject.SetActive(false);
            dailyCollectCoinButton.gameObject.SetActive(true);
            dailyCoinPanel.gameObject.SetActive(true);
            dailyStarPanel.gameObject.SetActive(false);
            dailyCollectCoinButton.enabled = true;
            // Stores the balance before the reward is added to db.
            user_coin_for_daily_puzzle = db.getUserCoin(user_language);
            dailypuzzlekazanilanaltin = 0;
            if (solvedPuzzleDayList.Count() == 2)
            {
                dailypuzzlekazanilanaltin = int.Parse(lclz.getString("dailypuzzle50", user_language));
                CheckAnalytics.DailyPuzzleReward(user_language, 50);
            }
            if (solvedPuzzleDayList.Count() == 10)
            {
                dailypuzzlekazanilanaltin = int.Parse(lclz.getString("dailypuzzle100", user_language));
                CheckAnalytics.DailyPuzzleReward(user_language, 100);
            }
            if (solvedPuzzleDayList.Count() == 20)
            {
                dailypuzzlekazanilanaltin = int.Parse(lclz.getString("dailypuzzle200", user_language));
                CheckAnalytics.DailyPuzzleReward(user_language, 200);
            }
            if (solvedPuzzleDayList.Count() == daysInMonth)
            {
                dailypuzzlekazanilanaltin = int.Parse(lclz.getString("dailypuzzle500", user_language));
                CheckAnalytics.DailyPuzzleReward(user_language, 500);
            }
            dailyCoinText.text = "+" + dailypuzzlekazanilanaltin;
            // The reward is saved at once, whether or not the collect button is pressed later.
            db.updateUserCoin(dailypuzzlekazanilanaltin, user_language);
            dailyTebriklerPanel.transform.localScale = new Vector3(0f, 0f, 0f);
            dailyTebriklerPanel.transform.DOScale(1f, 0.5f).OnComplete(() =>
            {
            });

        }
        else
        {
            // When no milestone is reached, the star panel and collect-star button are shown and
            // no coins are added.
            dailyCollectStarButton.gameObject.SetActive(true);
            dailyCollectCoinButton.gameObject.SetActive(false);
            dailyCoinPanel.gameObject.SetActive(false);
            dailyStarPanel.gameObject.SetActive(true);
            dailyTebriklerPanel.SetActive(true);
            dailyCollectStarButton.enabled = true;
            dailyTebriklerPanel.transform.localScale = new Vector3(0f, 0f, 0f);
            dailyTebriklerPanel.transform.DOScale(1f, 0.5f).OnComplete(() =>
            {
            });
        }
    }
}
