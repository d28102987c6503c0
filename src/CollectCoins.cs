/*
 * Plays reward animations on a UI canvas with DOTween. Copies of a coin image burst a short way
 * out from the coin's position and then fly to a target coin icon. When the last copy lands, the
 * target icon and a counter text punch in scale and the counter shows the new total. Each
 * constructor does all of its work itself by chaining tweens through OnComplete callbacks, so no
 * further call is needed. Overloads differ in the start delay, how the burst offsets are scaled,
 * whether the source image flies itself, and whether a page change follows; the last overload
 * flies letter copies instead of coins.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CollectCoins : MonoBehaviour
{
    /// <summary>
    /// Burst offsets, one per coin copy, with indices 0 to 3 matching the four clones. Each is
    /// multiplied by a scale factor and added to the copy's world position, so with a scale factor
    /// of 2 the first copy bursts by about (0.449, 0.498).
    /// </summary>
    List<Vector2> clonecoins_array = new List<Vector2>()
    {
        new Vector2(0.22460926f, 0.2490233f),
        new Vector2(0.40039042f, 0.06347653f),
        new Vector2(0f, 0.32714826f),
        new Vector2(0.19042958f, -0.12207025f)
    };

    /// <summary>
    /// Used as the length of both the burst leg and the flight leg. The ease below applies only to
    /// the flight leg, so the burst runs with DOTween's default ease.
    /// </summary>
    public  float animationDuration = 0.4f;
    public  Ease animationEase = Ease.InCirc;

    /// <summary>
    /// Timing with the default duration of 0.4: each burst waits delay and then lasts 0.4 s. The
    /// flights then wait 0.1, 0.2, 0.3 and 0.4 s and each last 0.4 s. The copies therefore land at
    /// delay+0.9, +1.0, +1.1 and +1.2 s, and only the last landing updates the counter.
    /// </summary>
    public CollectCoins(Image basCoin, Image sonCoin, GameObject mainCanvas,
        Text coinText, int earnedCoins, int user_coin, float delay, float scalefactor)
    {
        RectTransform sonCoinRec = sonCoin.GetComponent<RectTransform>();

        // The copy is parented to the canvas without keeping world position, so it starts from the
        // prefab's local layout under that canvas.
        var clone = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        // The burst target is computed now, from the copy's position at creation. The flight
        // target is read only when the burst ends, so a target icon that moves during the delay is
        // still reached.
        clone.transform.DOMove((new Vector2(clone.transform.position.x, clone.transform.position.y) + clonecoins_array[0] * scalefactor), animationDuration).OnComplete(()=> 
        {
            clone.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone.gameObject);
            }).SetDelay(0.1f).Play();
        }).SetDelay(delay).Play();


        var clone1 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone1.transform.DOMove((new Vector2(clone1.transform.position.x, clone1.transform.position.y) + clonecoins_array[1] * scalefactor), animationDuration).OnComplete(() =>
        {
            clone1.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone1.gameObject);
            }).SetDelay(0.2f).Play();
        }).SetDelay(delay).Play();


        var clone2 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone2.transform.DOMove((new Vector2(clone2.transform.position.x, clone2.transform.position.y) + clonecoins_array[2] * scalefactor), animationDuration).OnComplete(() =>
        {
            clone2.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone2.gameObject);
            }).SetDelay(0.3f).Play();
        }).SetDelay(delay).Play();


        var clone3 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        // The fourth copy is the last to land because its flight delay is the longest, so the
        // landing effects are attached here rather than to every copy.
        clone3.transform.DOMove((new Vector2(clone3.transform.position.x, clone3.transform.position.y) + clonecoins_array[3] * scalefactor), animationDuration).OnComplete(() =>
        {
            clone3.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone3.gameObject);
                // Punch arguments are punch size, duration, vibrato 10 and elasticity 1. The
                // completion handler forces the scale back to exactly one, so no leftover scale
                // remains after the punch.
                sonCoinRec.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.4f, 10, 1).OnComplete(() =>
                {
                    sonCoinRec.localScale = Vector3.one;
                }).Play();

                // The total comes from the two values passed in at construction. Any change to the
                // balance during the roughly one-second flight is therefore not shown here.
                coinText.text = (user_coin + earnedCoins).ToString();
                // A negative punch makes the counter briefly shrink rather than grow. It lasts 0.8
                // s, twice as long as the icon's punch.
                coinText.rectTransform.DOPunchScale(new Vector3(-0.2f, -0.2f, 0), 0.8f, 10, 1).OnComplete(() =>
                {
                    coinText.rectTransform.localScale = Vector3.one;
                }).Play();

            }).SetDelay(0.4f).Play();
        }).SetDelay(delay).Play();
    }


    /// <summary>
    /// Moves the passed image itself instead of a copy, and destroys it on arrival. This overload
    /// has no burst and no counter update; it only punches the target icon.
    /// </summary>
    public CollectCoins(Image basCoin, Image sonCoin, GameObject mainCanvas, float delay, float scalefactor)
    {
        RectTransform sonCoinRec = sonCoin.GetComponent<RectTransform>();

        // The tween is not given an explicit Play call here. Whether it runs depends on DOTween's
        // autoplay setting.
        basCoin.transform.DOMove((sonCoin.transform.position), animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
         {
             Destroy(basCoin.gameObject);
             sonCoinRec.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.4f, 10, 1).OnComplete(() =>
             {
                 sonCoinRec.localScale = Vector3.one;
             }).Play();
         });

    }

    /// <summary>
    /// Same four-copy burst as the first overload, but the bursts start at once with no delay. When
    /// the counter's punch finishes, giftAction picks what follows.
    /// </summary>
    public CollectCoins(Image basCoin, Image sonCoin, GameObject mainCanvas, Text coinText, int earnedCoins, int user_coin,string  giftAction,float scalefactor,GamePage gamepage)
    {
        RectTransform sonCoinRec = sonCoin.GetComponent<RectTransform>();

        var clone = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone.transform.DOMove((new Vector2(clone.transform.position.x, clone.transform.position.y) + clonecoins_array[0] * scalefactor), animationDuration).OnComplete(() => {
            clone.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone.gameObject);
            }).SetDelay(0.1f).Play();
        }).Play();


        var clone1 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone1.transform.DOMove((new Vector2(clone1.transform.position.x, clone1.transform.position.y) + clonecoins_array[1] * scalefactor), animationDuration).OnComplete(() =>
        {
            clone1.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone1.gameObject);
            }).SetDelay(0.2f).Play();
        }).Play();


        var clone2 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone2.transform.DOMove((new Vector2(clone2.transform.position.x, clone2.transform.position.y) + clonecoins_array[2] * scalefactor), animationDuration).OnComplete(() =>
        {
            clone2.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone2.gameObject);
            }).SetDelay(0.3f).Play();
        }).Play();


        var clone3 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone3.transform.DOMove((new Vector2(clone3.transform.position.x, clone3.transform.position.y) + clonecoins_array[3] * scalefactor), animationDuration).OnComplete(() =>
        {

            clone3.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone3.gameObject);
                sonCoinRec.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.4f, 10, 1).OnComplete(() =>
                {
                    sonCoinRec.localScale = Vector3.one;
                }).Play();

                coinText.text = (user_coin + earnedCoins).ToString();
                coinText.rectTransform.DOPunchScale(new Vector3(-0.2f, -0.2f, 0), 0.8f, 10, 1).OnComplete(() =>
                {
                    coinText.rectTransform.localScale = Vector3.one;
                    // Only the exact strings "retentionClose" and "giftClose" trigger navigation;
                    // any other value just ends the animation. The comparison is case sensitive,
                    // and a null giftAction would throw here.
                    if (giftAction.Equals("retentionClose"))
                    {
                        // Hides the retention panel before loading the home page.
                        gamepage.retentionGoldPanel.gameObject.SetActive(false);
                        gamepage.LoadHomePage();
                    }
                    else if (giftAction.Equals("giftClose"))
                    {
                        // Passes -1 to LoadGamePage.
                        gamepage.LoadGamePage(-1);
                    }

                }).Play();

            }).SetDelay(0.4f).Play();
        }).Play();
    }

    /// <summary>
    /// Same as the first overload, except that the burst offsets are scaled by the canvas's own
    /// scaleFactor instead of a value the caller passes in.
    /// </summary>
    public CollectCoins(Image basCoin, Image sonCoin, Canvas mainCanvas,
        Text coinText , int earnedCoins , int user_coin, float delay)
    {
        RectTransform sonCoinRec = sonCoin.GetComponent<RectTransform>();

        var clone = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone.transform.DOMove((new Vector2(clone.transform.position.x, clone.transform.position.y) + clonecoins_array[0] * mainCanvas.scaleFactor), animationDuration).OnComplete(() =>
        {
            clone.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                Destroy(clone.gameObject);
            }).SetDelay(0.1f).Play();
        }).SetDelay(delay).Play();


        var clone1 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone1.transform.DOMove((new Vector2(clone1.transform.position.x, clone1.transform.position.y) + clonecoins_array[1] * mainCanvas.scaleFactor), animationDuration).OnComplete(() =>
        {
                clone1.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
                {
                        Destroy(clone1.gameObject);
                }).SetDelay(0.2f).Play();
        }).SetDelay(delay).Play();


        var clone2 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone2.transform.DOMove((new Vector2(clone2.transform.position.x, clone2.transform.position.y) + clonecoins_array[2] * mainCanvas.scaleFactor), animationDuration).OnComplete(() =>
        {
            clone2.transform.DOMove(sonCoin.transform.position,animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
            {
                    Destroy(clone2.gameObject);
            }).SetDelay(0.3f).Play();
        }).SetDelay(delay).Play();


        var clone3 = (Instantiate(basCoin, mainCanvas.transform, false).GetComponent<RectTransform>());
        clone3.transform.DOMove((new Vector2(clone3.transform.position.x, clone3.transform.position.y) + clonecoins_array[3] * mainCanvas.scaleFactor), animationDuration).OnComplete(() =>
        {   
                clone3.transform.DOMove(sonCoin.transform.position, animationDuration).SetAutoKill(true).SetEase(animationEase).OnComplete(() =>
                {
                        Destroy(clone3.gameObject);
                        sonCoinRec.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.4f, 10, 1).OnComplete(() =>
                        {
                            sonCoinRec.localScale = Vector3.one;
                        }).Play();

                    coinText.text = (user_coin+ earnedCoins).ToString();
                    coinText.rectTransform.DOPunchScale(new Vector3(-0.2f, -0.2f, 0), 0.8f, 10, 1).OnComplete(() =>
                    {
                        coinText.rectTransform.localScale =Vector3.one;
                    }).Play();

                }).SetDelay(0.4f).Play();
        }).SetDelay(delay).Play();
    }

    /// <summary>
    /// Flies one text copy from each letter button listed in checkButtonid to the target icon, and
    /// punches the icon on each landing. The list must not be empty, because the last element is
    /// read at index Count - 1.
    /// </summary>
    public CollectCoins(GameObject LetterTextPrefab,List<int> checkButtonid ,Image sonCoin, Canvas mainCanvas)
    {
        RectTransform sonCoinRec = sonCoin.GetComponent<RectTransform>();

        // Loops over every id except the last. The final id is animated separately below, with the
        // same steps.
        for (var i = 0; i < checkButtonid.Count - 1; i++)
        {
            // The copy is created without a parent and then attached to the button, which keeps
            // its world position. Its scale is then reset to one so that the button's scale does
            // not carry over.
            var clone1 = (Instantiate(LetterTextPrefab));
            // Picks the button through holdrealid, mapping the id to a button index. The start
            // position below instead indexes the coordinate arrays with the id directly.
            clone1.transform.SetParent(GamePage.LetterButton[GamePage.holdrealid[checkButtonid[i]]].transform);
            clone1.transform.localScale = new Vector3(1, 1, 1);
            clone1.gameObject.GetComponentInChildren<Text>().text = GamePage.LetterButton[GamePage.holdrealid[checkButtonid[i]]].LetterLabel.text;
            clone1.transform.position = new Vector3(GamePage.letterstransformx[checkButtonid[i]], GamePage.letterstransformy[checkButtonid[i]]);

            // Each letter flight uses a fixed 0.5 s and InCirc rather than the shared fields. All
            // letters start together, so their landing punches on the icon overlap.
            clone1.transform.DOMove(sonCoin.transform.position, 0.5f).SetAutoKill(true).SetEase(Ease.InCirc).OnComplete(() =>
            {
                Destroy(clone1.gameObject);
                sonCoinRec.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.4f, 10, 1).OnComplete(() =>
                {
                    sonCoin.transform.localScale = Vector3.one;
                }).Play();

            }).Play();

        }

        // Handles the last id the same way as the loop body, with the same flight, destroy and
        // punch.
        var clone2 = (Instantiate(LetterTextPrefab));
        clone2.transform.SetParent(GamePage.LetterButton[GamePage.holdrealid[checkButtonid[checkButtonid.Count - 1]]].transform);
        clone2.transform.localScale = new Vector3(1, 1, 1);
        clone2.gameObject.GetComponentInChildren<Text>().text = GamePage.LetterButton[GamePage.holdrealid[checkButtonid[checkButtonid.Count - 1]]].LetterLabel.text;
        clone2.transform.position = new Vector3(GamePage.letterstransformx[checkButtonid[checkButtonid.Count - 1]], GamePage.letterstransformy[checkButtonid[checkButtonid.Count - 1]]);

        clone2.transform.DOMove(sonCoin.transform.position, 0.5f).SetAutoKill(true).SetEase(Ease.InCirc).OnComplete(() =>
        {
            Destroy(clone2.gameObject);
            sonCoinRec.DOPunchScale(new Vector3(0.2f, 0.2f, 0), 0.4f, 10, 1).OnComplete(() =>
            {
                sonCoinRec.localScale = Vector3.one;
            }).Play();

        }).Play();
    }
}
