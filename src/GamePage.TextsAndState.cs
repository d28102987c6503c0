/*
 * Fills every label of the game page with localized strings for the current user language, and
 * declares the page's shared state. SetTexts reads lclz, user_language and db, which must be set
 * before it is called. It only reads from the database and writes UI text, so calling it again
 * after user_language changes refreshes the whole page. The state below mixes per-instance lists
 * with static collections. The static ones are shared by every GamePage instance and keep their
 * contents across scene loads until code clears them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.Purchasing;


public partial class GamePage : MonoBehaviour {
	/// <summary>
	/// Writes the language button labels first, then the level and coin displays from the database,
	/// then every fixed label. Each lookup passes user_language, so all text follows that one
	/// field.
	/// </summary>
	public void SetTexts()
	{
		// The button index decides which language name is shown: index 0 gets the "turkish" string
		// and index 8 gets "dutch". Each name is translated into the user's language, not into its
		// own. Indexes past 8 match no case, so such a button repeats the previous button's label.
		for (int i = 0; i < languageButtons.Length; i++) {
			switch (i) {
			case 0:
				languageLongforbuttons = lclz.getString ("turkish", user_language);
				break;
			case 1:
				languageLongforbuttons = lclz.getString ("spanish", user_language);
				break;
			case 2:
				languageLongforbuttons = lclz.getString ("english", user_language);
				break;
			case 3:
				languageLongforbuttons = lclz.getString ("japanese", user_language);
				break;
			case 4:
				languageLongforbuttons = lclz.getString ("russian", user_language);
				break;
			case 5:
				languageLongforbuttons = lclz.getString ("italian", user_language);
				break;
			case 6:
				languageLongforbuttons = lclz.getString ("french", user_language);
				break;
			case 7:
				languageLongforbuttons = lclz.getString ("german", user_language);
				break;
			case 8:
				languageLongforbuttons = lclz.getString ("dutch", user_language);
				break;
			}
			// GetComponentInChildren<Text> finds the first Text on the button or its children. A
			// button with none returns null, and this line then throws.
			languageButtons [i].gameObject.GetComponentInChildren<Text> ().text = languageLongforbuttons;
		}
		// For example, with "level" localized as Level and a stored level of 12 for the current
		// language, this shows "Level 12".
		levelText.text = lclz.getString ("level", user_language) + " " + db.getUserLevel(user_language).ToString ();
		// The coin count is also read with user_language, so the shown balance changes along with
		// the language.
		coinText.text = db.getUserCoin(user_language).ToString ();
		languageText.text = lclz.getString("language", user_language);
		completeNextButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString ("next", user_language);
		giftTitleText.text = lclz.getString("surprisegift", user_language);
		giftCollectButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("collect", user_language);
		giftCongText.text = lclz.getString("congs1", user_language);
		giftInfoText.text = lclz.getString("pickgift", user_language);
		kovaTitleText.text = lclz.getString("wordBucket", user_language);
		kovaCoinText.text = lclz.getString("coin_kova", user_language);
		wordsInfoText.text = lclz.getString("wordsinfo", user_language);
		shuffleCoinText.text = lclz.getString("shuffleCoin", user_language);
		searchLetterCoinText.text = lclz.getString ("searchLetterCoin", user_language);
		watchVideoButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("watch", user_language);
		shopPagewatchVideoButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("watch", user_language);
		watchVideoText.text = lclz.getString ("watch_video", user_language);
		shopPagewatchVideoText.text = lclz.getString("watch_video", user_language);
		settingsText.text = lclz.getString("settings", user_language);
		congratsText.text = lclz.getString("congs1", user_language);
		musicText.text = lclz.getString("music", user_language);
		soundText.text = lclz.getString("sound", user_language);
		notificationText.text = lclz.getString ("notification", user_language);
		retentionTitleText.text = lclz.getString ("retentionTitle", user_language);
		retentionGiftText.text = lclz.getString ("retentionGift", user_language);
		// The reward line joins two keys with a space, the same pattern rateCoinText uses below.
		retentionWhatText.text = lclz.getString ("ratecoin", user_language) + " " + lclz.getString ("coins", user_language);
		retentionCollectButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString ("collect", user_language);
		removeAdsText.text = lclz.getString ("removeads", user_language);
		premiumText.text = lclz.getString("youhavepremium", user_language);
		restoreButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("restore", user_language);
		startButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("start", user_language);
		dailyPuzzleButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("dailypuzzle", user_language);
		dailyPuzzleNewText.text = lclz.getString ("new", user_language);
		completeHomeButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("anasayfa", user_language);
		completeRestartButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("yenidenbasla", user_language);
		rateTitleText.text = lclz.getString("feedback", user_language);
		rateInfoText.text = lclz.getString("rateinfo", user_language);
		rateCoinText.text = lclz.getString ("ratecoin", user_language) + " " + lclz.getString ("coins", user_language);
		rateStartButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("ratebasla", user_language);
		rateLaterButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("ratelater", user_language);
		rateSoruText.text = lclz.getString("ratesoru", user_language);
		rateBegendimButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("ratebegendim", user_language);
		rateGelistirilebilirButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("rategelistirilebilir", user_language);
		rateBegenmedimButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("ratebegenmedim", user_language);
		oylaButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("oyla", user_language);
		rateLater2Button.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("ratelater", user_language);
		rateTamamButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("ok", user_language);
		tutorialOkButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString("ok", user_language);
		languageButton.gameObject.GetComponentInChildren<Text>().text = lclz.getString("language", user_language);
		dailyPuzzlePlayButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString ("play", user_language);
		dailyWarningText.text = lclz.getString ("dailyWarning", user_language);
		dailyCollectCoinButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString ("collect", user_language);
		dailyCollectStarButton.gameObject.GetComponentInChildren<Text> ().text = lclz.getString ("collect", user_language);
	}

	private List<int> solvedPuzzleDayList = new List<int>();
	private List<string> kalanKelimeler = new List<string>();
	/// <summary>
	/// Static, so the contents of these collections carry over into the next level or scene load
	/// unless cleared, and every instance sees the same lists.
	/// </summary>
	public static List<string> lettersToType = new List<string> ();
	public static List<LetterClass> LetterButton = new List<LetterClass>();
	public static List<GameObject> WordPanel = new List<GameObject>();
	public static List<GameObject> AlternativePanel = new List<GameObject>();
	private List<int> checkButtonid = new List<int>();
	private List<int> buldumkelimebuttonid = new List<int>();
    public static List<CityClass> levelsPanelList = new List<CityClass>();
    public static List<CityRow> cityRowPanelList = new List<CityRow>();
	public List<GameObject> monthPanelList = new List<GameObject>();
	public List<DayClass> dayPanelList = new List<DayClass>();
	public static List<int> holdrealid = new List<int>();
    public static List<float> letterstransformy = new List<float>();
	public static List<float> letterstransformx = new List<float>();
	/// <summary>
	/// A non-generic ArrayList, so items come back as object and must be cast when read.
	/// </summary>
	public static ArrayList bulunan_kelimelerList = new ArrayList();
	public static string enteredWord = "";
	/// <summary>
	/// One generator serves every instance. Under .NET Framework, Randoms made close together with
	/// the default constructor can share a time-based seed.
	/// </summary>
	private static System.Random rng = new System.Random();
	private int[] lettersgrid = new int[2];
	private int loadlevel = -1;
	private DG.Tweening.Ease animationEase = DG.Tweening.Ease.InSine;
	private float buttonwidth = -1f;
    private SceneLoader mSceneLoader = new SceneLoader();
	/// <summary>
	/// These fixed integer lists are built once per instance, and nothing in this file changes
	/// them.
	/// </summary>
	private List<int> admob_array = new List<int> {6, 11, 15, 18};
	private List<int> gift_array = new List<int> {3, 7, 13, 19};
	private List<int> watchvideo_array = new List<int> {4, 9, 14, 17};
	private List<int> onetimeoffer_array = new List<int> {51, 211, 451, 1201};
	private int whatsappsharelevel = 25, rateuslevel = 16;
	/// <summary>
	/// 29 entries: 22 coin gifts of 2 to 10, 4 search gifts of 1 or 2, and 3 shuffle gifts of 1.
	/// Repeated entries stay as separate items, so a pick by uniform index favours values listed
	/// more often.
	/// </summary>
	private List<Gift> gift_products_array = new List<Gift> { new Gift("coins", 2), new Gift("coins", 2), new Gift("coins", 3), new Gift("coins", 3), new Gift("coins", 4), new Gift("coins", 4), new Gift("coins", 5), new Gift("coins", 5), new Gift("coins", 6), new Gift("coins", 6), new Gift("coins", 7), new Gift("coins", 7), new Gift("coins", 8), new Gift("coins", 8), new Gift("coins", 9), new Gift("coins", 9), new Gift("coins", 9), new Gift("coins", 10), new Gift("coins", 10), new Gift("coins", 8), new Gift("coins", 6), new Gift("coins", 9), new Gift("search", 1), new Gift("search", 1), new Gift("search", 2), new Gift("search", 2), new Gift("shuffle", 1), new Gift("shuffle", 1), new Gift("shuffle", 1) };
	private int interstitial_level = 1, banner_level = 1, rewarded_level = 1;
	private bool hintsira = true;
	private bool playhandbitti = true;
	private List<int> tutorialWordButtonid = new List<int>();
}
