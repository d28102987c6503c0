// Stands in for the game's two Unity scene files: builds the objects of scene 0 (splash) and scene 1
// (game) and wires every serialized field of SplashScreen and GamePage, as the scene files would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// The two builders run when Engine loads scene 0 or 1. Each build makes its own canvas and fills
/// the static Splash or Page.
/// </summary>
public static class Scenes
{
    // Where each object sits under the canvas: "parent: children". Objects not named here sit on the canvas.
    static readonly string[] Tree = {
        "homePagePanel: startButton dailyPuzzleButton languageButton",
        "dailyPuzzleButton: dailyPuzzleNewText",
        "topBarPanel: levelText backButton settingsButton levelsButton shopButton shopCoinPanel",
        "shopCoinPanel: coinText userCoinImage",
        "gamePagePanel: subjectText wordFieldButton LettersPanel foundWordRow1Panel foundWordRow2Panel foundWordRow3Panel hintPanel gamePageWatchVideoButton gamePageWatchVideoCompleteCoinPanel mainSubjectPanel harikaPanel kovaPanel successPanel giftPanel rateUsPanel whatsappSharePanel oneTimeOfferPanel tutorialHandImage",
        "hintPanel: hintSubjectPanel shuffleButton searchLetterButton hintBucketButton",
        "shuffleButton: shuffleIconImage shuffleCoinImage shuffleBackImage shuffleCoinText shuffleFreePanel",
        "shuffleFreePanel: shuffleFreeNumberText",
        "searchLetterButton: searchLetterIconImage searchLetterCoinImage searchLetterBackImage searchLetterCoinText searchLetterFreePanel",
        "searchLetterFreePanel: searchLetterFreeNumberText",
        "hintBucketButton: hintBucketCircularImage hintBucketText bucketPunchImage bucketUnderCoinImage",
        "gamePageWatchVideoButton: watchButtonShineImage",
        "gamePageWatchVideoCompleteCoinPanel: gamePageCompleteCoinText gamePageCompleteCoinImage",
        "mainSubjectPanel: mainSubjectPanelText",
        "harikaPanel: harikaText harikaParticleSystem",
        "kovaPanel: kovaTitleText kovaWordText kovaCoinText wordsInfoText progressIcImage kovaBucketButton kovaCloseButton wordColumn1Panel wordColumn2Panel wordColumn3Panel",
        "kovaBucketButton: kovaBucketCircularImage kovaBucketText",
        "successPanel: successBackgroundImage levelSuccessPanel successSonPanel completeNextButton anchorNextButtonPanel completeRestartButton completeHomeButton",
        "levelSuccessPanel: congratsPanel subjectSuccessText levelProgressPanel completeCoinPanel watchVideoPanel",
        "congratsPanel: congratsText",
        "levelProgressPanel: successProgressIcImage successProgressWordText successProgressCoinAmountText successProgressCoinImage successProgressRotateImage",
        "completeCoinPanel: completeCoinText completeCoinImage",
        "watchVideoPanel: watchVideoText watchVideoCoinText watchVideoButton",
        "successSonPanel: successSonKupaImage successSonInfoText",
        "giftPanel: giftTitleText giftInfoText giftCongText gift1Button gift2Button gift3Button giftAfterClickPanel",
        "giftAfterClickPanel: giftRotationBackImage giftShowImage giftWhatText giftCoinkucukImage giftCollectButton",
        "rateUsPanel: rateTitleText rateInfoText rateCoinImage rateCoinText rateStarImage rateSoruText rateTebriklerText rateStartButton rateLaterButton rateBegendimButton rateGelistirilebilirButton rateBegenmedimButton oylaButton rateLater2Button rateTamamButton",
        "whatsappSharePanel: whatsappShareTitleText whatsappShareInfoText whatsappShareCoinImage whatsappShareCoinText whatsappShareButton whatsappShareIconButton whatsappShareCancelButton whatsappShareNextButton",
        "oneTimeOfferPanel: oneTimeOfferTitleText oneTimeOfferInfoText OneTimeOfferButton OneTimeOfferNoAdsButton OneTimeOfferCloseButton",
        "shopPagePanel: shopPageBackgroundImage shopPageverticalHolderPanel restoreButton shopPageWatchVideoPanel",
        "shopPageverticalHolderPanel: premiumPanel removeAdsPanel Gold1000Button Gold2000Button Gold6000Button Gold10000Button Gold1000NoAdsButton Gold2000NoAdsButton Gold6000NoAdsButton Gold10000NoAdsButton NoAds1000Image NoAds2000Image NoAds6000Image NoAds10000Image",
        "premiumPanel: premiumText", "removeAdsPanel: removeAdsText removeAdsButton",
        "shopPageWatchVideoPanel: shopPagewatchVideoText shopPagewatchVideoCoinText shopPagewatchVideoCoinImage shopPagewatchVideoButton shopPageCompleteCoinPanel watchVideoCloseButton",
        "shopPageCompleteCoinPanel: shopPageCompleteCoinText shopPageCompleteCoinImage",
        "settingsPanel: settingsText musicText musicButton soundText soundButton notificationText notificationButton closeSetButton",
        "languagePanel: languageText languageButtons closeLangButton",
        "levelsPanel: ScrollView centerButton", "ScrollView: ScrollViewContent",
        "dailyPuzzlePanel: monthPanel datesPanel dailyProgressIcImage dailyProgressStarImage dailyProgressRatioText dailyPuzzle50GoldImage dailyPuzzle100GoldImage dailyPuzzle200GoldImage dailyPuzzle500GoldImage dailyPuzzlePlayButton dailyLevelPlayButton dailyWarningPanel dailyTebriklerPanel",
        "monthPanel: monthText", "dailyPuzzlePlayButton: dailyPlayButtonDayText", "dailyWarningPanel: dailyWarningText",
        "dailyTebriklerPanel: dailyTebriklerText dailyCoinPanel dailyStarPanel",
        "dailyCoinPanel: dailyCoinText dailyCoinImage dailyCollectCoinButton", "dailyStarPanel: dailyStarImage dailyCollectStarButton",
        "retentionGoldPanel: retentionTitleText retentionGiftText retentionWhatText retentionRotationBackImage retentionShowImage retentionCollectButton retentionGoldAfterClickPanel",
        "retentionGoldAfterClickPanel: retentionCoinSmallImage",
        "tutorialPanel: tutorialInfoPanel tutorialOkButton arrowImage", "tutorialInfoPanel: tutorialText",
        "warningPanel: warningText",
    };

    // Objects that the scene file leaves inactive; the scripts show them when needed.
    static readonly HashSet<string> Hidden = new HashSet<string>(("gamePagePanel shopPagePanel settingsPanel languagePanel levelsPanel dailyPuzzlePanel " +
        "retentionGoldPanel retentionGoldAfterClickPanel retentionCoinSmallImage tutorialPanel tutorialOkButton arrowImage tutorialHandImage " +
        "kovaPanel successPanel giftPanel giftAfterClickPanel giftCollectButton giftCoinkucukImage rateUsPanel whatsappSharePanel oneTimeOfferPanel " +
        "harikaPanel wordFieldButton watchVideoPanel shopPageWatchVideoPanel dailyWarningPanel dailyTebriklerPanel dailyLevelPlayButton " +
        "rateSoruText rateTebriklerText rateBegendimButton rateGelistirilebilirButton rateBegenmedimButton oylaButton rateStarImage rateLater2Button rateTamamButton " +
        "successSonPanel successSonKupaImage successSonInfoText completeRestartButton completeHomeButton completeCoinPanel gamePageWatchVideoButton " +
        "gamePageWatchVideoCompleteCoinPanel shopPageCompleteCoinPanel dailyPuzzleButton").Split(' '));

    // Product ids of the shop's IAP buttons.
    static readonly Dictionary<string, string> Products = new Dictionary<string, string> {
        ["removeAdsButton"] = "noads", ["Gold1000Button"] = "gold1000", ["Gold2000Button"] = "gold2000", ["Gold6000Button"] = "gold6000",
        ["Gold10000Button"] = "gold10000", ["Gold1000NoAdsButton"] = "gold1000noads", ["Gold2000NoAdsButton"] = "gold2000noads",
        ["Gold6000NoAdsButton"] = "gold6000noads", ["Gold10000NoAdsButton"] = "gold10000noads", ["OneTimeOfferButton"] = "bundle1",
        ["OneTimeOfferNoAdsButton"] = "bundle1noads", ["restoreButton"] = "noads",
    };

    /// <summary>
    /// Set by BuildSplash and never cleared here.
    /// </summary>
    public static SplashScreen Splash;
    /// <summary>
    /// Set by BuildGame and read through GameHost.Page. It keeps its last value until scene 1 is
    /// built again.
    /// </summary>
    public static GamePage Page;

    /// <summary>
    /// Must run before Engine.LoadScene. GameHost calls it right after Engine.Reset.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene(0, BuildSplash);
        Engine.RegisterScene(1, BuildGame);
    }

    static void BuildSplash()
    {
        var canvas = MakeCanvas();
        // The SplashScreen object is not put under the canvas, and katkiText is its only wired
        // field.
        Splash = new GameObject("SplashScreen").AddComponent<SplashScreen>();
        Splash.katkiText = Ui<Text>("katkiText", canvas.transform);
    }

    static void BuildGame()
    {
        var canvas = MakeCanvas();
        var root = new GameObject("GamePage");
        // The six AudioSources share the object with GamePage. AudioSource[] fields are skipped in
        // the wiring loop below.
        for (int i = 0; i < 6; i++) root.AddComponent<AudioSource>();
        Page = root.AddComponent<GamePage>();
        var parents = new Dictionary<string, string>();
        // Maps each child name to its parent from Tree. If a name were listed under two parents,
        // the later line would win.
        foreach (var line in Tree)
            foreach (var child in line.Split(':')[1].Split(' ', StringSplitOptions.RemoveEmptyEntries)) parents[child] = line.Split(':')[0];
        var made = new Dictionary<string, GameObject>();
        var prefabs = new GameObject("Prefabs");
        // Prefab templates sit under this inactive holder, so they are never active in the
        // hierarchy. Because of that, Buttons() and Show never list them.
        prefabs.SetActive(false);
        // Every public instance field of GamePage is filled in this order. mainCanvas gets the
        // canvas; sprites and audio clips get fresh objects named after the field. Types other
        // than GameObject, Button[] or a Component subclass are skipped, as are AudioSource[]
        // fields. Names ending in "Prefab" get templates. Button[] fields get nine buttons sharing
        // the field's name, and everything else goes through Make.
        foreach (var f in typeof(GamePage).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            object value;
            // This check comes first because the canvas is a Component and would otherwise be made
            // a second time.
            if (f.Name == "mainCanvas") value = canvas;
            else if (t == typeof(Sprite)) value = new Sprite { name = f.Name };
            else if (t == typeof(AudioClip)) value = new AudioClip { name = f.Name };
            else if (t == typeof(AudioSource[]) || !(t == typeof(GameObject) || t == typeof(Button[]) || t.IsSubclassOf(typeof(Component)))) continue;
            else if (f.Name.EndsWith("Prefab")) value = Prefab(f.Name, t, prefabs.transform);
            else if (t == typeof(Button[])) value = Enumerable.Range(0, 9).Select(i => Make(f.Name, typeof(Button), made)).Cast<Button>().ToArray();
            else value = Make(f.Name, t, made);
            f.SetValue(Page, value);
        }
        // No GamePage field creates removeAdsButton, but Products needs an object with that name.
        Make("removeAdsButton", typeof(Button), made);
        // Only objects recorded in made are placed here. A child whose parent was never made is
        // placed on the canvas. SetParent with false keeps the local position and size that Ui
        // gave.
        foreach (var pair in made)
        {
            pair.Value.transform.SetParent(parents.TryGetValue(pair.Key, out var p) && made.ContainsKey(p) ? made[p].transform : canvas.transform, false);
            // Deactivating after parenting leaves the Hidden set's objects in place but inactive,
            // as the scene would start them.
            if (Hidden.Contains(pair.Key)) pair.Value.SetActive(false);
        }
        // made keeps only the first of the nine same-named buttons. The whole array is therefore
        // moved under that one's parent, languagePanel from Tree.
        foreach (var b in Page.languageButtons) b.transform.SetParent(made["languageButtons"].transform.parent, false);
        Page.LettersPanel.AddComponent<GridLayoutGroup>();
        Page.ScrollView.AddComponent<ScrollRect>();
        // These two start active but at zero scale, rather than deactivated.
        foreach (var name in new[] { "mainSubjectPanel", "completeCoinPanel" }) made[name].transform.localScale = Vector3.zero;
        // made[pair.Key] needs every product button to exist already. For removeAdsButton, the
        // Make call above ensures it.
        foreach (var pair in Products)
        {
            var iap = made[pair.Key].AddComponent<IAPButton>();
            // The full product id is a fixed prefix plus the short id. removeAdsButton and
            // restoreButton both use "noads".
            iap.productId = "com.velnedex.wordsurf." + pair.Value;
            // The restore button is typed as Restore and reports to RestorePurchase. Every other
            // IAP button reports to OnPurchaseCompleted.
            if (pair.Key == "restoreButton") { iap.buttonType = IAPButton.ButtonType.Restore; iap.onPurchaseComplete.AddListener(Page.RestorePurchase); }
            else iap.onPurchaseComplete.AddListener(Page.OnPurchaseCompleted);
        }
    }

    static Canvas MakeCanvas()
    {
        var canvas = Ui<Canvas>("mainCanvas", null);
        // The canvas is centred on the screen and sized to it, so it covers the whole screen.
        canvas.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f);
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
        return canvas;
    }

    // A UI object with a RectTransform and the component T.
    static T Ui<T>(string name, Transform parent) where T : Component
    {
        var go = new GameObject(name);
        // The RectTransform is added first and given 100 x 100. SetParent with false keeps that
        // size local to the parent.
        go.AddComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
        if (parent != null) go.transform.SetParent(parent, false);
        // For T = RectTransform, the one just added is returned instead of adding a second.
        return typeof(T) == typeof(RectTransform) ? go.GetComponent<T>() : go.AddComponent<T>();
    }

    /// <summary>
    /// Builds the object for one field and records it by name in made. TryAdd keeps the first
    /// object of a name, so the later buttons of an array are never recorded. A GameObject field
    /// gets the object itself, while any other field gets the component.
    /// </summary>
    static object Make(string name, Type t, Dictionary<string, GameObject> made)
    {
        Component c;
        if (t == typeof(Button))
        {
            var b = Ui<Button>(name, null);
            // The Image becomes the button's target graphic. The child "Text" is the caption that
            // GameHost.Show prints as "button.Text".
            b.image = b.gameObject.AddComponent<Image>();
            Ui<Text>("Text", b.transform);
            c = b;
        }
        else if (t == typeof(GameObject))
        {
            c = Ui<Image>(name, null);
            c.gameObject.AddComponent<CanvasGroup>();
        }
        else c = (Component)typeof(Scenes).GetMethod(nameof(Ui), BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(t).Invoke(null, new object[] { name, null });
        made.TryAdd(name, c.gameObject);
        return t == typeof(GameObject) ? c.gameObject : c;
    }

    static object Prefab(string name, Type t, Transform holder)
    {
        var go = Ui<RectTransform>(name, holder).gameObject;
        // Makes five Images, all named n, as children of the template.
        Image[] Images(string n) => Enumerable.Range(0, 5).Select(i => Ui<Image>(n, go.transform)).ToArray();
        // A GameObject template gets a child Text, except WeekPanelPrefab.
        if (t == typeof(GameObject)) { if (name != "WeekPanelPrefab") Ui<Text>("Text", go.transform); return go; }
        if (t == typeof(LetterClass))
        {
            // The tag, collider and the LetterLabel name below are what the board's letters carry.
            // Show skips texts named LetterLabel when it lists texts.
            go.tag = "LetterButtonTag";
            go.AddComponent<CanvasGroup>();
            go.AddComponent<Animator>();
            go.AddComponent<BoxCollider>();
            var letter = go.AddComponent<LetterClass>();
            letter.LetterButton = Ui<Image>("LetterButton", go.transform).gameObject;
            letter.LetterButton.AddComponent<CanvasGroup>();
            letter.LetterNormal = letter.LetterButton.GetComponent<Image>();
            letter.LetterLabel = Ui<Text>("LetterLabel", letter.LetterButton.transform);
            return letter;
        }
        if (t == typeof(DayClass))
        {
            var day = go.AddComponent<DayClass>();
            day.DayImage = Ui<Image>("DayImage", go.transform);
            day.DayStarImage = Ui<Image>("DayStarImage", go.transform);
            day.DayText = Ui<Text>("DayText", go.transform);
            return day;
        }
        if (t == typeof(CityClass))
        {
            var city = go.AddComponent<CityClass>();
            city.CityNameText = Ui<Text>("CityNameText", go.transform);
            city.CheckBadgeImage = Ui<Image>("CheckBadgeImage", go.transform);
            city.CityImages = Images("CityImage");
            // Each of the five images gets a Button using it as its graphic and is renamed
            // CityPanel. The GameObjects become CityPanels, in the same order as CityImages.
            city.CityPanels = city.CityImages.Select(i => { var b = i.gameObject.AddComponent<Button>(); b.image = i; i.name = "CityPanel"; return i.gameObject; }).ToArray();
            city.CityLevelsPanel = Ui<RectTransform>("CityLevelsPanel", go.transform).gameObject;
            // The levels panel of each city starts inactive.
            city.CityLevelsPanel.SetActive(false);
            return city;
        }
        // A prefab type not matched above is built as a CityRow.
        var row = go.AddComponent<CityRow>();
        row.LevelImages = Images("LevelPanel");
        row.LevelPanels = row.LevelImages.Select(i => { var b = i.gameObject.AddComponent<Button>(); b.image = i; return i.gameObject; }).ToArray();
        row.LevelTexts = row.LevelPanels.Select(p => Ui<Text>("LevelText", p.transform)).ToArray();
        // Each level panel gets a text and a check image; the check image starts inactive.
        row.LevelCheckedImages = row.LevelPanels.Select(p => { var i = Ui<Image>("LevelCheckedImage", p.transform); i.gameObject.SetActive(false); return i; }).ToArray();
        return row;
    }
}
