/*
 * Builds and shows one puzzle screen of a letter-grid word game, either a numbered level or the
 * puzzle matched to today's date. LoadGamePage tears down the level-select panels, switches the
 * visible panels, settles the level number, and requests ads and music. It then either starts the
 * end-of-content dialog or starts three coroutines in order. ResetGamePage clears the per-level
 * lists and counters. PreparePage picks the puzzle, fills lettersToType and computes the cell size
 * and panel positions, and GetGrid later creates or reuses the letter buttons and animates them
 * in. These coroutines pass data through the class's fields, such as lettersToType, constrow,
 * constcolumn and buttonwidth, so their start order matters.
 */
using DG.Tweening;
using UnityEngine;
using System.Linq;
using GoogleMobileAds.Api;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class GamePage : MonoBehaviour
{
	/// <summary>
	/// A levelno of -1 opens the player's current level, -2 opens the daily puzzle, and any other
	/// value replays that level. A value equal to the current level becomes -1, so PreparePage's
	/// saved-layout restore, which needs -1, also applies when the current level is picked by
	/// number.
	/// </summary>
	public void LoadGamePage(int levelno = -1)
	{
		loadlevel = levelno;

		// Both lists are cleared after their objects are destroyed, so the next rebuild starts
		// from empty lists.
		if (levelsPanelList.Count > 0)
		{
			foreach (CityClass item in levelsPanelList)
			{
				item.CityLevelsPanel.gameObject.SetActive(false);
			}
			foreach (CityClass item in levelsPanelList)
			{
				GameObject.Destroy(item.gameObject);
			}
		}
		levelsPanelList.Clear();
		if (cityRowPanelList.Count > 0)
		{
			foreach (CityRow item in cityRowPanelList)
			{
				GameObject.Destroy(item.gameObject);
			}
		}
		cityRowPanelList.Clear();
		stateback = 1;
		startTime = Time.time;
		araReklamStartTime = Time.time;

		//SET PANELS VALUES
		homePagePanel.SetActive(false);
		levelsPanel.SetActive(false);
		dailyPuzzlePanel.SetActive(false);
		gamePagePanel.SetActive(true);
		hintPanel.SetActive(true);
		shopPagePanel.SetActive(false);
		backButton.gameObject.SetActive(false);
		settingsButton.gameObject.SetActive(false);
		levelsButton.gameObject.SetActive(false);
		shopButton.gameObject.SetActive(false);
		shopButton.enabled = true;
		shopCoinPanel.gameObject.SetActive(true);
		whatsappSharePanel.gameObject.SetActive(false);
		gamePageWatchVideoButton.gameObject.SetActive(false);
		gamePageWatchVideoCompleteCoinPanel.SetActive(false);
		watchVideoPanel.SetActive(false);
		LettersPanel.SetActive(false);
		successPanel.SetActive(false);
		giftPanel.SetActive(false);
		rateUsPanel.SetActive(false);

		oneTimeOfferPanel.SetActive(false);

		user_language = db.getUserLanguage();

		// Both -1 and -2 take the stored current level. For -2 that number still drives the ad and
		// rewarded-video rules below, while PreparePage picks the puzzle by date instead.
		if (loadlevel == -1)
		{
			userlevelno = db.getUserLevel(user_language);
		}
		else if (loadlevel == -2)
		{
			userlevelno = db.getUserLevel(user_language);
		}
		else if (loadlevel == db.getUserLevel(user_language))
		{
			loadlevel = -1;
			userlevelno = db.getUserLevel(user_language);
		}
		else
		{
			userlevelno = loadlevel;
		}


		

		if (loadlevel == -2)
		{
			levelText.text = "" + GetMonthName() + " " + DateTime.Now.Day;
			backgroundImage.sprite = Resources.Load<Sprite>("months/" + System.DateTime.Now.Month.ToString("d2"));
		}
		else
		{
			levelText.text = lclz.getString("level", user_language) + " " + userlevelno;
			backgroundImage.sprite = Resources.Load<Sprite>("city/" + CityList.getCityImage(userlevelno));
		}

		enteredWord = "";
		if (user_music == 1)
		{

			audio[0].Stop();
			audio[5].Play();

		}

		// Ads are only requested for non-premium users. The banner starts at level 7 and is
		// requested only while bannerView is null. An interstitial is requested for levels listed
		// in admob_array, for levels above 20 and for the daily puzzle, and both blocks can
		// request on the same call.
		if (ispremium == 0)
		{
			if (userlevelno > 6)
			{
				if (bannerView == null)
				{
					banner_level = 1;
					RequestBanner();
				}
			}
			if (admob_array.Contains(userlevelno) || loadlevel == -2)
			{
				interstitial_level = 1;
				RequestInterstitial();
			}
			if (userlevelno > 20 || loadlevel == -2)
			{
				interstitial_level = 1;
				RequestInterstitial();
			}
		}

		// From level 4 up, a rewarded video is created if it is missing or not yet loaded. If one
		// is already loaded, the watch button is shown with its shine spinning 1800 degrees over
		// 100 seconds, repeated 50 times.
		if (userlevelno > 3)
		{
			if (rewardedAd == null)
			{
				rewarded_level = 1;
				this.CreateAndLoadRewardedAd();
			}
			else
			{
				if (this.rewardedAd.IsLoaded())
				{
					gamePageWatchVideoButton.gameObject.SetActive(true);

					watchButtonShineImage.transform.DORotate(new Vector3(0, 0, 1800f), 100, RotateMode.FastBeyond360 ).SetLoops(50);
					// Int32.Parse throws a FormatException if the localized "shopVideoCoin" string
					// is not a plain integer.
					coinwillearn = Int32.Parse(lclz.getString("shopVideoCoin", user_language));
				}
				else
				{
					rewarded_level = 1;
					this.CreateAndLoadRewardedAd();
				}
			}

		}


		// A level number beyond the count of levels for the language has no puzzle to load, so the
		// final dialog is shown instead of a grid. The daily puzzle skips this check because its
		// level number is not an index into that list.
		if (userlevelno > LogoListForSelectedLanguage.Count && loadlevel != -2)
		{
		
			StartCoroutine(DialogSuccessSon());
		}
		else
		{
			
			// StartCoroutine runs each coroutine up to its first yield at once, so ResetGamePage
			// has cleared the lists before PreparePage starts filling them.
			StartCoroutine(ResetGamePage());
			StartCoroutine(PreparePage());
			// GetGrid waits 3 seconds, so the subject intro scaled up in PreparePage stays visible
			// before the grid builds. PreparePage must have filled lettersToType and the sizes
			// by then.
			StartCoroutine(GetGrid(3));
		}
	}

	/// <summary>
	/// Puts the per-level counters, lists and flags back to their starting values. Setting ilksefer
	/// to 0 makes the next GetGrid create new letter buttons instead of re-laying old ones.
	/// </summary>
	private IEnumerator ResetGamePage()
	{
		//reset tüm değerler
		ilksefer = 0;
		levelbitti = 0;
		tamamlatankelimesayisi = 0;
		arareklam = 0;
		wordFieldButton.gameObject.GetComponentInChildren<Text>().text = "";
		wordFieldButton.gameObject.SetActive(false);
		giftAfterClickPanel.gameObject.SetActive(false);
		gift1Button.enabled = true;
		gift2Button.enabled = true;
		gift3Button.enabled = true;
		gift1Button.gameObject.SetActive(true);
		gift2Button.gameObject.SetActive(true);
		gift3Button.gameObject.SetActive(true);
		giftCollectButton.enabled = true;
		giftInfoText.gameObject.SetActive(true);

		LetterButton.Clear();
		kalanKelimeler.Clear();
		holdrealid.Clear();
		letterstransformy.Clear();
		letterstransformx.Clear();
		lettersToType.Clear();
		tutorialWordButtonid.Clear();
		tutorialcontrol = false;
		playhandbitti = true;


		//Clean found words
		foreach (GameObject item in WordPanel)
		{
			GameObject.Destroy(item.gameObject);

		}
		// With the count back at 0, AddWordFoundWordPanel starts filling the first row again.
		foundpanelwordcount = 0;




		lettersgrid[0] = 0;
		lettersgrid[1] = 0;
		bulunan_kelimelerList.Clear();

		this.checkButtonid.Clear();
		IsSwipeTyping = false;
		yield return null;
	}

	private IEnumerator PreparePage()
	{
		//Get kelimeler
		if (loadlevel == -2)
		{
			// The daily puzzle is the entry whose level equals today's date formatted as "dMMyyyy"
			// and read as a number. If several entries match, the last one wins; if none match,
			// templogo keeps the puzzle it held before.
			foreach (Logo item in DailyPuzzleListForSelectedLanguage.ToList())
			{
				int k = item.level;
				if (k == int.Parse(DateTime.Now.ToString("dMMyyyy")))
				{
					templogo = item;
				}
			}

		}
		else
		{
			// Levels are 1-based, so level n reads entry n - 1. The check in LoadGamePage keeps n
			// from going past the end of the list.
			templogo = LogoListForSelectedLanguage.ToList()[userlevelno - 1];
		}
		kelimeler = templogo.words;

		constrow = templogo.row;
		constcolumn = templogo.column;
	
		subjectText.text = templogo.subject;

		//Eğer varsa kayıtı çek rastgele dizilimi
		int savedLevel = 0;
		string savedlevelGeneratedSet = "";
		// A saved layout is restored only when opening the current level (loadlevel -1) above
		// level 3. Each original word missing from the saved remaining-words list goes back into
		// the found-words panel, and kelimeler is narrowed to the remaining words.
		if (loadlevel == -1)
		{
			if (userlevelno > 3)
			{

				if (db.checkIfLevelSaved(userlevelno, user_language))
				{
					savedLevel = 1;
					savedlevelGeneratedSet = db.getSavedLevelMatrix(userlevelno, user_language);
					List<string> yenikelimeler = db.getSavedLevelRemainWords(userlevelno, user_language);
					foreach (var item in kelimeler)
					{
						int id = 0;
						foreach (var item2 in yenikelimeler)
						{
							if (item.Equals(item2))
							{
								id = 1;
							}
						}
						if (id == 0)
						{
							// Each found word waits one frame before its panel coroutine starts.
							// With saved progress, PreparePage therefore spreads over several
							// frames and the layout code below runs later; GetGrid's 3-second wait
							// gives it that time.
							yield return null;
							StartCoroutine(AddWordFoundWordPanel(item));
					
						}

					}
					kelimeler = yenikelimeler;

				}
			}
		}

		// Each character of the set is one grid cell in row-major order. "0" marks an empty cell
		// and is stored as an empty string, which GetGrid turns into a hidden button.
		if (savedLevel == 0)
		{
			foreach (char c in templogo.generated_set)
			{
				if (!c.ToString().Equals("0"))
				{
					lettersToType.Add(c.ToString());
				}
				else
				{
					lettersToType.Add("");
				}
			}
		}
		else
		{
			foreach (char c in savedlevelGeneratedSet)
			{
				if (!c.ToString().Equals("0"))
				{
					lettersToType.Add(c.ToString());
				}
				else
				{
					lettersToType.Add("");
				}
			}
		}

		// Layout works in fixed reference units. The grid may use 1540 units of height less the
		// banner height admob_yukseklik and 20 more, and a width of the screen aspect ratio times
		// 2340 less 40. occupyheight is still 20 when gridheight is computed; the premium check
		// below changes only the offsets used for positioning.
		float DefaultHeight = admob_yukseklik;
		float occupyheight = 20;
		float gridheight = 1540 - DefaultHeight - occupyheight;
		float gridWidth = (float)Screen.width / Screen.height * 2340; gridWidth = gridWidth - 40;

		if (ispremium == 0 && userlevelno > 6)
		{
			occupyheight = 20;
		}
		else
		{
			occupyheight = 0;
		}


		// The cell is the smaller of the per-row and per-column sizes, so the whole grid fits.
		// Example: on a 1080x2340 screen with no banner, the width is 1040 and the height 1520. An
		// 8-row by 6-column grid gives 190 and about 173.3, so cells are 173.3; a 5 by 5 grid
		// gives 304 and 208 and is cut to 180.
		float ilk = gridheight / constrow;
		float ikinci = gridWidth / constcolumn;

		if (ilk <= ikinci)
		{
			this.buttonwidth = ilk;
		}
		else
		{
			this.buttonwidth = ikinci;
		}

		//Hesaplanan genişlik 180'den büyükse 180 ile sınırlanır
		if (this.buttonwidth > 180)
		{
			this.buttonwidth = 180;
		}

		float lvsize_height = this.buttonwidth * constrow;
		float lvsize_width = this.buttonwidth * constcolumn;

		//Find y coordinate of Letters Panel
		float y = 200 + DefaultHeight + occupyheight + lvsize_height / 2;
		// lv_y counts up from a baseline at -1170: a 200-unit margin, plus banner height and
		// offset, plus half the panel height. Example: 8 rows of 173.3 give a height of about
		// 1386.7, so with no banner and no offset y is 893.3 and lv_y is about -276.7.
		float lv_y = (1170 - y);
		lv_y = lv_y * -1;

		LettersPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(lvsize_width, lvsize_height);
		LettersPanel.GetComponent<RectTransform>().transform.localPosition = new Vector2(LettersPanel.GetComponent<RectTransform>().position.x, lv_y);


		//Buton boyutunun ayarlanması
		LettersPanel.GetComponent<GridLayoutGroup>().cellSize = new Vector2(this.buttonwidth, this.buttonwidth);



		//HintPanel Settings
		float hintpanelheight = 200;
		// The 200-unit hint panel is centred 100 above the same -1170 baseline plus offset and
		// banner height, which places it under the letters panel. With no banner and an offset of
		// 20, hlv_y is -1050.
		float hlv_y = (1170 - (hintpanelheight / 2) - occupyheight - DefaultHeight);
		hlv_y = hlv_y * -1;
		hintPanel.GetComponent<RectTransform>().transform.localPosition = new Vector2(hintPanel.GetComponent<RectTransform>().position.x, hlv_y);





		// These panels' bottom edges are raised by the same banner height and offset that lift the
		// grid and hint panel.
		kovaPanel.GetComponent<RectTransform>().offsetMin = new Vector2(0, admob_yukseklik + occupyheight);
		successPanel.GetComponent<RectTransform>().offsetMin = new Vector2(0, admob_yukseklik + occupyheight);

		// kalanKelimeler starts as a copy of the words still to find, which after a restore is
		// only the saved remainder.
		for (int i = 0; i < kelimeler.Count; i++)
		{
			kalanKelimeler.Add(kelimeler[i]);
		}


		freesearchcount = db.getUserFreeSearch(user_language);
		freeshufflecount = db.getUserFreeShuffle(user_language);

		controlbucket();

		// While free uses remain, a free counter replaces the coin price on the search and shuffle
		// buttons; at zero the coin price parts return.
		if (freesearchcount > 0)
		{
			searchLetterFreePanel.gameObject.SetActive(true);
			searchLetterCoinText.gameObject.SetActive(false);
			searchLetterCoinImage.gameObject.SetActive(false);
			searchLetterBackImage.gameObject.SetActive(false);
			searchLetterFreeNumberText.text = "" + freesearchcount;
		}
		else
		{
			searchLetterFreePanel.gameObject.SetActive(false);
			searchLetterCoinText.gameObject.SetActive(true);
			searchLetterBackImage.gameObject.SetActive(true);
			searchLetterCoinImage.gameObject.SetActive(true);
		}

		if (freeshufflecount > 0)
		{
			shuffleCoinText.gameObject.SetActive(false);
			shuffleCoinImage.gameObject.SetActive(false);
			shuffleBackImage.gameObject.SetActive(false);
			shuffleFreeNumberText.text = "" + freeshufflecount;
			shuffleFreePanel.gameObject.SetActive(true);
		}
		else
		{
			shuffleFreePanel.gameObject.SetActive(false);
			shuffleCoinText.gameObject.SetActive(true);
			shuffleBackImage.gameObject.SetActive(true);
			shuffleCoinImage.gameObject.SetActive(true);
		}


		//----------------------


		mainSubjectPanelText.text = templogo.subject;
		if (user_sound == 1)
		{

			audio[1].PlayOneShot(introSound);

		}
		mainSubjectPanel.transform.DOScale(1, 0.5f).OnComplete(() =>
		 {
		 });




		yield return null;
	}

	/// <summary>
	/// On the first run after a reset, creates one letter button per cell, records their positions
	/// and plays a drop-in animation. On later runs it puts each existing button back to its
	/// recorded position, gives it the new letter from lettersToType and saves the level. ilksefer
	/// counts the runs and is incremented near the end.
	/// </summary>
	private IEnumerator GetGrid(float time)
	{
		yield return new WaitForSeconds(time);


		if (ilksefer == 0)
		{
			mainSubjectPanel.transform.DOScale(0, 0.5f).OnComplete(() =>
			  {
				 
			  });
		}

		holdrealid.Clear();
		buldumkelimebuttonidindex = 0;
		buldumkelimebuttonid.Clear();
		// Later runs rely on letterstransformx and letterstransformy holding one entry per cell
		// from the first run.
		if (ilksefer > 0)
		{
			for (int i = 0; i < constrow * constcolumn; i++)
			{
				LetterButton[i].transform.position = new Vector3(letterstransformx[i], letterstransformy[i]);
			}
		}
		// This loop uses lettersToType.Count, while the later loops use constrow * constcolumn, so
		// the letter set must have exactly rows times columns characters.
		for (int i = 0; i < lettersToType.Count; i++)
		{
			if (ilksefer == 0)
			{
				//tüm butonları kaydeder
				LetterButton.Add(Instantiate(LetterPrefab));
			}

			//tıklamayı aktif ediyoruz
			if (!lettersToType[i].Equals(""))
			{
				LetterButton[i].enabled = true;
			}
			else
			{
				LetterButton[i].enabled = false;
			}

			//Buton Aktif Görüntüsünün Atanması
			LetterButton[i].LetterNormal.sprite = blueImage;

			//Butonun parentının atanması
			LetterButton[i].transform.SetParent(LettersPanel.transform);

			//Buton boyutunun ayarlanması
			LetterButton[i].transform.localScale = new Vector3(1f, 1f, 1f);

			//Butonun üstüne gelecek olan harfin aktarılması
			LetterButton[i].LetterLabel.text = lettersToType[i];
			LetterButton[i].GetComponent<CanvasGroup>().alpha = 1f;
			LetterButton[i].LetterButton.GetComponent<CanvasGroup>().alpha = 1f;

			LetterButton[i].transform.localScale = new Vector3(1, 1, 1);

			LetterButton[i].Buttonid = i;
			holdrealid.Add(i);
			// Empty cells stay in the grid as invisible, zero-scaled, non-clickable buttons so the
			// layout keeps its shape. Their holdrealid entry is -1, while filled cells keep their
			// own index.
			if (lettersToType[i].Equals(""))
			{
				LetterButton[i].GetComponent<CanvasGroup>().alpha = 0f;
				LetterButton[i].transform.localScale = new Vector3(0, 0, 0);
				holdrealid[i] = -1;
			}

			
		}
		if (ilksefer > 0)
		{
			StartCoroutine(SaveLevel());
		}

		IsSwipeTyping = false;
		// The panel stays transparent for one frame after activation so the GridLayoutGroup can
		// place the buttons. Their positions are read only after this yield.
		LettersPanel.GetComponent<CanvasGroup>().alpha = 0;
		LettersPanel.SetActive(true);
		shuffleButton.enabled = true;

		yield return null;

		LettersPanel.GetComponent<CanvasGroup>().alpha = 1;

		for (int i = 0; i < constrow * constcolumn; i++)
		{
			// Letters are two thirds of the cell: a 180-unit cell gets font size 120, and a
			// 173.3-unit cell rounds to 116.
			float texthw = this.buttonwidth / 1.5f;
			LetterButton[i].LetterLabel.fontSize = Convert.ToInt32(texthw);

		}

		if (ilksefer == 0)
		{
			// Final positions are recorded first, then each button is lifted 10 units so the tween
			// below can drop it back into place.
			for (int i = 0; i < constrow * constcolumn; i++)
			{
				///eğer ilk seferse haritayı hazırla eğer değilse bulunduğu yerin konumunu
				///tut çünkü aşağı liste inmiş olabilir.
				letterstransformy.Add(LetterButton[i].transform.position.y);
				letterstransformx.Add(LetterButton[i].transform.position.x);
				LetterButton[i].transform.position = new Vector3(LetterButton[i].transform.position.x, LetterButton[i].transform.position.y + 10);
			}

			// Each column animates from the bottom row up. r adds each row's random extra, so
			// higher rows land later, and r2, the column's base duration starting at 0.9, grows
			// per column by GenerateLetterMatrix.Between(0, 2) / 100. With every random part at
			// 0.02, the first column's rows take 0.92, 0.94, 0.96 seconds and so on.
			float r = 0f, r2 = 0.9f;

			for (int column = 0; column < constcolumn; column++)
			{
				float yeni = GenerateLetterMatrix.Between(0, 2) / 100f;
				for (int row = constrow - 1; row > -1; row--)
				{
					float yy2 = GenerateLetterMatrix.Between(2, 3) / 100f;
					// Cell (row, column) is at index row * constcolumn + column; with 6 columns,
					// row 2, column 1 is index 13.
					int id = row * constcolumn + column;
					

					LetterButton[id].transform.DOMoveY(letterstransformy[id], r2 + yy2+r,false)
					   .SetEase(animationEase)
					   .OnComplete(() =>
					   {

					   });
					r = r + yy2;
				}
				r = 0f;
				r2 = r2 + yeni;
			}
		}


		// Counting this run sends the next GetGrid call down the reuse path.
		ilksefer++;
		tutorialcontrol = true;
		// Below level 4 the tutorial word list is emptied before CheckTutorial runs, and the daily
		// puzzle skips the tutorial check entirely.
		if (userlevelno < 4)
		{
			tutorialWordButtonid.Clear();
		}

		if (loadlevel != -2)
		{
			CheckTutorial();
		}
		backButton.gameObject.SetActive(true);
		settingsButton.gameObject.SetActive(true);
		shopButton.gameObject.SetActive(true);


		// For a level with a stored save, CheckAtLeastOneWord runs only once the grid is built.
		if (this.db.checkIfLevelSaved(userlevelno, user_language))
		{
			CheckAtLeastOneWord();

		}
	}

	/// <summary>
	/// Adds one found word to the three-row found-words panel. The first five words go to row 1,
	/// the next five to row 2, and each later word to row 3, where the count stays at 10. Each
	/// prefab waits one frame after Instantiate before its text and parent are set, and the row is
	/// re-laid out at once.
	/// </summary>
	private IEnumerator AddWordFoundWordPanel(string word)
	{
		if (foundpanelwordcount < 5)
		{
			WordPanel.Add(Instantiate(WordPanelPrefab));
			yield return null;
			WordPanel[WordPanel.Count - 1].gameObject.GetComponentInChildren<Text>().text = word;
			WordPanel[WordPanel.Count - 1].transform.SetParent(foundWordRow1Panel.transform);
			WordPanel[WordPanel.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
			LayoutRebuilder.ForceRebuildLayoutImmediate(foundWordRow1Panel.GetComponent<RectTransform>());
			foundpanelwordcount++;
		}
		else if (foundpanelwordcount < 10)
		{
			WordPanel.Add(Instantiate(WordPanelPrefab));
			yield return null;
			WordPanel[WordPanel.Count - 1].gameObject.GetComponentInChildren<Text>().text = word;
			WordPanel[WordPanel.Count - 1].transform.SetParent(foundWordRow2Panel.transform);
			WordPanel[WordPanel.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
			LayoutRebuilder.ForceRebuildLayoutImmediate(foundWordRow2Panel.GetComponent<RectTransform>());
			foundpanelwordcount++;
		}
		else
		{
			WordPanel.Add(Instantiate(WordPanelPrefab));
			yield return null;
			WordPanel[WordPanel.Count - 1].gameObject.GetComponentInChildren<Text>().text = word;
			WordPanel[WordPanel.Count - 1].transform.SetParent(foundWordRow3Panel.transform);
			WordPanel[WordPanel.Count - 1].transform.localScale = new Vector3(1f, 1f, 1f);
			LayoutRebuilder.ForceRebuildLayoutImmediate(foundWordRow3Panel.GetComponent<RectTransform>());
		}
	}


	/// <summary>
	/// After 0.6 seconds, reports the player's stored level to analytics and destroys the letter
	/// buttons still present. It then shows the last success panel with restart and home buttons
	/// but no next button, and hides the hint panel and back button.
	/// </summary>
	private IEnumerator DialogSuccessSon()
	{
		yield return new WaitForSeconds(0.6f);
		CheckAnalytics.CheckAnalyticsLevel(user_language, db.getUserLevel(user_language));
		foreach (var item in LetterButton)
		{
			if (item != null)
			{
				GameObject.Destroy(item.gameObject);
			}

		}
		successPanel.gameObject.SetActive(true);
		levelSuccessPanel.gameObject.SetActive(false);
		completeCoinText.gameObject.SetActive(false);
		completeCoinImage.gameObject.SetActive(false);
		completeCoinPanel.gameObject.SetActive(false);
		subjectSuccessText.gameObject.SetActive(false);
		successSonKupaImage.gameObject.SetActive(true);
		successSonInfoText.text = lclz.getString("sonboluminfo", user_language);
		successSonInfoText.gameObject.SetActive(true);
		completeNextButton.gameObject.SetActive(false);
		completeRestartButton.gameObject.SetActive(true);
		completeHomeButton.gameObject.SetActive(true);
		successSonPanel.gameObject.SetActive(true);
		successSonPanel.transform.localScale = new Vector3(0f, 0f, 0f);
		successSonPanel.transform.DOScale(1f, 0.5f).OnComplete(() =>
		{

		});
		hintPanel.gameObject.SetActive(false);
		backButton.gameObject.SetActive(false);
		// With music on, audio[5] restarts at volume 0 and fades to full over 15 seconds, while
		// the final success sound plays once on audio[1].
		if (user_music == 1)
		{
			audio[5].Stop();
			audio[5].volume = 0;
			audio[5].Play();
			audio[5].DOFade(1, 15);
			audio[1].PlayOneShot(successLastSound);
		}

	}

}
