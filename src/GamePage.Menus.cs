/*
 * Menu handlers for the home screen's level-select, settings, language and daily-puzzle views, all
 * driven by the stored user flags and level held in db. The level map has a first city of levels
 * 1–15 in three groups of five, then cities of 50 levels in five groups of ten. AddCityPanel
 * builds one panel per city into ScrollViewContent, and CityPanelButtonClick fills the chosen
 * group with rows of level buttons. levelsPanelList and cityRowPanelList hold these instances
 * between calls, and stateback chooses which music source to toggle and which header buttons to
 * restore. Most handlers play the click sound only when user_sound is 1.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class GamePage : MonoBehaviour
{
    /// <summary>
    /// Swaps the home header for the level-select view and starts building the city panels, which
    /// appear one per frame.
    /// </summary>
    public void LevelsButtonClick()
    {
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }

        levelsButton.gameObject.SetActive(false);
        levelText.text = lclz.getString("level", user_language);
        shopButton.gameObject.SetActive(false);
        settingsButton.gameObject.SetActive(false);
        backButton.gameObject.SetActive(true);
        levelsPanel.gameObject.SetActive(true);
        // admob_yukseklik raises the panel's bottom edge, and the scroll view's bottom edge is
        // raised by a third of that value.
        levelsPanel.GetComponent<RectTransform>().offsetMin = new Vector2(0, admob_yukseklik);
        ScrollView.GetComponent<RectTransform>().offsetMin = new Vector2(0,admob_yukseklik/3);
        StartCoroutine(AddCityPanel());
    }

    /// <summary>
    /// Moves the content so the target's position lines up with the scroll view's local origin. The
    /// difference between the content's and the target's positions, both taken in the scroll view's
    /// local space, becomes the new anchoredPosition.
    /// </summary>
    public void SnapTo(RectTransform target)
    {
        // Flushes pending layout so the positions read below reflect rows that were just added or
        // removed.
        Canvas.ForceUpdateCanvases();

        ScrollViewContent.GetComponent<RectTransform>().anchoredPosition =
            (Vector2)ScrollView.GetComponent<ScrollRect>().transform.InverseTransformPoint(ScrollViewContent.GetComponent<RectTransform>().position)
            - (Vector2)ScrollView.GetComponent<ScrollRect>().transform.InverseTransformPoint(target.position);
    }

    /// <summary>
    /// Walks the logo list and creates a city panel when i is 1 or i % 50 is 15, so for i = 1, 15,
    /// 65, 115 and so on. City 1 covers levels 1–15, and city c ≥ 2 covers (c-2)*50+16 through
    /// (c-1)*50+15. citynumber advances only when a panel is created, so it stays equal to the
    /// panel's 1-based position in levelsPanelList.
    /// </summary>
    IEnumerator AddCityPanel()
    {
        int citynumber = 1;

        for (int i= 1; i < LogoListForSelectedLanguage.Count; i++)
        {
            if (i % 50 == 15 || i == 1)
            {
                levelsPanelList.Add(Instantiate(CityPanelPrefab));
                levelsPanelList[citynumber-1].CityNameText.text = CityList.city[citynumber-1].city_name;
                // The badge shows when the user is past the city's last level: above 15 for city
                // 1, above 65 for city 2.
                if(db.getUserLevel(user_language) > ((citynumber-1)*50)+15)
                {
                    levelsPanelList[citynumber - 1].CheckBadgeImage.gameObject.SetActive(true);
                }
                else
                {
                    levelsPanelList[citynumber - 1].CheckBadgeImage.gameObject.SetActive(false);
                }

                // City 1 uses only three sub-panels of five levels, unlocked at levels 1, 6 and
                // 11; the last two slots are hidden.
                if (i == 1)
                {
                    levelsPanelList[citynumber - 1].CityPanels[3].gameObject.SetActive(false);
                    levelsPanelList[citynumber - 1].CityPanels[4].gameObject.SetActive(false);

                    levelsPanelList[citynumber - 1].CityImages[0].sprite = Resources.Load<Sprite>("city/thumb/" + CityList.city[citynumber - 1].city_images[0]);
                    levelsPanelList[citynumber - 1].CityPanels[0].GetComponent<Button>().enabled = true;

                    if (db.getUserLevel(user_language) >= 6)
                    {
                        levelsPanelList[citynumber - 1].CityImages[1].sprite = Resources.Load<Sprite>("city/thumb/" + CityList.city[citynumber - 1].city_images[1]);
                        levelsPanelList[citynumber - 1].CityPanels[1].GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        levelsPanelList[citynumber - 1].CityImages[1].sprite = Resources.Load<Sprite>("images/locked_level");
                        levelsPanelList[citynumber - 1].CityPanels[1].GetComponent<Button>().enabled = false;
                    }
                    if (db.getUserLevel(user_language) >= 11)
                    {
                        levelsPanelList[citynumber - 1].CityImages[2].sprite = Resources.Load<Sprite>("city/thumb/" + CityList.city[citynumber - 1].city_images[2]);
                        levelsPanelList[citynumber - 1].CityPanels[2].GetComponent<Button>().enabled = true;
                    }
                    else
                    {
                        levelsPanelList[citynumber - 1].CityImages[2].sprite = Resources.Load<Sprite>("images/locked_level");
                        levelsPanelList[citynumber - 1].CityPanels[2].GetComponent<Button>().enabled = false;
                    }
                }
                else if(((citynumber - 1) * 50) + 15 > LogoListForSelectedLanguage.Count)
                {
                    // Counts the groups of ten in the last, partial city, rounding up. Example:
                    // Count 100 and city 3 gives 100 - 65 = 35, so 3 groups plus 1 for the
                    // remainder makes 4, and slot 5 is hidden.
                    int kac_panel = (LogoListForSelectedLanguage.Count - ((citynumber - 2) * 50 + 15 )) / 10;
                    if ((LogoListForSelectedLanguage.Count - ((citynumber - 2) * 50 + 15)) % 10 != 0)
                    {
                        kac_panel++;
                    }

                    for (int j = kac_panel+1; j <= 5; j++)
                    {
                        levelsPanelList[citynumber - 1].CityPanels[j-1].gameObject.SetActive(false);
                    }

                    // Group j unlocks at total_level + 10j, which is its first level. For city 3,
                    // total_level is 56, so the groups unlock at 66, 76, 86, 96 and 106.
                    int total_level = ((citynumber - 2) * 50 + 6);
                    for (int j = 1; j <=kac_panel; j++)
                    {
                        if ( db.getUserLevel(user_language) >= total_level + (j * 10))
                        {
                            levelsPanelList[citynumber - 1].CityImages[j-1].sprite = Resources.Load<Sprite>("city/thumb/" + CityList.city[citynumber - 1].city_images[j-1]);
                            levelsPanelList[citynumber - 1].CityPanels[j-1].GetComponent<Button>().enabled = true;
                        }
                        else
                        {
                            levelsPanelList[citynumber - 1].CityImages[j-1].sprite = Resources.Load<Sprite>("images/locked_level");
                            levelsPanelList[citynumber - 1].CityPanels[j-1].GetComponent<Button>().enabled = false;
                        }
                    }
                    
                }
                else
                {
                    

                    // A full city: all five groups of ten are shown, each locked until the user
                    // reaches its first level.
                    int total_level = ((citynumber - 2) * 50 + 6);
                    for (int j = 1; j <= 5; j++)
                    {
                        if (db.getUserLevel(user_language) >= total_level + (j * 10))
                        {
                            levelsPanelList[citynumber - 1].CityImages[j-1].sprite = Resources.Load<Sprite>("city/thumb/" + CityList.city[citynumber - 1].city_images[j-1]);
                            levelsPanelList[citynumber - 1].CityPanels[j-1].GetComponent<Button>().enabled = true;
                        }
                        else
                        {
                            levelsPanelList[citynumber - 1].CityImages[j-1].sprite = Resources.Load<Sprite>("images/locked_level");
                            levelsPanelList[citynumber - 1].CityPanels[j-1].GetComponent<Button>().enabled = false;
                        }
                    }
                    
                }

                // The copies give each listener its own city and group number. Capturing
                // citynumber or the for variable directly would leave every lambda reading the
                // same changing variable.
                int ctynmbr = citynumber;
                for(int j = 1; j <= 5; j++)
                {
                    int panelno = j;
                    levelsPanelList[citynumber - 1].CityPanels[j-1].GetComponent<Button>().onClick.AddListener(() => {StartCoroutine(CityPanelButtonClick(ctynmbr, panelno)); } );
                }
                // Reparenting keeps world scale by default, so local scale is reset to 1 to keep
                // the prefab's size inside the content.
                levelsPanelList[levelsPanelList.Count - 1].transform.SetParent(ScrollViewContent.transform);
                levelsPanelList[levelsPanelList.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
                // Yields after each city so that building many panels is spread over frames.
                yield return null;
                citynumber++;
            }
        }

        // Selects the group holding the user's current level once all panels exist.
        int say = db.getUserLevel(user_language);

        if(say < 6)
        {
            StartCoroutine(CityPanelButtonClick(1, 1));
        }
        else if(say < 11)
        {
            StartCoroutine(CityPanelButtonClick(1, 2));
        }
        else if(say < 16)
        {
            StartCoroutine(CityPanelButtonClick(1,3));
        }
        else
        {
            // Maps a level of 16 or more to its city and group. Example: 70 gives (54 / 50) + 2 =
            // 3 and (54 % 50) / 10 + 1 = 1, so city 3 group 1, which holds levels 66–75.
            int city = ((say - 16) / 50) + 2;
            int cityrowpanelnumber = (((say - 16) % 50) / 10) + 1;

            StartCoroutine(CityPanelButtonClick(city,cityrowpanelnumber));
            // The coroutine above runs only up to its first yield, so this snap happens before the
            // new level rows are added. It scrolls to index city-2, the panel of the city before
            // the selected one.
            SnapTo(levelsPanelList[city-2].GetComponent<RectTransform>()); 
        }
        
    }

    /// <summary>
    /// Reselects the group holding the user's current level and scrolls to it, using the same
    /// mapping as the end of AddCityPanel. All levels below 16 snap to the first city panel.
    /// </summary>
    public void CenterButtonClick()
    {
        int say = db.getUserLevel(user_language);

        if (say < 6)
        {
            StartCoroutine(CityPanelButtonClick(1, 1));
            SnapTo(levelsPanelList[0].GetComponent<RectTransform>());
            return;
        }
        else if (say < 11)
        {
            StartCoroutine(CityPanelButtonClick(1, 2));
            SnapTo(levelsPanelList[0].GetComponent<RectTransform>());
            return;
        }
        else if (say < 16)
        {
            StartCoroutine(CityPanelButtonClick(1, 3));
            SnapTo(levelsPanelList[0].GetComponent<RectTransform>());
            return;
        }
        else
        {
            int city = ((say - 16) / 50) + 2;
            int cityrowpanelnumber = (((say - 16) % 50) / 10) + 1;

            StartCoroutine(CityPanelButtonClick(city, cityrowpanelnumber));
            SnapTo(levelsPanelList[city-2].GetComponent<RectTransform>()); 
        }
    }

    /// <summary>
    /// Closes every city's level area, highlights only the chosen group, and rebuilds the level
    /// rows under the chosen city. The city and group numbers are 1-based. Rows from any earlier
    /// selection are destroyed first, so cityRowPanelList only ever holds the current group's rows.
    /// </summary>
    IEnumerator CityPanelButtonClick(int cityno, int panelnumber)
    {
        foreach (CityClass gos in levelsPanelList)
        {
            gos.CityLevelsPanel.gameObject.SetActive(false);
        }

        // Both colours keep the first group's RGB. Alpha 0.6 marks the selected group and alpha 0
        // clears the rest.
        Color cl = levelsPanelList[0].CityPanels[0].GetComponent<Image>().color;
        cl.a = 0.6f;
        Color cl2 = levelsPanelList[0].CityPanels[0].GetComponent<Image>().color;
        cl2.a = 0.0f;

        foreach (CityClass gos in levelsPanelList)
        {
            for (int j= 1; j <= 5; j++)
            {
                gos.CityPanels[j - 1].GetComponent<Image>().color = cl2;
            }
        }

        levelsPanelList[cityno-1].CityPanels[panelnumber-1].GetComponent<Image>().color = cl;

        if (cityno == 1)
        {
            if (cityRowPanelList.Count > 0)
            {
                foreach (CityRow go in cityRowPanelList)
                {
                    Destroy(go.gameObject);
                }
            }
            cityRowPanelList.Clear();

            // Destroy takes effect at the end of the frame, so waiting one frame lets the old rows
            // leave the layout before new ones are added.
            yield return null;

            cityRowPanelList.Add(Instantiate(CityLevelsRowPanelPrefab));

            for (int j = 1; j <= 5; j++)
            {
                // City 1 has one row per group. Example: group 2 shows levels (2-1)*5 + 1..5,
                // which is 6–10.
                cityRowPanelList[cityRowPanelList.Count - 1].LevelTexts[j-1].text = ((((panelnumber - 1) * 5) + j)).ToString();
                // Levels below the user's level get a check mark, and the level equal to it gets
                // the highlighted background.
                if (db.getUserLevel(user_language) > (((panelnumber - 1) * 5) + j))
                {
                    cityRowPanelList[cityRowPanelList.Count - 1].LevelCheckedImages[j-1].gameObject.SetActive(true);
                }
                if (db.getUserLevel(user_language) == (((panelnumber - 1) * 5) + j))
                {
                    cityRowPanelList[cityRowPanelList.Count - 1].LevelImages[j-1].sprite = Resources.Load<Sprite>("images/level_number_back_secili");
                }
            }

            levelsPanelList[cityno-1].CityLevelsPanel.gameObject.SetActive(true);

            cityRowPanelList[cityRowPanelList.Count - 1].transform.SetParent(levelsPanelList[cityno-1].CityLevelsPanel.transform);
            cityRowPanelList[cityRowPanelList.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
            // Rebuilds the city panel and then the scroll content so the content size includes the
            // new row before any scrolling.
            LayoutRebuilder.ForceRebuildLayoutImmediate(levelsPanelList[cityno-1].GetComponent<RectTransform>());
            LayoutRebuilder.ForceRebuildLayoutImmediate(ScrollViewContent.GetComponent<RectTransform>());

            for (int j = 1; j <= 5; j++)
            {
                int panelno = j;
                // Each button loads its own level number, and levels above the user's level get a
                // disabled button.
                cityRowPanelList[cityRowPanelList.Count - 1].LevelPanels[panelno-1].GetComponent<Button>().onClick.AddListener(() => { LoadGamePage(((panelnumber - 1) * 5) + panelno); } );
                if (db.getUserLevel(user_language) < (((panelnumber - 1) * 5) + panelno))
                {
                    cityRowPanelList[cityRowPanelList.Count - 1].LevelPanels[panelno-1].GetComponent<Button>().enabled = false;
                }
            }

        }
        else
        {
            if (cityRowPanelList.Count > 0)
            {
                foreach (CityRow go in cityRowPanelList)
                {
                    Destroy(go.gameObject);
                }
            }
            cityRowPanelList.Clear();

            yield return null;

            // Other cities show two rows of five per group. The level is (cityno-2)*50 + 15 +
            // (panelnumber-1)*10 + (k-1)*5 + j; for example, city 3, group 2, row 2, column 1
            // gives 65 + 10 + 5 + 1 = 81.
            for (int k = 1; k <= 2; k++)
            {
                // Copy of k so each row's listeners keep their own row index.
                int gercekK = k;
                // A row is built only if the logo list reaches the row's first level. If no row
                // qualifies, the city's level area stays hidden.
                if (LogoListForSelectedLanguage.Count >= ((cityno - 2) * 50 + 15) + ((panelnumber - 1) * 10) + 1 + ((k - 1) * 5))
                {
                    
                    cityRowPanelList.Add(Instantiate(CityLevelsRowPanelPrefab));
                    for (int j = 1; j <= 5; j++)
                    {
                        cityRowPanelList[cityRowPanelList.Count - 1].LevelTexts[j-1].text = (((cityno - 2) * 50 + 15) + ((panelnumber - 1) * 10) + j + ((k - 1) * 5)).ToString();
                        if (db.getUserLevel(user_language) > (((cityno - 2) * 50 + 15) + ((panelnumber - 1) * 10) + j + ((k - 1) * 5)))
                        {
                            cityRowPanelList[cityRowPanelList.Count - 1].LevelCheckedImages[j-1].gameObject.SetActive(true);
                        }

                        if (db.getUserLevel(user_language) == (((cityno - 2) * 50 + 15) + ((panelnumber - 1) * 10) + j + ((k - 1) * 5)))
                        {
                            cityRowPanelList[cityRowPanelList.Count - 1].LevelImages[j-1].sprite = Resources.Load<Sprite>("images/level_number_back_secili");
                        }
                    }
                    levelsPanelList[cityno-1].CityLevelsPanel.gameObject.SetActive(true);

                    cityRowPanelList[cityRowPanelList.Count - 1].transform.SetParent(levelsPanelList[cityno-1].CityLevelsPanel.transform);
                    cityRowPanelList[cityRowPanelList.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
                    for (int j = 1; j <= 5; j++)
                    {
                        int panelno = j;
                        cityRowPanelList[cityRowPanelList.Count - 1].LevelPanels[panelno-1].GetComponent<Button>().onClick.AddListener(() => { LoadGamePage((((cityno - 2) * 50 + 15 ) + ((panelnumber - 1) * 10) +panelno+((gercekK-1)*5))); });
                        if (db.getUserLevel(user_language) < (((cityno - 2) * 50 + 15) + ((panelnumber - 1) * 10) + panelno + ((gercekK - 1) * 5)))
                        {
                            cityRowPanelList[cityRowPanelList.Count - 1].LevelPanels[panelno-1].GetComponent<Button>().enabled = false;
                        }
                    }

                    
                }
            }

            LayoutRebuilder.ForceRebuildLayoutImmediate(levelsPanelList[cityno-1].GetComponent<RectTransform>());
            LayoutRebuilder.ForceRebuildLayoutImmediate(ScrollViewContent.GetComponent<RectTransform>());
        }
    }

    /// <summary>
    /// Shows the settings panel after setting each toggle's sprite from its stored flag, where 0
    /// means off and any other value means on.
    /// </summary>
    public void SettingsButtonClick()
    {
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }

        if (user_music == 0)
            musicButton.image.sprite = offImage;
        else
            musicButton.image.sprite = onImage;

        if (user_sound == 0)
            soundButton.image.sprite = offImage;
        else
            soundButton.image.sprite = onImage;

        if (user_notification == 0)
            notificationButton.image.sprite = offImage;
        else
            notificationButton.image.sprite = onImage;

        shopCoinPanel.gameObject.SetActive(false);
        levelText.text = lclz.getString("settings", user_language);
        shopButton.gameObject.SetActive(false);
        settingsButton.gameObject.SetActive(false);
        levelsButton.gameObject.SetActive(false);
        backButton.gameObject.SetActive(true);

        settingsPanel.gameObject.SetActive(true);
        HideTutorial();
    }

    /// <summary>
    /// Returns to the home header and also hides the shop page, then sets the title to the
    /// localized level label followed by the user's level.
    /// </summary>
    public void CloseSettings()
    {
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }

        settingsPanel.gameObject.SetActive(false);
        shopPagePanel.gameObject.SetActive(false);
        shopCoinPanel.gameObject.SetActive(true);

        levelText.gameObject.SetActive(true);
        shopButton.gameObject.SetActive(true);
        settingsButton.gameObject.SetActive(true);
        levelsButton.gameObject.SetActive(true);
        levelText.text = lclz.getString("level", user_language) +" "+db.getUserLevel(user_language);

        // With stateback 1 the back button stays visible and the levels button is hidden again.
        // Any value other than 0 or 1 leaves the back button as it was.
        switch (stateback)
        {
            case 0:
                backButton.gameObject.SetActive(false);
                levelsButton.gameObject.SetActive(true);
                break;
            case 1:
                backButton.gameObject.SetActive(true);
                levelsButton.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Closes the language panel and restores the home header, with the back button always hidden.
    /// </summary>
    public void CloseLanguage()
    {
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }

        languagePanel.gameObject.SetActive(false);
        shopCoinPanel.gameObject.SetActive(true);

        levelText.gameObject.SetActive(true);
        shopButton.gameObject.SetActive(true);
        settingsButton.gameObject.SetActive(true);
        levelsButton.gameObject.SetActive(true);
        backButton.gameObject.SetActive(false);
    }
    /// <summary>
    /// Updates the stored music setting and reads it back so user_music matches db before the
    /// sprite and playback are chosen.
    /// </summary>
    public void MusicButtonClick()
    {
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }

        db.updateUserMusic();
        user_music = db.getUserMusic();

        if (user_music == 0)
        {
            musicButton.image.sprite = offImage;

            // stateback 0 uses audio[0] and stateback 1 uses audio[5]. Other values change only
            // the sprite.
            switch (stateback)
            {
                case 0:
                    audio[0].Stop();
                    break;
                case 1:
                    audio[5].Stop();
                    break;
                default:
                    break;
            }
            return;
        }
        musicButton.image.sprite = onImage;

        switch (stateback)
        {
            case 0:
                audio[0].Play();
                break;
            case 1:
                audio[5].Play();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Updates the stored sound setting, then reads it back into user_sound, which the other
    /// handlers check before playing clicks.
    /// </summary>
    public void SoundButtonClick()
    {
        // Plays before the setting changes and without checking user_sound, so the click is heard
        // whichever way the toggle goes.
        audio[1].PlayOneShot(buttonSound);

        db.updateUserSound();
        user_sound = db.getUserSound();

        if (user_sound == 0)
        {
            soundButton.image.sprite = offImage;
        }
        else
            soundButton.image.sprite = onImage;
    }
    /// <summary>
    /// Updates the stored notification setting, reads it back, and sets the sprite from the result.
    /// </summary>
    public void NotificationButtonClick()
    {
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }

        db.updateUserNotification();
        user_notification = db.getUserNotification();
        if (user_notification == 0)
        {
            notificationButton.image.sprite = offImage;
        }
        else
            notificationButton.image.sprite = onImage;
    }
    /// <summary>
    /// Starts play by calling LoadGamePage with -1 instead of a level number.
    /// </summary>
    public void StartButtonClick()
    {
        // Disabling the button first prevents repeated taps from loading the game more than once.
        startButton.enabled = false;
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }
        LoadGamePage(-1);
    }
    
    /// <summary>
    /// Opens today's daily puzzle only if the daily list holds an entry for today; otherwise it
    /// shows the localized "update" warning and returns home.
    /// </summary>
    public void DailyPlayButtonClick()
    {
        
        // DailyPuzzleButtonClick enables this button again; the fallback branch here does not.
        dailyPuzzlePlayButton.enabled = false;
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }

        int say = 0;
        // ToList iterates over a copy of the collection rather than the collection itself.
        foreach (Logo go in DailyPuzzleListForSelectedLanguage.ToList())
        {
            // Today's date is written as day without a leading zero, two-digit month and
            // four-digit year, then parsed as an integer to compare with each entry's level.
            if (go.level == int.Parse(System.DateTime.Now.ToString("dMMyyyy")))
            {
                say++;
            }
        }
        // Any matching entry is enough to load the daily mode, which is passed as -2.
        if(say > 0)
            LoadGamePage(-2);
        else
        {
            StartCoroutine(showWarning(lclz.getString("update", user_language)));
            LoadHomePage();
        }
    }

    /// <summary>
    /// Plays the click when sound is on, then hands the back action to HandleBackPress.
    /// </summary>
    public void BackButtonClick()
    {
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }
        HandleBackPress();
    }

    /// <summary>
    /// Swaps the home view for the daily puzzle panel and builds the month panels.
    /// </summary>
    public void DailyPuzzleButtonClick()
    {
        dailyPuzzleButton.enabled = false;
        if (user_sound == 1)
        {
            audio[1].PlayOneShot(buttonSound);
        }
        shopButton.gameObject.SetActive(false);
        homePagePanel.SetActive(false);
        settingsButton.gameObject.SetActive(false);
        levelsButton.gameObject.SetActive(false);
        backButton.gameObject.SetActive(true);

        dailyPuzzlePanel.gameObject.SetActive(true);
        // Enables again the play button that DailyPlayButtonClick disables.
        dailyPuzzlePlayButton.enabled = true;
        dailyTebriklerPanel.SetActive(false);
        // The month check runs before AddMonthPanel starts, so the panels are built after any
        // change it makes.
        db.checkNewMonth(user_language);
        StartCoroutine(AddMonthPanel());
    }
}
