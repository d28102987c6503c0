/*
 * Holds the scene references and shared state for a word puzzle screen, and runs its startup and
 * home-screen setup. Awake reads the user's saved settings from LogoDb, attaches a click listener
 * to each listed button, records the warning panel's starting height and sets up two looping music
 * sources. Start, which Unity runs after Awake, uses the language read there to load the word and
 * logo lists, fills the texts, runs the retention-gold check and initialises the ad SDK with the
 * app id chosen in Awake. LoadHomePage can run at any later point to switch the visible panels
 * back to the home screen and swap the background music.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.Purchasing;
using Firebase.Analytics;

public partial class GamePage : MonoBehaviour
{
    public Canvas mainCanvas;

    /// <summary>
    /// Header only groups the following public fields under a caption in the Unity Inspector; the
    /// references themselves are assigned there, and Awake dereferences many of them, so an
    /// unassigned button there throws during Awake.
    /// </summary>
    [Header("Panel")]
    public GameObject homePagePanel;
    public GameObject gamePagePanel;
    public GameObject shopPagePanel;

    public GameObject LettersPanel;

    public GameObject foundWordRow1Panel;
    public GameObject foundWordRow2Panel;
    public GameObject foundWordRow3Panel;

    public GameObject kovaPanel;

    public GameObject wordColumn1Panel;
    public GameObject wordColumn2Panel;
    public GameObject wordColumn3Panel;


    public GameObject searchLetterFreePanel;
    public GameObject shuffleFreePanel;

    public GameObject hintPanel;

    public GameObject warningPanel;
    public GameObject successPanel;
    public GameObject levelSuccessPanel;


    public GameObject completeCoinPanel;
    public GameObject giftPanel;
    public GameObject rateUsPanel;

    public GameObject giftAfterClickPanel;

    public GameObject watchVideoPanel;
    public GameObject shopPageWatchVideoPanel;

    public GameObject shopCoinPanel;

    public GameObject settingsPanel;
    public GameObject premiumPanel;
    public GameObject removeAdsPanel;

    public GameObject mainSubjectPanel;

    public GameObject topBarPanel;

    public GameObject congratsPanel;

    public GameObject successSonPanel;

    public GameObject tutorialPanel;
    public GameObject tutorialInfoPanel;

    public GameObject hintSubjectPanel;

    public GameObject languagePanel;

    public GameObject retentionGoldPanel;
    public GameObject retentionGoldAfterClickPanel;

    public GameObject levelsPanel;
    public GameObject whatsappSharePanel;

    public GameObject shopPageverticalHolderPanel;
    public GameObject shopPageCompleteCoinPanel;

    public GameObject harikaPanel;
    public GameObject levelProgressPanel;

    public GameObject anchorNextButtonPanel;

    public GameObject dailyPuzzlePanel;
    public GameObject monthPanel;
    public GameObject datesPanel;
    public GameObject dailyWarningPanel;
    public GameObject dailyTebriklerPanel;
    public GameObject dailyCoinPanel;
    public GameObject dailyStarPanel;
    public GameObject oneTimeOfferPanel;
    public GameObject gamePageWatchVideoCompleteCoinPanel;

    public GameObject ScrollViewContent;
    public GameObject ScrollView;

    [Header("Button")]
    public Button wordFieldButton;

    public Button hintBucketButton;
    public Button kovaBucketButton;
    public Button kovaCloseButton;
    public Button shuffleButton;
    public Button searchLetterButton;

    public Button startButton;
    public Button dailyPuzzleButton;
    public Button settingsButton;
    public Button levelsButton;

    public Button closeSetButton;
    public Button closeLangButton;


    public Button musicButton;
    public Button soundButton;
    public Button notificationButton;

    public Button shopButton;
    public Button backButton;

    public Button completeNextButton;
    public Button completeRestartButton;
    public Button completeHomeButton;

    public Button giftCollectButton;
    public Button gift1Button;
    public Button gift2Button;
    public Button gift3Button;

    public Button watchVideoButton;
    public Button watchVideoCloseButton;
    public Button shopPagewatchVideoButton;

    public Button restoreButton;

    public Button rateStartButton;
    public Button rateLaterButton;
    public Button rateBegendimButton;
    public Button rateGelistirilebilirButton;
    public Button rateBegenmedimButton;
    public Button oylaButton;
    public Button rateLater2Button;
    public Button rateTamamButton;

    public Button tutorialOkButton;

    public Button languageButton;

    public Button retentionCollectButton;

    public Button centerButton;

    public Button whatsappShareButton;
    public Button whatsappShareIconButton;
    public Button whatsappShareCancelButton;
    public Button whatsappShareNextButton;

    public Button dailyPuzzlePlayButton;
    public Button dailyLevelPlayButton;
    public Button dailyCollectCoinButton;
    public Button dailyCollectStarButton;

    public Button gamePageWatchVideoButton;

    public Button Gold1000Button;
    public Button Gold2000Button;
    public Button Gold6000Button;
    public Button Gold10000Button;

    public Button Gold1000NoAdsButton;
    public Button Gold2000NoAdsButton;
    public Button Gold6000NoAdsButton;
    public Button Gold10000NoAdsButton;

    public Button OneTimeOfferButton;
    public Button OneTimeOfferNoAdsButton;
    public Button OneTimeOfferCloseButton;


    /// <summary>
    /// Each entry gets a listener in Awake that passes its own array index to
    /// LangSelectButtonClick, so the order of buttons in this array decides which index each one
    /// reports.
    /// </summary>
    [Header("Button Array")]
    public Button[] languageButtons;

    [Header("Text")]
    public Text levelText;
    public Text coinText;
    public Text subjectText;

    public Text kovaTitleText;
    public Text kovaWordText;
    public Text kovaCoinText;

    public Text wordsInfoText;
    public Text hintBucketText;
    public Text kovaBucketText;

    public Text searchLetterCoinText;
    public Text shuffleCoinText;

    public Text searchLetterFreeNumberText;
    public Text shuffleFreeNumberText;


    public Text warningText;
    public Text subjectSuccessText;
    public Text completeCoinText;


    public Text giftTitleText;
    public Text giftInfoText;
    public Text giftCongText;
    public Text giftWhatText;

    public Text watchVideoCoinText;
    public Text watchVideoText;

    public Text shopPagewatchVideoCoinText;
    public Text shopPagewatchVideoText;

    public Text successSonInfoText;


    public Text premiumText;
    public Text removeAdsText;

    public Text mainSubjectPanelText;

    public Text settingsText;

    public Text congratsText;


    public Text rateTitleText;
    public Text rateInfoText;
    public Text rateCoinText;
    public Text rateSoruText;
    public Text rateTebriklerText;

    public Text tutorialText;

    public Text languageText;

    public Text musicText;
    public Text soundText;
    public Text notificationText;

    public Text retentionTitleText;
    public Text retentionGiftText;
    public Text retentionWhatText;

    public Text whatsappShareTitleText;
    public Text whatsappShareInfoText;
    public Text whatsappShareCoinText;

    public Text shopPageCompleteCoinText;

    public Text harikaText;

    public Text successProgressWordText;
    public Text successProgressCoinAmountText;

    public Text dailyPuzzleNewText;
    public Text monthText;
    public Text dailyProgressRatioText;
    public Text dailyWarningText;
    public Text dailyPlayButtonDayText;
    public Text dailyTebriklerText;
    public Text dailyCoinText;

    public Text oneTimeOfferTitleText;
    public Text oneTimeOfferInfoText;

    public Text gamePageCompleteCoinText;



    [Header("Prefab")]
    public GameObject WordPanelPrefab;
    public LetterClass LetterPrefab;
    public GameObject LetterTextPrefab;
    public GameObject AlternativeTextPrefab;

    public CityClass CityPanelPrefab;
    public CityRow CityLevelsRowPanelPrefab;

    public DayClass DayVisiblePanelPrefab;
    public DayClass DayInvisiblePanelPrefab;

    public GameObject WeekPanelPrefab;

    [Header("Image")]
    public Image backgroundImage;

    public Image bucketPunchImage;

    public Image progressIcImage;

    public Image hintBucketCircularImage;
    public Image kovaBucketCircularImage;

    public Image searchLetterIconImage;
    public Image searchLetterCoinImage;
    public Image searchLetterBackImage;

    public Image shuffleIconImage;
    public Image shuffleCoinImage;
    public Image shuffleBackImage;

    public Image bucketUnderCoinImage;
    public Image userCoinImage;

    public Image completeCoinImage;

    public Image giftCoinkucukImage;
    public Image giftRotationBackImage;
    public Image giftShowImage;

    public Image successSonKupaImage;
    public Image tutorialHandImage;
    public Image shopPageBackgroundImage;
    public Image rateCoinImage;
    public Image rateStarImage;
    public Image arrowImage;

    public Image retentionRotationBackImage;
    public Image retentionShowImage;
    public Image retentionCoinSmallImage;

    public Image whatsappShareCoinImage;

    public Image shopPageCompleteCoinImage;
    public Image shopPagewatchVideoCoinImage;

    public Image successProgressIcImage;
    public Image successProgressCoinImage;
    public Image successProgressRotateImage;

    public Image successBackgroundImage;

    public Image dailyPuzzle50GoldImage;
    public Image dailyPuzzle100GoldImage;
    public Image dailyPuzzle200GoldImage;
    public Image dailyPuzzle500GoldImage;
    public Image dailyProgressIcImage;
    public Image dailyProgressStarImage;
    public Image dailyCoinImage;
    public Image dailyStarImage;
    public Image watchButtonShineImage;

    public Image gamePageCompleteCoinImage;

    public Image NoAds1000Image;
    public Image NoAds2000Image;
    public Image NoAds6000Image;
    public Image NoAds10000Image;


    [Header("Sprite")]
    public Sprite giftCoinImage;
    public Sprite giftShuffleImage;
    public Sprite giftSearchImage;
    public Sprite offImage;
    public Sprite onImage;
    public Sprite orangeImage;
    public Sprite blueImage;
    public Sprite homepageBackground;
    public Sprite gamepageBackground;

    public Sprite homeadsTR;
    public Sprite homeadsFR;
    public Sprite homeadsIT;
    public Sprite homeadsEN;

    [Header("Sound")]
    public AudioClip gamePageBackgroundSound;
    public AudioClip failSound;
    public AudioClip successSound;
    public AudioClip alternativeWordSound;
    public AudioClip buttonSound;
    public AudioClip coinSlideSound;
    public AudioClip collectCoinSound;
    public AudioClip tekCoinSound;
    public AudioClip successLastSound;
    public AudioClip pickObjectSound;

    public AudioClip homePageBackgroundSound;
    public AudioClip selectletterSound;
    public AudioClip correctSound;
    public AudioClip introSound;
    public AudioClip harikaSound;

    public AudioClip note_sound_1;
    public AudioClip note_sound_2;
    public AudioClip note_sound_3;
    public AudioClip note_sound_4;
    public AudioClip note_sound_5;
    public AudioClip note_sound_6;
    public AudioClip note_sound_7;
    public AudioClip note_sound_8;
    public AudioClip note_sound_9;
    public AudioClip note_sound_10;
    public AudioClip note_sound_11;
    public AudioClip note_sound_12;

    [Header("ParticleSystem")]
    public ParticleSystem harikaParticleSystem;

    /// <summary>
    /// Filled by GetComponents in Awake, so it holds the AudioSources on this same GameObject in
    /// component order; Awake writes to indexes 0 and 5, so at least six sources must be attached
    /// or Awake throws an index error.
    /// </summary>
    public AudioSource[] audio;


    private Tween arrowImageTween;
    GenerateLetterMatrix gLM;

    //ADMOB VARIABLES
    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardedAd rewardedAd;

    List<string> kelimeler;

    //designer Variables
    int foundpanelwordcount;
    int videopage;

    //database variables
    LogoDb db;
    Logo templogo;

    /// <summary>
    /// Used as getString(key, language): every user-facing string and the ad app id are looked up
    /// with the key plus the current user_language.
    /// </summary>
    Localizable lclz;

    // Game Variables
    string user_language;

    private string appId;
    private string gameId;

    string languageLongforbuttons;

    int constrow;
    int constcolumn;

    int previouslettersid;


    int ilksefer;
    int levelbitti;
    int movebitti;

    int user_sound;
    int user_music;
    int user_notification;

    int ispremium;

    int userlevelno;

    int tamamlatankelimesayisi;

    int freesearchcount;
    int freeshufflecount;
    int bucketcount;
    int buldumkelimebuttonidindex;

    public bool isAdClosed;

    float admob_yukseklik;

    //variables for swipe type
    private bool IsSwipeTyping = false;

    /// <summary>
    /// LoadHomePage resets this to 0 whenever the home screen is shown.
    /// </summary>
    int stateback;

    /// <summary>
    /// World-space y of the warning panel, captured once in Awake, that is, at the position the
    /// panel has when the scene loads.
    /// </summary>
    float tuteskiyer;

    int coinwillearn;

    int dateDifference;

    int dailypuzzlekazanilanaltin;

    int user_coin_for_daily_puzzle;

    /// <summary>
    /// Per-instance word set, loaded in Start for user_language.
    /// </summary>
    HashSet<string> WordListForSelectedLanguage;
    /// <summary>
    /// Static, so the loaded logo set belongs to the class rather than to this component and stays
    /// reachable from other code without a GamePage reference; Start replaces it each time a
    /// GamePage starts.
    /// </summary>
    public static HashSet<Logo> LogoListForSelectedLanguage;
    /// <summary>
    /// Assigned only when the language is "tr" or "ru"; for any other language Start leaves it
    /// untouched, so it stays null unless an earlier load set it.
    /// </summary>
    public static HashSet<Logo> DailyPuzzleListForSelectedLanguage;

    int arareklam;
    int adLeaveCheck;

    public float elapsedTime = 0f;
    public float startTime = 0f;

    public float araReklamStartTime = 0f;

    private bool tutorialcontrol;

    /// <summary>
    /// Runs before Start, so every field Start depends on (db, lclz, user_language, appId, audio)
    /// is prepared here first.
    /// </summary>
    private void Awake()
    {
        db = new LogoDb();

        lclz = new Localizable();

        // The four user settings and the premium flag are read once here; later changes must
        // update these fields as well as the database, because LoadHomePage reads user_music from
        // the field, not from the database.
        user_language = db.getUserLanguage();
        user_sound = db.getUserSound();
        user_music = db.getUserMusic();
        user_notification = db.getUserNotification();
        ispremium = db.getPurchasePremium();



        //button setting
        startButton.onClick.AddListener(() =>
        {
            StartButtonClick();
        });

        dailyPuzzleButton.onClick.AddListener(() =>
        {
            DailyPuzzleButtonClick();
        });

        settingsButton.onClick.AddListener(() =>
        {
            SettingsButtonClick();
        });

        levelsButton.onClick.AddListener(() =>
        {
            LevelsButtonClick();
        });

        hintBucketButton.onClick.AddListener(() =>
        {
            HintBucketButtonClick();
        });

        // Both the close button and the bucket button inside the bucket panel run the same
        // CloseKova handler.
        kovaCloseButton.onClick.AddListener(() =>
        {
            CloseKova();
        });

        kovaBucketButton.onClick.AddListener(() =>
        {
            CloseKova();
        });

        shuffleButton.onClick.AddListener(() =>
        {
            ShuffleButtonClick();
        });

        searchLetterButton.onClick.AddListener(() =>
        {
            SearchLetterButtonClick();
        });

        completeNextButton.onClick.AddListener(() =>
        {
            completeNextButtonClick();
        });

        completeRestartButton.onClick.AddListener(() =>
        {
            completeRestartButtonClick();
        });

        completeHomeButton.onClick.AddListener(() =>
        {
            completeHomeButtonClick();
        });

        shopButton.onClick.AddListener(() =>
        {
            ShopButtonClick();
        });

        giftCollectButton.onClick.AddListener(() =>
        {
            GiftCollectButtonClick();
        });

        // The three gift buttons share one handler and pass their position, 1 to 3, to tell which
        // gift was chosen.
        gift1Button.onClick.AddListener(() =>
        {
            GiftSelected(1);
        });

        gift2Button.onClick.AddListener(() =>
        {
            GiftSelected(2);
        });

        gift3Button.onClick.AddListener(() =>
        {
            GiftSelected(3);
        });

        // watchVideoButtonClick receives a number naming the screen the video was started from: 1
        // for the gift panel, 2 for the shop page and 3 for the game page button below.
        watchVideoButton.onClick.AddListener(() =>
        {
            watchVideoButtonClick(1);// gift page
        });

        shopPagewatchVideoButton.onClick.AddListener(() =>
        {
            watchVideoButtonClick(2);// shop page
        });

        musicButton.onClick.AddListener(() =>
        {
            MusicButtonClick();
        });

        soundButton.onClick.AddListener(() =>
        {
            SoundButtonClick();
        });

        notificationButton.onClick.AddListener(() =>
        {
            NotificationButtonClick();
        });

        closeSetButton.onClick.AddListener(() =>
        {
            CloseSettings();
        });

        closeLangButton.onClick.AddListener(() =>
        {
            CloseLanguage();
        });

        backButton.onClick.AddListener(() =>
        {
            BackButtonClick();
        });

        languageButton.onClick.AddListener(() =>
        {
            LanguageButtonClick();
        });

        centerButton.onClick.AddListener(() =>
        {
            CenterButtonClick();
        });

        whatsappShareButton.onClick.AddListener(() =>
        {
            WhatsappShareButtonClick();
        });

        whatsappShareIconButton.onClick.AddListener(() =>
        {
            WhatsappShareButtonClick();
        });

        whatsappShareNextButton.onClick.AddListener(() =>
        {
            WhatsappShareNextButtonClick();
        });

        whatsappShareCancelButton.onClick.AddListener(() =>
        {
            WhatsappShareCancelButtonClick();
        });

        watchVideoCloseButton.onClick.AddListener(() =>
        {
           watchVideoCloseButtonClick();
        });
        gamePageWatchVideoButton.onClick.AddListener(() =>
        {
            watchVideoButtonClick(3);
        });

        rateLaterButton.onClick.AddListener(() =>
        {
            RateLaterButtonClick();
        });
        rateStartButton.onClick.AddListener(() =>
        {
            RateStartButtonClick();
        });
        rateBegendimButton.onClick.AddListener(() =>
        {
            RateBegendimButtonClick();
        });
        // This button reuses the handler of rateBegendimButton, so both answers follow the same
        // path.
        rateGelistirilebilirButton.onClick.AddListener(() =>
        {
            RateBegendimButtonClick();
        });
        rateBegenmedimButton.onClick.AddListener(() =>
        {
            RateBegenmedimButtonClick();
        });
        // The confirm button and the second later button both fall back to RateLaterButtonClick,
        // giving three buttons that close the rating flow the same way.
        rateTamamButton.onClick.AddListener(() =>
        {
            RateLaterButtonClick();
        });
        rateLater2Button.onClick.AddListener(() =>
        {
            RateLaterButtonClick();
        });
        oylaButton.onClick.AddListener(() =>
        {
            OylaButtonClick();
        });
        tutorialOkButton.onClick.AddListener(() =>
        {
            TutorialOkButtonClick();
        });

        retentionCollectButton.onClick.AddListener(() =>
        {
            RetentionCollectButtonClick();
        });

        dailyPuzzlePlayButton.onClick.AddListener(() =>
        {
            DailyPlayButtonClick();
        });

        // The level play button on the daily puzzle screen runs the same handler as the home start
        // button.
        dailyLevelPlayButton.onClick.AddListener(() =>
        {
            StartButtonClick();
        });

        dailyCollectCoinButton.onClick.AddListener(() =>
        {
            DailyCollectCoinButtonClick();
        });

        dailyCollectStarButton.onClick.AddListener(() =>
        {
            DailyCollectStarButtonClick();
        });

        OneTimeOfferCloseButton.onClick.AddListener(() =>
        {
            OneTimeOfferCloseButtonClick();
        });

        // The index is copied into a fresh local on each pass because a lambda captures the loop
        // variable itself, which is shared by all passes; without the copy, with four language
        // buttons every click would call LangSelectButtonClick(4), the value i has after the loop
        // ends.
        for (int i = 0; i < languageButtons.Length; i++)
        {
            int index = i;
            languageButtons[index].onClick.AddListener(() =>
            {
                LangSelectButtonClick(index);
            });
        }

        // Recorded before any animation can move the panel, so it keeps the panel's scene-load
        // position.
        tuteskiyer = warningPanel.transform.position.y;
        // The shop page starts with the same background sprite as the home page.
        shopPageBackgroundImage.sprite = homepageBackground;

        // Replaces whatever array the Inspector held with the sources actually attached to this
        // GameObject.
        audio = GetComponents<AudioSource>();
        // Source 0 carries the home-page music and source 5 the game-page music; both loop at
        // volume 0.3, and LoadHomePage stops 5 and plays 0 to switch between them.
        audio[0].clip = homePageBackgroundSound;
        audio[0].loop = true;
        audio[0].volume = 0.3f;
        audio[5].clip = gamePageBackgroundSound;
        audio[5].loop = true;
        audio[5].volume = 0.3f;

        // The ad app id is stored in the localisation table, so it is looked up with the user's
        // language like any other string; Start passes it to MobileAds.Initialize.
        appId = lclz.getString("admob_ads_android_appId", user_language);

        // The restore button is hidden on every start, and nothing shows it again.
        restoreButton.gameObject.SetActive(false);
    }


    /// <summary>
    /// Relies on Awake having set user_language and appId; the loaders run first so that the texts
    /// and checks after them can use the loaded lists.
    /// </summary>
    void Start()
    {
        WordListForSelectedLanguage = new WordList().LoadWordList(user_language);
        LogoListForSelectedLanguage = new GetLogo().LoadLogoList(user_language);
        
        // Daily puzzles are loaded only for "tr" and "ru", matching the check in LoadHomePage that
        // shows the daily puzzle button only for these two languages.
        if(user_language == "tr" || user_language == "ru")
        {
            DailyPuzzleListForSelectedLanguage = new GetLogo().LoadDailyPuzzleList(user_language);
        }

        // Texts are set before the retention-gold check, which comes after them in this method.
        SetTexts();
        checkRetentionGold();

        // Ads are initialised last, after the lists and texts are ready, using the app id looked
        // up in Awake.
        MobileAds.Initialize(appId);
    }

    /// <summary>
    /// Shows the home panel and hides the game and shop panels and the back button, then makes the
    /// settings, levels, shop and coin controls visible again and re-enables the start, daily
    /// puzzle and shop buttons.
    /// </summary>
    public void LoadHomePage()
    {
        // Resets the back-navigation state to 0 on every return to the home screen.
        stateback = 0;
        backgroundImage.sprite = homepageBackground;
        homePagePanel.SetActive(true);
        gamePagePanel.SetActive(false);
        shopPagePanel.SetActive(false);
        backButton.gameObject.SetActive(false);

        dailyPuzzlePanel.SetActive(false);

        settingsButton.gameObject.SetActive(true);
        levelsButton.gameObject.SetActive(true);
        shopButton.gameObject.SetActive(true);
        shopCoinPanel.gameObject.SetActive(true);

        // Setting enabled turns the Button components back on, so the buttons respond to clicks
        // again if earlier code switched them off.
        startButton.enabled = true;
        dailyPuzzleButton.enabled = true;
        shopButton.enabled = true;

        // Joins the localised word for "level", a space and the stored level for this language;
        // with a stored level of 12 the text reads that word followed by " 12".
        levelText.text = lclz.getString("level", user_language) + " " + db.getUserLevel(user_language).ToString();

        // Any open tutorial is hidden on the home screen.
        HideTutorial();

        // The game music is stopped and the home music started only when music is on; with music
        // off neither source is started or stopped here.
        if (user_music == 1)
        {
            audio[5].Stop();
            audio[0].Play();
        }

        // The daily puzzle button needs both a supported language and a level above 6: a "tr" user
        // at level 7 sees it, one at level 6 does not, and any other language hides it whatever
        // the level.
        if (user_language.Equals("tr") || user_language.Equals("ru"))
        {
            if (db.getUserLevel(user_language) > 6)
            {
                dailyPuzzleButton.gameObject.SetActive(true);
            }
            else
            {
                dailyPuzzleButton.gameObject.SetActive(false);
            }
        }
        else
        {
            dailyPuzzleButton.gameObject.SetActive(false);
        }
    }

    private bool isProcessing = false;
    private bool isFocus = false;
}
