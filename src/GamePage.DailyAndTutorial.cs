/*
 * Builds the daily-puzzle month calendar and runs the tutorial overlay, language switching,
 * back-button navigation and the retention-gold check for the game page. AddMonthPanel is a
 * coroutine that tears down the previous calendar, reads the solved days from db for the current
 * language, and lays out Monday-first week rows of day cells. HandleBackPress tears down the same
 * monthPanelList and dayPanelList when leaving the daily panel. CheckTutorial opens a step chosen
 * by userlevelno and starts arrowImageTween, which TutorialOkButtonClick kills before HideTutorial
 * puts the reparented controls back under their usual parents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Firebase.Analytics;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GamePage : MonoBehaviour
{
	/// <summary>
	/// Coroutine that rebuilds the calendar from scratch each time it runs. It yields one frame
	/// after creating each week row, so the grid appears over several frames. Each row holds
	/// exactly seven cells, with invisible padding cells before day 1 and after the last day.
	/// </summary>
	private IEnumerator AddMonthPanel()
	{
		// Old week rows and day cells are destroyed first, so calling this again does not stack a
		// second calendar under monthPanel.
		if (this.monthPanelList.Count > 0)
		{
			foreach (GameObject weekPanel in this.monthPanelList)
			{
				Destroy(weekPanel.gameObject);
			}
		}
		if (this.dayPanelList.Count > 0)
		{
			foreach (DayClass dayClass in this.dayPanelList)
			{
				if (dayClass != null)
				{
					Destroy(dayClass.gameObject);
				}
			}
		}
		this.monthPanelList.Clear();
		this.dayPanelList.Clear();
		this.solvedPuzzleDayList.Clear();
		// Solved days come back as day-of-month numbers, and they are compared below with
		// DateTime.Now.Day and with the loop counters.
		this.solvedPuzzleDayList = this.db.getDailyPuzzleDayList(this.user_language);
		int daysinmonth = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
		// Subtracting (Day - 1) days gives the first of the current month. For example, on the
		// 17th it subtracts 16 days.
		DateTime firstdayofmonth = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);
		int firstdayofmonth_weekno = (int)firstdayofmonth.DayOfWeek;
		// DayOfWeek counts Sunday as 0. Remapping it to 7 makes Monday 1 through Sunday 7, which
		// matches the Monday-first weekday loop below.
		if (firstdayofmonth_weekno == 0)
		{
			firstdayofmonth_weekno = 7;
		}
		int today = DateTime.Now.Day;
		// Progress is the share of the month solved. For example, 15 solved days in a 30-day month
		// fills the icon to 0.5 and shows "15/30".
		this.dailyProgressIcImage.fillAmount = (float)this.solvedPuzzleDayList.Count() / daysinmonth;
		this.dailyProgressRatioText.text = this.solvedPuzzleDayList.Count().ToString() + "/" + daysinmonth;
		// Each reward image is hidden once its threshold is reached: 500 needs every day of the
		// month, 200 needs at least 20 days, 100 needs at least 10, and 50 needs at least 2.
		if (this.solvedPuzzleDayList.Count() == daysinmonth)
		{
			this.dailyPuzzle500GoldImage.gameObject.SetActive(false);
		}
		else
		{
			this.dailyPuzzle500GoldImage.gameObject.SetActive(true);
		}
		if (this.solvedPuzzleDayList.Count() >= 20)
		{
			this.dailyPuzzle200GoldImage.gameObject.SetActive(false);
		}
		else
		{
			this.dailyPuzzle200GoldImage.gameObject.SetActive(true);
		}
		if (this.solvedPuzzleDayList.Count() >= 10)
		{
			this.dailyPuzzle100GoldImage.gameObject.SetActive(false);
		}
		else
		{
			this.dailyPuzzle100GoldImage.gameObject.SetActive(true);
		}
		if (this.solvedPuzzleDayList.Count() >= 2)
		{
			this.dailyPuzzle50GoldImage.gameObject.SetActive(false);
		}
		else
		{
			this.dailyPuzzle50GoldImage.gameObject.SetActive(true);
		}
		// If today's puzzle is already solved, the daily play button is swapped for a button that
		// opens the regular level, and the warning panel is shown.
		if (this.solvedPuzzleDayList.Contains(today))
		{
			this.dailyPuzzlePlayButton.gameObject.SetActive(false);
			this.dailyLevelPlayButton.gameObject.SetActive(true);
			this.dailyLevelPlayButton.gameObject.GetComponentInChildren<Text>().text = this.lclz.getString("level", this.user_language) + " " + this.db.getUserLevel(this.user_language).ToString();
			this.dailyWarningPanel.gameObject.SetActive(true);
		}
		else
		{
			this.dailyPuzzlePlayButton.gameObject.SetActive(true);
			this.dailyLevelPlayButton.gameObject.SetActive(false);
			this.dailyWarningPanel.gameObject.SetActive(false);
		}
		int weekno = 0;
		int dayno = 1;
		// The first week row is created before the loop, so weekno 0 always exists when cells are
		// parented to it.
		this.monthPanelList.Add(Instantiate(this.WeekPanelPrefab));
		this.monthPanelList[this.monthPanelList.Count - 1].transform.SetParent(this.monthPanel.transform);
		this.monthPanelList[this.monthPanelList.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
		yield return null;
		// Fills the first row. Weekdays before the month's first weekday get invisible cells. For
		// a month that starts on a Wednesday (3), weekdays 1 and 2 are blank, weekdays 3 to 7 show
		// days 1 to 5, and dayno ends at 6.
		for (int weekday = 1; weekday <= 7; weekday++)
		{
			if (weekday < firstdayofmonth_weekno)
			{
				this.dayPanelList.Add(Instantiate(this.DayInvisiblePanelPrefab));
			}
			else
			{
				this.dayPanelList.Add(Instantiate(this.DayVisiblePanelPrefab));
				this.dayPanelList[this.dayPanelList.Count - 1].DayText.text = dayno.ToString();
				// The star shows the full sprite for a solved day, the other sprite for an
				// unsolved day up to today, and is hidden for future days.
				if (this.solvedPuzzleDayList.Contains(dayno))
				{
					this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.gameObject.SetActive(true);
					this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.sprite = Resources.Load<Sprite>("images/daily_star_full");
				}
				else if (dayno <= today)
				{
					this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.gameObject.SetActive(true);
					this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.sprite = Resources.Load<Sprite>("images/daily_star_bos");
				}
				else
				{
					this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.gameObject.SetActive(false);
				}
				// The number background uses the active sprite for today and the plain sprite for
				// earlier days. Later days have no background.
				if (dayno == today)
				{
					this.dayPanelList[this.dayPanelList.Count - 1].DayImage.sprite = Resources.Load<Sprite>("images/daily_number_back_active");
					this.dayPanelList[this.dayPanelList.Count - 1].DayImage.gameObject.SetActive(true);
				}
				else if (dayno < today)
				{
					this.dayPanelList[this.dayPanelList.Count - 1].DayImage.sprite = Resources.Load<Sprite>("images/daily_number_back");
					this.dayPanelList[this.dayPanelList.Count - 1].DayImage.gameObject.SetActive(true);
				}
				else
				{
					this.dayPanelList[this.dayPanelList.Count - 1].DayImage.gameObject.SetActive(false);
				}
				dayno++;
			}
			// Every cell, visible or not, goes into the current row and is reset to unit scale
			// after SetParent.
			this.dayPanelList[this.dayPanelList.Count - 1].transform.SetParent(this.monthPanelList[weekno].transform);
			this.dayPanelList[this.dayPanelList.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
		}
		int haftaningunu = 0;
		// The remaining days continue from dayno. haftaningunu counts the cells in the current
		// row. Because it starts at 0, the first iteration opens row 1, and every seventh day
		// after that opens another row.
		for (int i = dayno; i <= daysinmonth; i++)
		{
			if (haftaningunu % 7 == 0)
			{
				this.monthPanelList.Add(Instantiate(this.WeekPanelPrefab));
				this.monthPanelList[this.monthPanelList.Count - 1].transform.SetParent(this.monthPanel.transform);
				this.monthPanelList[this.monthPanelList.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
				weekno++;
				haftaningunu = 0;
				yield return null;
			}
			this.dayPanelList.Add(Instantiate(this.DayVisiblePanelPrefab));
			this.dayPanelList[this.dayPanelList.Count - 1].DayText.text = i.ToString();
			if (this.solvedPuzzleDayList.Contains(i))
			{
				this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.gameObject.SetActive(true);
				this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.sprite = Resources.Load<Sprite>("images/daily_star_full");
			}
			else if (i <= today)
			{
				this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.gameObject.SetActive(true);
				this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.sprite = Resources.Load<Sprite>("images/daily_star_bos");
			}
			else
			{
				this.dayPanelList[this.dayPanelList.Count - 1].DayStarImage.gameObject.SetActive(false);
			}
			if (i == today)
			{
				this.dayPanelList[this.dayPanelList.Count - 1].DayImage.sprite = Resources.Load<Sprite>("images/daily_number_back_active");
				this.dayPanelList[this.dayPanelList.Count - 1].DayImage.gameObject.SetActive(true);
			}
			else if (i < today)
			{
				this.dayPanelList[this.dayPanelList.Count - 1].DayImage.sprite = Resources.Load<Sprite>("images/daily_number_back");
				this.dayPanelList[this.dayPanelList.Count - 1].DayImage.gameObject.SetActive(true);
			}
			else
			{
				this.dayPanelList[this.dayPanelList.Count - 1].DayImage.gameObject.SetActive(false);
			}
			// This applies the same star and background rules as the first row, but for day i.
			this.dayPanelList[this.dayPanelList.Count - 1].transform.SetParent(this.monthPanelList[weekno].transform);
			this.dayPanelList[this.dayPanelList.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
			haftaningunu++;
		}
		// After the loop, haftaningunu holds the number of days in the last row (1 to 7). Adding 1
		// lets the padding loop add 7 minus that count invisible cells. For example, 3 days in the
		// last row gives j = 4..7, which adds 4 cells. A full row adds none.
		haftaningunu++;
		for (int j = haftaningunu; j <= 7; j++)
		{
			this.dayPanelList.Add(Instantiate(this.DayInvisiblePanelPrefab));
			this.dayPanelList[this.dayPanelList.Count - 1].transform.SetParent(this.monthPanelList[weekno].transform);
			this.dayPanelList[this.dayPanelList.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
		}
		this.dailyPlayButtonDayText.text = today.ToString();
		// levelText uses the same "month day" format that HandleBackPress rebuilds when loadlevel
		// is -2.
		this.monthText.text = this.GetMonthName();
		this.levelText.text = this.GetMonthName() + " " + today;
		yield break;
	}

	/// <summary>
	/// Swaps the top bar for the language panel and a back button. HandleBackPress hides the panel
	/// and restores the bar.
	/// </summary>
	public void LanguageButtonClick()
	{
		if (this.user_sound == 1)
		{
			this.audio[1].PlayOneShot(this.buttonSound);
		}
		this.shopCoinPanel.gameObject.SetActive(false);
		this.levelText.gameObject.SetActive(false);
		this.shopButton.gameObject.SetActive(false);
		this.settingsButton.gameObject.SetActive(false);
		this.levelsButton.gameObject.SetActive(false);
		this.backButton.gameObject.SetActive(true);
		this.languagePanel.gameObject.SetActive(true);
	}

	public void LangSelectButtonClick(int buttonIndex)
	{
		if (this.user_sound == 1)
		{
			this.audio[1].PlayOneShot(this.buttonSound);
		}
		// Indexes 0 to 8 map to fixed language codes. Any other index falls back to "en".
		switch (buttonIndex)
		{
		case 0:
			this.db.updateUserLanguage("tr");
			break;
		case 1:
			this.db.updateUserLanguage("es");
			break;
		case 2:
			this.db.updateUserLanguage("en");
			break;
		case 3:
			this.db.updateUserLanguage("ja");
			break;
		case 4:
			this.db.updateUserLanguage("ru");
			break;
		case 5:
			this.db.updateUserLanguage("it");
			break;
		case 6:
			this.db.updateUserLanguage("fr");
			break;
		case 7:
			this.db.updateUserLanguage("de");
			break;
		case 8:
			this.db.updateUserLanguage("nl");
			break;
		default:
			this.db.updateUserLanguage("en");
			break;
		}
		// The language is read back from db after saving, rather than taken from the code just
		// chosen.
		this.user_language = this.db.getUserLanguage();
		// The banner is hidden and destroyed before the scene reload, so it does not stay on
		// screen across the reload.
		if (this.bannerView != null)
		{
			this.bannerView.Hide();
			this.bannerView.Destroy();
		}
		this.mSceneLoader.LoadGamePage();
	}

	/// <summary>
	/// Back-button handling. With no overlay panel open, it leaves the level only when the back
	/// button is visible, destroying the letter buttons first. The shop first offers the
	/// rewarded-video panel when an ad is loaded. Other panels close, and the top bar is restored
	/// based on stateback. An open bucket panel closes, as its close button does.
	/// </summary>
	public void HandleBackPress()
	{
		// With none of these four panels open, the player is in the board view. Only the bucket
		// panel or the leave-level branch can run here, and the method returns without touching
		// the top bar.
		if (!this.settingsPanel.activeSelf && !this.shopPagePanel.activeSelf && !this.homePagePanel.activeSelf && !this.dailyPuzzlePanel.activeSelf)
		{
			if (this.kovaPanel.activeSelf)
			{
				this.CloseKova();
			}
			else if (this.backButton.gameObject.activeSelf)
			{
				// Letter buttons are destroyed before LoadHomePage, so the board's cells do not
				// stay in the scene.
				foreach (LetterClass letterClass in LetterButton)
				{
					Destroy(letterClass.gameObject);
				}
				this.LoadHomePage();
			}
			return;
		}
		// The first back press on the shop does not close it. When a rewarded ad is loaded and the
		// video panel is not yet open, it opens the video offer instead. A second press finds the
		// video panel active and falls through to the general close.
		if (this.shopPagePanel.activeSelf && !this.shopPageWatchVideoPanel.activeSelf && this.rewardedAd.IsLoaded())
		{
			this.shopPagewatchVideoText.gameObject.SetActive(true);
			this.shopPagewatchVideoButton.gameObject.SetActive(true);
			this.shopPagewatchVideoCoinText.gameObject.SetActive(true);
			this.shopPagewatchVideoCoinImage.gameObject.SetActive(true);
			this.shopPageCompleteCoinPanel.gameObject.SetActive(false);
			this.watchVideoCloseButton.gameObject.SetActive(true);
			this.shopPageWatchVideoPanel.gameObject.SetActive(true);
			this.restoreButton.gameObject.SetActive(false);
			this.shopPageverticalHolderPanel.SetActive(false);
			this.premiumPanel.SetActive(false);
			// The coin amount comes from a localized string and must parse as an integer, or
			// int.Parse throws.
			this.coinwillearn = int.Parse(this.lclz.getString("shopVideoCoin", this.user_language));
			this.shopPagewatchVideoCoinText.text = "+" + this.coinwillearn;
			return;
		}
		// Leaving the daily panel destroys the calendar built by AddMonthPanel and empties both
		// lists, so the next AddMonthPanel starts from empty lists.
		if (this.dailyPuzzlePanel.activeSelf)
		{
			if (this.monthPanelList.Count > 0)
			{
				foreach (GameObject weekPanel in this.monthPanelList)
				{
					Destroy(weekPanel.gameObject);
				}
			}
			this.monthPanelList.Clear();
			if (this.dayPanelList.Count > 0)
			{
				foreach (DayClass dayClass in this.dayPanelList)
				{
					Destroy(dayClass.gameObject);
				}
			}
			this.dayPanelList.Clear();
			this.dailyPuzzlePanel.gameObject.SetActive(false);
			this.shopButton.gameObject.SetActive(true);
			this.LoadHomePage();
			return;
		}
		// The city cells and rows of the levels panel are destroyed and their lists cleared. The
		// panel itself is hidden in the shared close steps below.
		if (this.levelsPanel.activeSelf)
		{
			if (levelsPanelList.Count > 0)
			{
				foreach (CityClass cityClass in levelsPanelList)
				{
					cityClass.CityLevelsPanel.gameObject.SetActive(false);
					Destroy(cityClass.gameObject);
				}
			}
			levelsPanelList.Clear();
			if (cityRowPanelList.Count > 0)
			{
				foreach (CityRow cityRow in cityRowPanelList)
				{
					Destroy(cityRow.gameObject);
				}
			}
			cityRowPanelList.Clear();
		}
		// These close steps run for every panel that reaches this point, such as settings, shop,
		// language and levels.
		this.settingsPanel.gameObject.SetActive(false);
		this.shopPagePanel.gameObject.SetActive(false);
		this.languagePanel.gameObject.SetActive(false);
		this.levelsPanel.gameObject.SetActive(false);
		this.shopCoinPanel.gameObject.SetActive(true);
		this.levelText.gameObject.SetActive(true);
		this.shopButton.gameObject.SetActive(true);
		this.settingsButton.gameObject.SetActive(true);
		// This re-enables the shop button component that ShowRetentionGold turns off.
		this.shopButton.enabled = true;
		// stateback 0 restores the home bar with the level label. stateback 1 returns to a level
		// in progress. Other values get only the shared restore above.
		switch (this.stateback)
		{
		case 0:
			this.backButton.gameObject.SetActive(false);
			this.levelsButton.gameObject.SetActive(true);
			this.levelText.text = this.lclz.getString("level", this.user_language) + " " + this.db.getUserLevel(this.user_language).ToString();
			break;
		case 1:
			// A loadlevel of -2 is treated as the daily puzzle, so the label shows the month name
			// and today's day instead of the level number.
			if (this.loadlevel == -2)
			{
				this.levelText.text = this.GetMonthName() + " " + DateTime.Now.Day;
			}
			else
			{
				this.levelText.text = this.lclz.getString("level", this.user_language) + " " + this.db.getUserLevel(this.user_language).ToString();
			}
			// The back button stays hidden while the success panel is showing.
			if (!this.successPanel.activeSelf)
			{
				this.backButton.gameObject.SetActive(true);
			}
			else
			{
				this.backButton.gameObject.SetActive(false);
			}
			break;
		}
	}

	/// <summary>
	/// Advances the tutorial step that CheckTutorial opened for the current userlevelno. The hint
	/// check runs before the subject check, so level 2 takes two clicks: the first changes the text
	/// from subject to hint, and the second hides the tutorial. In the reverse order, a single
	/// click would do both.
	/// </summary>
	public void TutorialOkButtonClick()
	{
		if (this.userlevelno == 2 && this.tutorialText.text.Equals(this.lclz.getString("tutorialhint", this.user_language)))
		{
			this.arrowImageTween.Kill(false);
			this.HideTutorial();
		}
		if (this.userlevelno == 2 && this.tutorialText.text.Equals(this.lclz.getString("tutorialsubject", this.user_language)))
		{
			this.tutorialText.text = this.lclz.getString("tutorialhint", this.user_language);
			// The gap between the first two letters' x positions is the unit for arrow offsets, so
			// the arrow placement follows the board's scale.
			float letterSpacing = Math.Abs(letterstransformx[0] - letterstransformx[1]);
			this.arrowImage.transform.position = this.shuffleButton.transform.position + new Vector3(-0.8f * letterSpacing, letterSpacing, 0f);
			this.arrowImageTween.Kill(false);
			// The negative x scale mirrors the arrow horizontally. The tween then pulses it
			// between -1 and -1.2 forever (loops -1, yoyo) until Kill is called.
			this.arrowImage.transform.localScale = new Vector3(-1f, 1f, 1f);
			this.arrowImageTween = this.arrowImage.transform.DOScale(new Vector3(-1.2f, 1.2f, 1.2f), 0.4f).SetLoops(-1, LoopType.Yoyo);
			// Moving these buttons under tutorialPanel draws them after the panel's dimming image,
			// so they stay visible above it. Disabling them keeps them from responding until
			// HideTutorial re-enables them.
			this.shuffleButton.transform.SetParent(this.tutorialPanel.transform);
			this.searchLetterButton.transform.SetParent(this.tutorialPanel.transform);
			this.shuffleButton.enabled = false;
			this.searchLetterButton.enabled = false;
		}
		// For level 3, the bucket button that CheckTutorial disabled is re-enabled here, since
		// HideTutorial does not restore it.
		if (this.userlevelno == 3)
		{
			this.hintBucketButton.enabled = true;
			this.arrowImageTween.Kill(false);
			this.HideTutorial();
		}
		if (this.userlevelno == 7)
		{
			this.arrowImageTween.Kill(false);
			this.HideTutorial();
		}
	}

	/// <summary>
	/// Returns the grid cell indexes of the first remaining word found on the board, ordered so the
	/// letters read the word, or an empty list if none is found. Columns are scanned before rows,
	/// so a vertical match takes priority. Cell indexes are row * constcolumn + col; with 5
	/// columns, row 2 col 3 gives 13.
	/// </summary>
	public List<int> getWordforTutorial()
	{
		List<int> list = new List<int>();
		int foundCount = 0;
		int col = 0;
		int row = -1;
		// The grid is rebuilt from holdrealid, an index into LetterButton for each cell. A cell is
		// empty when there is no index or its button's Buttonid is -1.
		string[,] array = new string[this.constrow, this.constcolumn];
		for (int i = 0; i < this.constrow * this.constcolumn; i++)
		{
			if (i % this.constcolumn == 0)
			{
				row++;
			}
			col = i % this.constcolumn;
			if (holdrealid[i] != -1 && LetterButton[holdrealid[i]].Buttonid != -1)
			{
				array[row, col] = LetterButton[holdrealid[i]].LetterLabel.text;
			}
			else
			{
				array[row, col] = "";
			}
		}
		string text = "";
		for (int j = 0; j < this.constcolumn; j++)
		{
			for (int k = 0; k < this.constrow; k++)
			{
				text = "";
				// Extends the substring from row k downward. After an empty cell the text becomes
				// "*", and later letters are appended after that marker, so any run that crosses a
				// gap is never a plain letter sequence.
				for (int l = k; l < this.constrow; l++)
				{
					if (!array[l, j].Equals(""))
					{
						text += array[l, j];
					}
					else
					{
						text = "*";
					}
					// Candidates must be longer than 2 characters, or longer than 1 for "ja".
					if ((text.Length > 2 && !this.user_language.Equals("ja")) || (text.Length > 1 && this.user_language.Equals("ja")))
					{
						// foundCount keeps the first match only. Later candidates are still built
						// but never checked.
						if (foundCount == 0)
						{
							if (this.kalanKelimeler.Contains(text))
							{
								foundCount++;
								for (int m = k; m <= l; m++)
								{
									int cellIndex = m * this.constcolumn + j;
									list.Add(cellIndex);
								}
							}
							// A word spelled upward is recorded from l back to k, so the returned
							// cells are in reading order.
							string reversed = new string(text.Reverse().ToArray());
							if (this.kalanKelimeler.Contains(reversed) && foundCount == 0)
							{
								foundCount++;
								for (int m = l; m >= k; m--)
								{
									int cellIndex = m * this.constcolumn + j;
									list.Add(cellIndex);
								}
							}
						}
					}
				}
			}
		}
		// This does the same scan along each row, left to right, with reversed matches listed
		// right to left.
		for (int n = 0; n < this.constrow; n++)
		{
			for (int startCol = 0; startCol < this.constcolumn; startCol++)
			{
				text = "";
				for (int l = startCol; l < this.constcolumn; l++)
				{
					if (!array[n, l].Equals(""))
					{
						text += array[n, l];
					}
					else
					{
						text = "*";
					}
					if ((text.Length > 2 && !this.user_language.Equals("ja")) || (text.Length > 1 && this.user_language.Equals("ja")))
					{
						if (foundCount == 0)
						{
							if (this.kalanKelimeler.Contains(text))
							{
								foundCount++;
								for (int m = startCol; m <= l; m++)
								{
									int cellIndex = n * this.constcolumn + m;
									list.Add(cellIndex);
								}
							}
							string reversed = new string(text.Reverse().ToArray());
							if (this.kalanKelimeler.Contains(reversed) && foundCount == 0)
							{
								foundCount++;
								for (int m = l; m >= startCol; m--)
								{
									int cellIndex = n * this.constcolumn + m;
									list.Add(cellIndex);
								}
							}
						}
					}
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Opens the tutorial step for levels 1, 2 and 3, and for level 7 only when ispremium is 0. Any
	/// other level changes nothing.
	/// </summary>
	public void CheckTutorial()
	{
		if (this.userlevelno == 1)
		{
			this.tutorialText.text = this.lclz.getString("tutorialswipe", this.user_language);
			this.tutorialPanel.SetActive(true);
			// Level 1 uses a fully transparent overlay with no arrow. The top bar and hint panel
			// are moved into the tutorial panel so they are drawn above it.
			Color color = this.tutorialPanel.GetComponent<Image>().color;
			color.a = 0f;
			this.tutorialPanel.GetComponent<Image>().color = color;
			this.tutorialInfoPanel.transform.position = this.wordFieldButton.transform.position;
			this.arrowImage.gameObject.SetActive(false);
			this.topBarPanel.transform.SetParent(this.tutorialPanel.transform);
			this.hintPanel.transform.SetParent(this.tutorialPanel.transform);
		}
		if (this.userlevelno == 2)
		{
			this.tutorialText.text = this.lclz.getString("tutorialsubject", this.user_language);
			Color color = this.tutorialPanel.GetComponent<Image>().color;
			color.a = 0.7f;
			this.tutorialPanel.GetComponent<Image>().color = color;
			this.tutorialPanel.SetActive(true);
			this.tutorialInfoPanel.transform.position = new Vector3(0f, 0f, 0f);
			float letterSpacing = Math.Abs(letterstransformx[0] - letterstransformx[1]);
			this.arrowImage.transform.position = this.hintSubjectPanel.transform.position + new Vector3(1.2f * letterSpacing, letterSpacing * 0.75f, 0f);
			// The uniform scale pulse is stored in arrowImageTween, so TutorialOkButtonClick can
			// kill it later.
			this.arrowImageTween = this.arrowImage.transform.DOScale(1.2f, 0.4f).SetLoops(-1, LoopType.Yoyo);
			this.arrowImage.gameObject.SetActive(true);
			this.tutorialOkButton.gameObject.SetActive(true);
			this.hintSubjectPanel.transform.SetParent(this.tutorialPanel.transform);
		}
		if (this.userlevelno == 3)
		{
			this.tutorialText.text = this.lclz.getString("tutorialbucket", this.user_language);
			Color color = this.tutorialPanel.GetComponent<Image>().color;
			color.a = 0.7f;
			this.tutorialPanel.GetComponent<Image>().color = color;
			this.tutorialPanel.SetActive(true);
			this.tutorialInfoPanel.transform.position = new Vector3(0f, 0f, 0f);
			float letterSpacing = Math.Abs(letterstransformx[0] - letterstransformx[1]);
			this.arrowImage.transform.localScale = new Vector3(1f, 1f, 1f);
			this.arrowImage.transform.position = this.hintBucketButton.transform.position + new Vector3(letterSpacing * 0.4f, letterSpacing * 1f, 0f);
			this.arrowImageTween = this.arrowImage.transform.DOScale(1.2f, 0.4f).SetLoops(-1, LoopType.Yoyo);
			this.arrowImage.gameObject.SetActive(true);
			this.tutorialOkButton.gameObject.SetActive(true);
			this.hintBucketButton.transform.SetParent(this.tutorialPanel.transform);
			// The bucket button stays disabled during this step, and the level 3 OK click turns it
			// back on.
			this.hintBucketButton.enabled = false;
		}
		if (this.userlevelno == 7 && this.ispremium == 0)
		{
			this.tutorialText.text = this.lclz.getString("tutorialnoads", this.user_language);
			Color color = this.tutorialPanel.GetComponent<Image>().color;
			color.a = 0.7f;
			this.tutorialPanel.GetComponent<Image>().color = color;
			this.tutorialPanel.SetActive(true);
			float letterSpacing = Math.Abs(letterstransformx[0] - letterstransformx[1]);
			this.tutorialInfoPanel.transform.position = this.wordFieldButton.transform.position;
			this.tutorialOkButton.transform.position = this.wordFieldButton.transform.position - new Vector3(0f, letterSpacing * 1.5f, 0f);
			// Negative x and y scale flips the arrow on both axes to point at the shop button. The
			// tween pulses it between 0.6 and 0.7 in magnitude.
			this.arrowImage.transform.localScale = new Vector3(-0.6f, -0.6f, 0.6f);
			this.arrowImage.transform.position = this.shopButton.transform.position - new Vector3(letterSpacing * 0.5f, letterSpacing * 0.3f, 0f);
			this.arrowImageTween = this.arrowImage.transform.DOScale(new Vector3(-0.7f, -0.7f, 0.7f), 0.4f).SetLoops(-1, LoopType.Yoyo);
			this.arrowImage.gameObject.SetActive(true);
			this.tutorialOkButton.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Returns the controls that CheckTutorial and TutorialOkButtonClick moved under tutorialPanel
	/// to their usual parents. hintPanel is restored before its child buttons are moved back into
	/// it.
	/// </summary>
	public void HideTutorial()
	{
		this.tutorialPanel.SetActive(false);
		this.topBarPanel.transform.SetParent(this.mainCanvas.transform);
		this.warningPanel.transform.SetParent(this.tutorialPanel.transform);
		this.warningPanel.transform.SetParent(this.mainCanvas.transform);
		this.hintPanel.transform.SetParent(this.gamePagePanel.transform);
		this.hintSubjectPanel.transform.SetParent(this.hintPanel.transform);
		this.shuffleButton.transform.SetParent(this.hintPanel.transform);
		this.searchLetterButton.transform.SetParent(this.hintPanel.transform);
		this.hintBucketButton.transform.SetParent(this.hintPanel.transform);
		this.shuffleButton.enabled = true;
		this.searchLetterButton.enabled = true;
	}

	/// <summary>
	/// DateTime.Now.Month is always 1 to 12, so one of the cases always sets the localized name.
	/// </summary>
	public string GetMonthName()
	{
		string result = "";
		switch (DateTime.Now.Month)
		{
		case 1:
			result = this.lclz.getString("january", this.user_language);
			break;
		case 2:
			result = this.lclz.getString("february", this.user_language);
			break;
		case 3:
			result = this.lclz.getString("march", this.user_language);
			break;
		case 4:
			result = this.lclz.getString("april", this.user_language);
			break;
		case 5:
			result = this.lclz.getString("may", this.user_language);
			break;
		case 6:
			result = this.lclz.getString("june", this.user_language);
			break;
		case 7:
			result = this.lclz.getString("july", this.user_language);
			break;
		case 8:
			result = this.lclz.getString("august", this.user_language);
			break;
		case 9:
			result = this.lclz.getString("september", this.user_language);
			break;
		case 10:
			result = this.lclz.getString("october", this.user_language);
			break;
		case 11:
			result = this.lclz.getString("november", this.user_language);
			break;
		case 12:
			result = this.lclz.getString("december", this.user_language);
			break;
		}
		return result;
	}

	/// <summary>
	/// Both dates are parsed with DateTime.Parse, which throws if the stored string cannot be
	/// parsed. Today is formatted without a time, so it parses to midnight. Convert.ToInt32 rounds
	/// the day difference to the nearest integer.
	/// </summary>
	public void checkRetentionGold()
	{
		string altinTarih = this.db.getAltinTarih();
		string today = DateTime.Now.ToString("yyyy-MM-dd");
		this.dateDifference = Convert.ToInt32((DateTime.Parse(today) - DateTime.Parse(altinTarih)).TotalDays);
		// A gap of 2 or more days shows the retention panel. For example, a stored date three days
		// ago gives 3, while yesterday gives 1 and goes to the home page.
		if (this.dateDifference > 1)
		{
			this.ShowRetentionGold();
			return;
		}
		this.LoadHomePage();
	}

	/// <summary>
	/// Back and settings are hidden, and the shop button component is disabled. HandleBackPress
	/// turns that component back on.
	/// </summary>
	public void ShowRetentionGold()
	{
		this.retentionGoldPanel.gameObject.SetActive(true);
		this.backButton.gameObject.SetActive(false);
		this.settingsButton.gameObject.SetActive(false);
		this.shopButton.enabled = false;
	}

	/// <summary>
	/// Two separate audio sources let the slide and collect sounds overlap. Each starts after its
	/// own delay in seconds, so a slideDelay of 0 and a collectDelay of 0.5 play the collect sound
	/// half a second after the slide sound starts.
	/// </summary>
	public void CollectCoinSound(float slideDelay, float collectDelay)
	{
		if (this.user_sound == 1)
		{
			this.audio[3].clip = this.coinSlideSound;
			this.audio[3].PlayDelayed(slideDelay);
			this.audio[4].clip = this.collectCoinSound;
			this.audio[4].PlayDelayed(collectDelay);
		}
	}
}
