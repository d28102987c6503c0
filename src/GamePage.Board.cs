/*
 * Runs the letter board of the word game: the grid is constrow by constcolumn cells numbered row
 * by row, and holdrealid maps each cell to an index in LetterButton, or to -1 when the cell is
 * empty. ControlTouchInput polls the left mouse button. It builds a straight selection from an
 * anchor cell through SelectLetters, and on release checks enteredWord against kalanKelimeler,
 * clears the word's cells and drops the letters above them. Press, drag and release share
 * checkButtonid, enteredWord, previouslettersid and IsSwipeTyping in that order. CheckEmptyColumn
 * and CheckAtLeastOneWord close gaps between columns and rebuild the board when no remaining word
 * can be traced. The ad methods load Google Mobile Ads units chosen by level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using DG.Tweening;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using GoogleMobileAds.Api;
public partial class GamePage : MonoBehaviour
{
    /// <summary>
    /// Handles one frame of mouse input in three exclusive branches: a press starts a selection,
    /// holding extends or trims it, and a release scores it. The hit argument is overwritten by
    /// each raycast, so only the current pointer position matters.
    /// </summary>
    public void ControlTouchInput(RaycastHit hit)
    {
        // GetKeyDown is true only in the frame of the press, so the anchor is taken once and later
        // frames fall through to the hold branch.
        if (Input.GetKeyDown("mouse 0"))
        {
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                // A press is ignored while a swipe is in progress, so no second anchor can be set
                // until the release clears IsSwipeTyping.
                if (hit.transform.gameObject.tag == "LetterButtonTag" && !IsSwipeTyping)
                {
                    // The first note plays on any letter hit, even one that the checks below then
                    // reject.
                    if (user_sound == 1)
                    {
                        audio[1].PlayOneShot(note_sound_1);
                    }
                    // Buttonid holds the button's current cell index, not its position in
                    // LetterButton; holdrealid turns the cell back into a button index, and -1 in
                    // either marks a letter that is gone.
                    int idbas = hit.transform.gameObject.GetComponent<LetterClass>().Buttonid;

                    // Cleared letters have Buttonid -1 and selected ones are disabled, so both are
                    // rejected here.
                    if (idbas != -1 && holdrealid[idbas] != -1 && LetterButton[holdrealid[idbas]].enabled)
                    {
                        // previouslettersid tracks the last selected cell, so SelectLetters can
                        // send it TouchLeave and shrink it when the next letter is added.
                        previouslettersid = idbas;
                        hit.transform.gameObject.GetComponent<LetterClass>().LetterButtonPressed();

                        // The word field is refreshed after the press call, so it shows
                        // enteredWord as that call left it.
                        wordFieldButton.gameObject.GetComponentInChildren<Text>().text = enteredWord;
                        wordFieldButton.gameObject.SetActive(true);
                        // Setting IsSwipeTyping blocks new presses and enables the hold branch;
                        // disabling the button marks the cell as taken, so SelectLetters passes
                        // over it.
                        IsSwipeTyping = true;
                        LetterButton[holdrealid[idbas]].enabled = false;
                        int id = holdrealid[idbas];
                        LetterButton[id].GetComponent<Animator>().SetTrigger("TouchEnter");
                        LetterButton[id].transform.DOScale(1.2f, 0.05f);
                        // checkButtonid[0] is the anchor: every later frame measures direction and
                        // distance from this cell.
                        checkButtonid.Add(idbas);
                    }
                }
            }
        }
        else if (Input.GetKey("mouse 0"))
        {
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                // Without an active swipe the hold branch does nothing, which covers presses that
                // missed a usable letter.
                if (IsSwipeTyping == true)
                {
                    // The gap between the x positions of cells 0 and 1 is used as the size of one
                    // cell on both axes, so vertical distances are also measured in column
                    // spacings.
                    float tempuzunluk = Math.Abs(letterstransformx[0] - letterstransformx[1]);
                    int sinirlandir = 0;
                    int hangisecildi = 0;
                    int[] sinirlandirmadegerleri = new int[2];
                    // Offsets are anchor minus pointer: a positive x means the pointer is left of
                    // the anchor, and a positive y means it is below it, since world y grows
                    // upward.
                    float x_ekseni = LetterButton[holdrealid[checkButtonid[0]]].transform.position.x - hit.point.x;
                    float y_ekseni = LetterButton[holdrealid[checkButtonid[0]]].transform.position.y - hit.point.y;
                    // The larger offset picks the axis, so a diagonal drag snaps to the row or the
                    // column, whichever it leans toward more.
                    if (Math.Abs(x_ekseni) > Math.Abs(y_ekseni))
                    {
                        if (x_ekseni > 0)
                        {
                            // A step of -1 walks left along the row; the other branch steps +1 to
                            // the right.
                            sinirlandir = -1;
                            x_ekseni += tempuzunluk / 2; //ilk seçilen harfin yarısına denk gelsin.
                        }
                        else
                        {
                            sinirlandir = 1;
                            x_ekseni -= tempuzunluk / 2;
                        }
                        // The bounds confine the walk to the anchor's row: with constcolumn 5 and
                        // anchor cell 12, the row is 2 and cells 10 to 14 are allowed.
                        int onlarbasamagi = checkButtonid[0] / constcolumn;
                        sinirlandirmadegerleri[0] = (onlarbasamagi * constcolumn); // seçme alanı başlangıcı.
                        sinirlandirmadegerleri[1] = (onlarbasamagi * constcolumn) + (constcolumn - 1); // seçme alanı bitişi.
                        // Adding half a cell before truncating rounds to the nearest cell: with
                        // spacing 1.0, a pointer 0.4 left gives 0.9 and 0 steps, while 0.6 left
                        // gives 1.1 and 1 step.
                        hangisecildi = Convert.ToInt32(Math.Truncate(Math.Abs(x_ekseni) / tempuzunluk));
                    }
                    else
                    {
                        if (y_ekseni > 0)
                        {
                            // A pointer below the anchor steps down one row, +constcolumn, because
                            // cell numbers grow downward row by row.
                            sinirlandir = constcolumn;
                            y_ekseni += tempuzunluk / 2; //ilk seçilen harfin yarısına denk gelsin.
                        }
                        else
                        {
                            sinirlandir = -1 * constcolumn;
                            y_ekseni -= tempuzunluk / 2;
                        }

                        // The vertical bounds span the anchor's whole column: with 5 columns, 4
                        // rows and anchor 12, the column is 2 and cells 2 to 17 are allowed.
                        int birlerbasamagi = checkButtonid[0] % constcolumn;
                        sinirlandirmadegerleri[0] = (birlerbasamagi);
                        sinirlandirmadegerleri[1] = (constcolumn * (constrow - 1) + birlerbasamagi);
                        hangisecildi = Convert.ToInt32(Math.Truncate(Math.Abs(y_ekseni) / tempuzunluk));
                    }
                    // With two or more letters selected, the axis of the existing selection
                    // (anchor to second letter) is compared with the axis of the drag, to tell a
                    // trim or extension apart from a change of direction.
                    if (checkButtonid.Count >= 2)
                    {
                        int checkButtonid_ilkharf = 0;

                        float x_checkButtonid = LetterButton[holdrealid[checkButtonid[0]]].transform.position.x - LetterButton[holdrealid[checkButtonid[1]]].transform.position.x;
                        float y_checkButtonid = LetterButton[holdrealid[checkButtonid[0]]].transform.position.y - LetterButton[holdrealid[checkButtonid[1]]].transform.position.y;
                        if (Math.Abs(x_checkButtonid) > Math.Abs(y_checkButtonid))
                        {
                            checkButtonid_ilkharf = 0; //yatay    
                        }
                        else
                        {
                            checkButtonid_ilkharf = 1; //dikey
                        }

                        int benimilkharf = 0;
                        float x_ekseni1 = LetterButton[holdrealid[checkButtonid[0]]].transform.position.x - hit.point.x;
                        float y_ekseni1 = LetterButton[holdrealid[checkButtonid[0]]].transform.position.y - hit.point.y;

                        if (Math.Abs(x_ekseni1) > Math.Abs(y_ekseni1))
                        {
                            benimilkharf = 0; //yatay
                        }
                        else
                        {
                            benimilkharf = 1; // dikey
                        }
                        // Same axis: if the pointer now reaches fewer cells than are selected, the
                        // tail is released; otherwise SelectLetters walks outward and adds the
                        // missing cells.
                        if (checkButtonid_ilkharf == benimilkharf)
                        {
                            // Example: five cells are selected and the pointer is three cells from
                            // the anchor, so hangisecildi is 3; entry 4 is released and the list
                            // keeps the anchor plus three cells.
                            if (hangisecildi + 1 < checkButtonid.Count)
                            {
                                for (int i = hangisecildi + 1; i < checkButtonid.Count; i++)
                                {
                                    // Each released letter is re-enabled so it can be selected
                                    // again.
                                    LetterButton[holdrealid[checkButtonid[i]]].enabled = true;
                                    LetterButton[holdrealid[checkButtonid[i]]].GetComponent<Animator>().SetTrigger("ReleaseWrong");
                                    LetterButton[holdrealid[checkButtonid[i]]].GetComponent<LetterClass>().LetterButtonRemoved();
                                    wordFieldButton.gameObject.GetComponentInChildren<Text>().text = enteredWord;

                                    // checkButtonid is shortened only after the loop, so every
                                    // released letter plays the note for the full, unchanged
                                    // count.
                                    PlayNoteSound(checkButtonid.Count);
                                    // Only the last selected letter is enlarged, so only that one
                                    // is scaled back to normal size.
                                    if (i + 1 == checkButtonid.Count)
                                    {
                                        LetterButton[holdrealid[checkButtonid[i]]].transform.DOScale(1f, 0.05f);
                                    }
                                }
                                checkButtonid.RemoveRange(hangisecildi + 1, checkButtonid.Count - (hangisecildi + 1));
                            }
                            else
                            {
                                SelectLetters(sinirlandir, hangisecildi, sinirlandirmadegerleri);
                            }
                        }
                        else
                        {
                            // Different axis: every letter except the anchor is released and the
                            // walk restarts from the anchor in the new direction, so a selection
                            // stays one straight line.
                            for (int i = 1; i < checkButtonid.Count; i++)
                            {
                                LetterButton[holdrealid[checkButtonid[i]]].enabled = true;
                                LetterButton[holdrealid[checkButtonid[i]]].GetComponent<Animator>().SetTrigger("ReleaseWrong");
                                LetterButton[holdrealid[checkButtonid[i]]].GetComponent<LetterClass>().LetterButtonRemoved();
                                wordFieldButton.gameObject.GetComponentInChildren<Text>().text = enteredWord;
                                PlayNoteSound(checkButtonid.Count);
                                if (i + 1 == checkButtonid.Count)
                                {
                                    LetterButton[holdrealid[checkButtonid[i]]].transform.DOScale(1f, 0.05f);
                                }
                            }
                            // The anchor is saved and re-added, so the list restarts with only
                            // that cell; its button stays disabled and selected.
                            int temp = checkButtonid[0];
                            checkButtonid.Clear();
                            checkButtonid.Add(temp);
                            SelectLetters(sinirlandir, hangisecildi, sinirlandirmadegerleri);
                        }

                    }
                    else SelectLetters(sinirlandir, hangisecildi, sinirlandirmadegerleri);
                }
            }
        }
        else if (Input.GetKeyUp("mouse 0"))
        {
            // A release always ends the swipe, even when nothing was selected; the rest runs only
            // if enteredWord holds at least one letter.
            IsSwipeTyping = false;
            if (enteredWord.Length > 0)
            {
                // The last selected letter is the enlarged one, so it is returned to normal size
                // before scoring.
                LetterButton[holdrealid[checkButtonid[checkButtonid.Count - 1]]].transform.DOScale(1f, 0.05f);
                // A word still in kalanKelimeler is a board word; a match clears its letters from
                // the grid.
                if (kalanKelimeler.Contains(enteredWord))
                {
                    // On level 1 the tutorial is hidden on the first word found, that is, while no
                    // word has yet been removed from kalanKelimeler.
                    if (userlevelno == 1 && kalanKelimeler.Count == kelimeler.Count)
                    {
                        HideTutorial();
                    }
                    // The span between the first and last selected cell gives the word's size: a
                    // horizontal word of 3 has span 2, so 1 row and 3 columns; a vertical word of
                    // 3 with 5 columns has span 10, so 3 rows and 1 column.
                    int checkedRow_ = Math.Abs(checkButtonid[checkButtonid.Count - 1] - checkButtonid[0]) / constcolumn + 1;
                    int checkedColumn_ = Math.Abs(checkButtonid[checkButtonid.Count - 1] - checkButtonid[0]) % constcolumn + 1;
                    // One row means a horizontal word; anything else gets the vertical effect.
                    if (checkedRow_ == 1)
                    {
                        CorrectAll("h");
                    }
                    else
                    {
                        CorrectAll("v");
                    }

                    if (user_sound == 1)
                    {
                        audio[1].PlayOneShot(correctSound);
                    }


                    // CorrectAll has to run before this loop, because it reads holdrealid for each
                    // selected cell and this loop sets those cells to -1.
                    for (int i = 0; i < checkButtonid.Count; i++)
                    {
                        int id = holdrealid[checkButtonid[i]];
                        // Zero-length tweens with a 0.7 s delay hide the button after the correct
                        // effect has played, while the inner letter starts fading at once over 0.2
                        // s.
                        LetterButton[id].GetComponent<CanvasGroup>().DOFade(0, 0).SetDelay(0.7f);
                        LetterButton[id].transform.DOScale(new Vector3(0, 0, 0), 0).SetDelay(0.7f);
                        // With Buttonid -1, a later press on this button fails the check at the
                        // start of a swipe, and CheckAtLeastOneWord treats the cell as empty.
                        LetterButton[id].Buttonid = -1;
                        LetterButton[id].LetterButton.GetComponent<CanvasGroup>().DOFade(0, 0.2f);
                        holdrealid[checkButtonid[i]] = -1;
                    }

                    // row_ counts the letters that fall; it stays 0 when nothing lay above the
                    // word.
                    int row_ = 0;
                    // column is the word's leftmost column, and each of its checkedColumn_ columns
                    // is handled in turn so the letters above the cleared cells fall.
                    int column = checkButtonid.Min(z => z) % constcolumn;
                    for (int i = column; i < column + checkedColumn_; i++)
                    {
                        // checkControl maps each cell above the cleared block in this column to
                        // the cell checkedRow_ rows lower, where its letter will land.
                        int[] checkControl = new int[constrow * constcolumn];
                        for (int j = 0; j < constrow * constcolumn; j++)
                        {
                            checkControl[j] = 0;
                        }
                        // The walk starts at the cell just above the word in this column. With 5
                        // columns and a horizontal word in cells 11 to 13, the first column visits
                        // 6 and then 1, and each letter falls one row: 6 to 11 and 1 to 6.
                        int xx1 = checkButtonid.Min(z => z) - constcolumn + i - column;
                        while (xx1 > -1)
                        {
                            checkControl[xx1] = xx1 + checkedRow_ * constcolumn;
                            xx1 -= constcolumn;
                        }
                        // f starts at the same cell and climbs while moving letters; a negative f
                        // means the word touched the top row and nothing lies above it.
                        int f = checkButtonid.Min(z => z) - constcolumn + i - column;

                        int letterId;
                        if (f > -1)
                            letterId = holdrealid[f];
                        else
                            letterId = -1;
                        if (letterId == -1)
                        {
                            holdrealid[f + checkedRow_ * constcolumn] = -1;
                        }
                        // The fall stops at the first empty cell above, so letters higher than a
                        // gap stay where they are in this pass.
                        while (f > -1 && letterId != -1)
                        {
                            // A button with an empty label is passed over, but the walk continues
                            // above it.
                            if (!LetterButton[letterId].LetterLabel.text.Equals(""))
                            {
                                int temp = checkControl[f];
                                // Each falling letter moves after 0.5 s to the y of its
                                // destination cell, and the tween's completion sets movebitti.
                                LetterButton[letterId].transform.DOMoveY(letterstransformy[temp], 0.15f).OnComplete(() => movebitti = 1).SetDelay(0.5f);
                                row_++;
                                // Buttonid, holdrealid and lettersToType all move to the
                                // destination cell so the three stay in step.
                                LetterButton[letterId].Buttonid = f + checkedRow_ * constcolumn;
                                holdrealid[f + checkedRow_ * constcolumn] = letterId;
                                holdrealid[f] = -1;
                                lettersToType[f + checkedRow_ * constcolumn] = lettersToType[f];
                            }
                            f -= constcolumn;
                            if (f > -1)
                                letterId = holdrealid[f];
                            else
                                letterId = -1;
                        }
                    }




                    StartCoroutine(AddWordFoundWordPanel(enteredWord));

                    // The praise banner appears only on boards with more than 5 words once fewer
                    // than 5 remain. The count still includes the word just found, which is
                    // removed further down, so 4 shows nice and leaves 3.
                    if (kelimeler.Count() > 5 && kalanKelimeler.Count() < 5)
                    {

                        switch (kalanKelimeler.Count())
                        {
                            case 4:
                                harikaText.text = lclz.getString("nice", user_language);
                                break;
                            case 3:
                                harikaText.text = lclz.getString("great", user_language);
                                break;
                            case 2:
                                harikaText.text = lclz.getString("wonderful", user_language);
                                break;
                            case 1:
                                harikaText.text = lclz.getString("perfect", user_language);
                                break;
                        }
                        // The panel is reset to full size and the text to zero before showing, so
                        // each praise starts from the same state; the text grows in 0.1 s, shakes,
                        // and at 0.8 s shrinks while the panel fades.
                        harikaPanel.transform.DOScale(1, 0);
                        harikaText.transform.localScale = new Vector3(0, 0, 0);
                        harikaPanel.gameObject.SetActive(true);

                        harikaPanel.transform.GetComponent<Image>().DOFade(0.2f, 0.05f);
                        harikaText.transform.DOScale(1, 0.1f).OnComplete(() =>
                        {
                            harikaText.transform.DOShakeScale(0.2f, 0.5f, 3, 3, true);
                        });

                        harikaText.transform.DOScale(0, 0.2f).SetDelay(0.8f);
                        harikaPanel.transform.GetComponent<Image>().DOFade(0, 0.1f).SetDelay(0.8f);
                        harikaParticleSystem.Play();

                        if (user_sound == 1)
                        {
                            audio[1].PlayOneShot(harikaSound);
                        }
                        // A zero-length scale tween delayed by 1 s acts as a timer that stops the
                        // particles and hides the panel after the other tweens.
                        harikaPanel.transform.DOScale(0, 0f).SetDelay(1f).OnComplete(() =>
                            {
                                harikaParticleSystem.Stop();
                                harikaPanel.gameObject.SetActive(false);
                            });

                    }
                    // Buttons listed in buldumkelimebuttonid get blueImage back, and the list and
                    // its index are reset, once a word is found.
                    foreach (int id in buldumkelimebuttonid)
                    {
                        LetterButton[id].LetterNormal.sprite = blueImage;
                    }

                    buldumkelimebuttonidindex = 0;
                    buldumkelimebuttonid.Clear();
                    // The word is removed only after the praise check above has read the count.
                    kalanKelimeler.Remove(enteredWord);
                    // If no letter fell, no tween exists to set movebitti, so it is set here.
                    if (row_ == 0)
                    {
                        movebitti = 1;
                    }
                }
                else
                {
                    // A word not on the board is an extra word from the language's word list, an
                    // unknown word, or one already found; all three end in IncorrectAll, which
                    // releases the letters.
                    if (!bulunan_kelimelerList.Contains(enteredWord))
                    {
                        if (WordListForSelectedLanguage.Contains(enteredWord))
                        {
                            // The word is added first, so the bucket count below already includes
                            // it.
                            bulunan_kelimelerList.Add(enteredWord);
                            IncorrectAll();
                            int userbucket = db.getUserBucket(user_language);
                            // The bucket count is the stored bucket, minus an offset, plus the
                            // extra words found. Example: stored 5, offset 0 and 3 extra words
                            // give 8 and a fill of 0.4.
                            int hintbucketcount = userbucket - tamamlatankelimesayisi + bulunan_kelimelerList.Count;
                            // Only a count of exactly 20 pays out; the bucket is shown full and
                            // the coin award waits for the 2 s shake to finish.
                            if (hintbucketcount == 20)
                            {
                                hintBucketCircularImage.fillAmount = (float)hintbucketcount / 20;
                                hintBucketText.text = hintbucketcount.ToString();
                                hintBucketCircularImage.transform.DOShakeScale(2, 0.2f, 5, 10, true);

                                bucketPunchImage.transform.DOShakeScale(2, 0.2f, 5, 10, true).OnComplete(() =>
                                {
                                    int eskicoin = db.getUserCoin(user_language);
                                    new CollectCoins(bucketUnderCoinImage, userCoinImage, hintPanel, coinText, int.Parse(lclz.getString("coin_kova", user_language)), eskicoin, 0f, mainCanvas.scaleFactor);
                                    db.updateUserCoin(int.Parse(lclz.getString("coin_kova", user_language)), user_language);
                                    // After the payout, the offset absorbs the extra words already
                                    // counted: with a stored 17 and 3 extra words the count was
                                    // 20, the offset becomes 3, and once the stored bucket reads 0
                                    // the next extra word gives 0 - 3 + 4 = 1.
                                    tamamlatankelimesayisi = 20 - db.getUserBucket(user_language);
                                    db.resetUserBucket(user_language);
                                    hintBucketCircularImage.fillAmount = 0;
                                    hintBucketText.text = "0";
                                    CollectCoinSound(0f, 0.8f);
                                });
                            }
                            else
                            {
                                hintBucketCircularImage.fillAmount = (float)hintbucketcount / 20;
                                hintBucketText.text = hintbucketcount.ToString();
                                if (user_sound == 1)
                                {
                                    audio[1].PlayOneShot(alternativeWordSound);
                                }
                            }

                            // A CollectCoins is built from the selected cells and the bucket image
                            // for every extra word, whether or not the bucket filled.
                            new CollectCoins(LetterTextPrefab, checkButtonid, bucketPunchImage, mainCanvas);
                        }
                        else
                        {
                            IncorrectAll();
                        }
                    }
                    else
                    {
                        // The repeated word is wrapped in a rich-text color tag between two
                        // localized halves and shown for 3 s by showWarning.
                        string warning = lclz.getString("hasbeenfound1", user_language) + " <color=#ffaf14>" + enteredWord + "</color> " + lclz.getString("hasbeenfound2", user_language);
                        StartCoroutine(showWarning(warning));
                        IncorrectAll();
                    }
                }
                // These resets run on every non-empty release, so the next press starts with an
                // empty word, a hidden field and no selection.
                enteredWord = "";
                wordFieldButton.gameObject.SetActive(false);
                wordFieldButton.gameObject.GetComponentInChildren<Text>().text = enteredWord;
                checkButtonid.Clear();
            }
        }
    }
    /// <summary>
    /// Walks from the anchor in steps of artismiktari for up to selectedbuttoncount cells and
    /// selects each enabled letter. Cells already selected are disabled and passed over, which is
    /// how a selection grows: with 12 and 13 selected and the pointer three cells right, the walk
    /// skips 13 and adds 14 and 15.
    /// </summary>
    public void SelectLetters(int artismiktari, int selectedbuttoncount, int[] sinirlar)
    {
        int bosluksayisi = 0;
        int secilecek = checkButtonid[0] + artismiktari;
        for (int i = 0; i < selectedbuttoncount; i++)
        {

            // Once secilecek leaves the bounds it is no longer advanced, so every later step fails
            // this test and nothing past the row or column edge is selected.
            if (secilecek >= sinirlar[0] && secilecek <= sinirlar[1])
            {
                // The first empty cell sets bosluksayisi, and nothing is selected after it, so a
                // word cannot jump across a gap.
                if (bosluksayisi == 0)
                {
                    if (secilecek != -1)
                    {
                        if (holdrealid[secilecek] != -1)
                        {
                            if (LetterButton[holdrealid[secilecek]].enabled)
                            {
                                int index = holdrealid[secilecek];
                                // previousindex is read before previouslettersid changes, so the
                                // letter selected before this one gets TouchLeave and shrinks
                                // while the new one enlarges.
                                int previousindex = holdrealid[previouslettersid];

                                LetterButton[index].GetComponent<LetterClass>().LetterButtonPressed();
                                wordFieldButton.gameObject.GetComponentInChildren<Text>().text = enteredWord;
                                LetterButton[index].gameObject.GetComponent<Animator>().SetTrigger("TouchEnter");
                                LetterButton[previousindex].gameObject.GetComponent<Animator>().SetTrigger("TouchLeave");
                                previouslettersid = secilecek;
                                LetterButton[holdrealid[secilecek]].enabled = false;
                                LetterButton[previousindex].transform.DOScale(1f, 0.05f);
                                LetterButton[index].transform.DOScale(1.2f, 0.05f);
                                checkButtonid.Add(secilecek);
                                // The note is chosen after the cell is added, so each added letter
                                // plays a note for the new list length.
                                PlayNoteSound(checkButtonid.Count);
                            }
                        }
                        else
                            bosluksayisi++;
                    }
                }
                secilecek += artismiktari;
            }
        }
    }
    /// <summary>
    /// The clip follows the current size of checkButtonid: sizes 2 to 12 map to note_sound_2
    /// through note_sound_12, other sizes play nothing, and nothing plays unless user_sound is 1.
    /// </summary>
    public void PlayNoteSound(int checbuttonidcount)
    {
        if (user_sound == 1)
        {

            switch (checkButtonid.Count())
            {
                case 2:
                    audio[1].PlayOneShot(note_sound_2);
                    break;
                case 3:
                    audio[1].PlayOneShot(note_sound_3);
                    break;
                case 4:
                    audio[1].PlayOneShot(note_sound_4);
                    break;
                case 5:
                    audio[1].PlayOneShot(note_sound_5);
                    break;
                case 6:
                    audio[1].PlayOneShot(note_sound_6);
                    break;
                case 7:
                    audio[1].PlayOneShot(note_sound_7);
                    break;
                case 8:
                    audio[1].PlayOneShot(note_sound_8);
                    break;
                case 9:
                    audio[1].PlayOneShot(note_sound_9);
                    break;
                case 10:
                    audio[1].PlayOneShot(note_sound_10);
                    break;
                case 11:
                    audio[1].PlayOneShot(note_sound_11);
                    break;
                case 12:
                    audio[1].PlayOneShot(note_sound_12);
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Closes gaps between columns by sliding later columns left, and judges a column empty by its
    /// bottom-row cell alone. Example with columns 0 to 4 and the bottom cells of columns 1 and 3
    /// empty: column 2 moves one place to 1 and column 4 moves two places to 2.
    /// </summary>
    public void CheckEmptyColumn()
    {
        int FirstIndexofNoneEmptyInFirstRow = -1;

        // Finds the leftmost column with a letter in the bottom row; the -1 test keeps the first
        // match.
        for (int i_ = constrow * constcolumn - constcolumn; i_ < constrow * constcolumn; i_++)
        {
            if (holdrealid[i_] != -1 && FirstIndexofNoneEmptyInFirstRow == -1)
            {
                FirstIndexofNoneEmptyInFirstRow = i_ % constcolumn;
            }
        }

        int LastIndexofNoneEmptyInFirstRow = -1;
        // Scans the bottom row from the right for the last column with a letter; the loop stops
        // before column 0.
        for (int i_ = constrow * constcolumn - 1; i_ > constrow * constcolumn - constcolumn; i_--)
        {
            if (holdrealid[i_] != -1 && LastIndexofNoneEmptyInFirstRow == -1)
            {
                LastIndexofNoneEmptyInFirstRow = i_ % constcolumn;
            }
        }

        List<int> indexofempty = new List<int>();
        List<int> indexofnoneempty = new List<int>();
        for (int i_ = 0; i_ <= LastIndexofNoneEmptyInFirstRow - FirstIndexofNoneEmptyInFirstRow; i_++)
        {
            if (holdrealid[constrow * constcolumn - constcolumn + FirstIndexofNoneEmptyInFirstRow + i_] != -1)
            {
                indexofnoneempty.Add(FirstIndexofNoneEmptyInFirstRow + i_);
            }
            if (holdrealid[constrow * constcolumn - constcolumn + FirstIndexofNoneEmptyInFirstRow + i_] == -1)
            {
                indexofempty.Add(FirstIndexofNoneEmptyInFirstRow + i_);
            }
        }

        // Columns shift only if the span from the first to the last occupied column has an empty
        // column inside it.
        if (LastIndexofNoneEmptyInFirstRow - FirstIndexofNoneEmptyInFirstRow + 1 > indexofnoneempty.Count)
        {
            // Starting at the second occupied column leaves the first in place, and going left to
            // right means each destination column has already been moved out of or was empty.
            for (int i_ = 1; i_ < indexofnoneempty.Count; i_++)
            {
                // emptyy counts the empty columns to the left of this one within the span, which
                // is how far it slides.
                int emptyy = 0;
                for (int k = 0; k < indexofempty.Count; k++)
                {
                    if (indexofempty[k] < indexofnoneempty[i_])
                    {
                        emptyy++;
                    }
                }
                // Every row of the column is moved, from the bottom up. Empty cells are copied
                // too, so holdrealid and lettersToType stay aligned.
                for (int j = 0; j < constrow; j++)
                {
                    int indexof_ = constrow * constcolumn - constcolumn - j * constcolumn + indexofnoneempty[i_];

                    int LetterID = holdrealid[indexof_];
                    if (LetterID != -1)
                    {
                        // The letter slides after 0.5 s to the x of its destination cell;
                        // letterstransformx is indexed by cell number.
                        LetterButton[LetterID].transform.DOMoveX(letterstransformx[indexof_ - emptyy], 0.15f).OnComplete(() =>
                        {
                        }).SetDelay(0.5f);
                        LetterButton[LetterID].Buttonid = indexof_ - emptyy;
                    }
                    // Clearing the source before writing the destination matters when emptyy is 0:
                    // source and destination are then the same cell, and the letter is written
                    // back.
                    holdrealid[indexof_] = -1;
                    holdrealid[indexof_ - emptyy] = LetterID;
                    lettersToType[indexof_ - emptyy] = lettersToType[indexof_];
                }
            }
        }
        indexofempty.Clear();
        indexofnoneempty.Clear();
    }
    /// <summary>
    /// Checks whether any remaining word can still be traced, reading rows left to right and
    /// columns top to bottom, each forward and reversed; if none can, the board is rebuilt by
    /// ShuffleMatrix.
    /// </summary>
    public void CheckAtLeastOneWord()
    {
        int sayac = 0;
        int index = 0;
        int indexRow = -1;
        string[,] normalmatrix = new string[constrow, constcolumn];

        // Builds a row-by-column matrix of labels; a cell counts as empty if it has no button or
        // its button was cleared with Buttonid -1.
        for (int i = 0; i < constrow * constcolumn; i++)
        {
            // indexRow advances at the start of each row, which is why it starts at -1.
            if (i % constcolumn == 0) indexRow++;
            index = i % constcolumn;
            if (holdrealid[i] != -1 && LetterButton[holdrealid[i]].Buttonid != -1)
                normalmatrix[indexRow, index] = LetterButton[holdrealid[i]].LetterLabel.text;
            else
                normalmatrix[indexRow, index] = "";
        }

        string word = "";
        string testkelime;
        for (int i = 0; i < constrow; i++)
        {
            for (int j = 0; j < constcolumn; j++)
            {
                word = "";
                // From each start cell the word grows one cell at a time and an empty cell resets
                // it, so only unbroken runs are tested.
                for (int k = j; k < constcolumn; k++)
                {
                    if (!normalmatrix[i, k].Equals(""))
                    {
                        word = word + normalmatrix[i, k];
                    }
                    else
                        word = "";

                    // Runs must be at least 3 letters long, or 2 when user_language is ja or ru.
                    if ((word.Length > 2 && !user_language.Equals("ja") && !user_language.Equals("ru")) || (word.Length > 1 && user_language.Equals("ja")) || (word.Length > 1 && user_language.Equals("ru")))
                    {
                        // Once a word is found, sayac stops the lookups, though the loops still
                        // run to the end.
                        if (sayac == 0)
                        {
                            if (kalanKelimeler.Contains(word))
                            {
                                sayac++;
                            }
                            // The reversed run is tested too, so a word laid right to left or
                            // bottom to top counts: a row reading T, A, C also matches CAT.
                            testkelime = new string(word.Reverse().ToArray());

                            if (kalanKelimeler.Contains(testkelime))
                            {
                                sayac++;
                            }
                        }
                    }
                }
            }
        }
        for (int i = 0; i < constcolumn; i++)
        {
            for (int j = 0; j < constrow; j++)
            {
                word = "";
                for (int k = j; k < constrow; k++)
                {
                    if (!normalmatrix[k, i].Equals(""))
                    {
                        word = word + normalmatrix[k, i];
                    }
                    else
                        word = "";
                    if ((word.Length > 2 && !user_language.Equals("ja") && !user_language.Equals("ru")) || (word.Length > 1 && user_language.Equals("ja")) || (word.Length > 1 && user_language.Equals("ru")))
                    {
                        if (sayac == 0)
                        {
                            if (kalanKelimeler.Contains(word))
                            {
                                sayac++;
                            }
                            testkelime = new string(word.Reverse().ToArray());
                            if (kalanKelimeler.Contains(testkelime))
                            {
                                sayac++;
                            }
                        }
                    }
                }
            }
        }

        if (sayac == 0)
        {
            Debug.Log("hiç kelime bulamadım.");
            ShuffleMatrix();
        }
    }
    /// <summary>
    /// Rebuilds the letters from the remaining words. The generator marks empty cells with "0", and
    /// these become "" in lettersToType, which is filled row by row.
    /// </summary>
    public void ShuffleMatrix()
    {
        string[,] tempMatrix = new string[constrow, constcolumn];
        gLM = new GenerateLetterMatrix();
        // Generate gets the remaining words and the grid size and returns the letter matrix that
        // replaces the board.
        tempMatrix = gLM.Generate(kalanKelimeler, constrow, constcolumn);
        // lettersToType is cleared and refilled with one entry per cell, so its index matches the
        // cell numbering again.
        lettersToType.Clear();
        for (int i = 0; i < constrow; i++)
        {
            for (int j = 0; j < constcolumn; j++)
            {
                if (!tempMatrix[i, j].Equals("0"))
                {
                    lettersToType.Add(tempMatrix[i, j]);
                }
                else
                {
                    lettersToType.Add("");
                }
            }
        }
        // Every button is disabled before GetGrid starts with 0.8, so no letter on the old board
        // can start a selection.
        DisableAll();
        StartCoroutine(GetGrid(0.8f));
    }
    /// <summary>
    /// Plays the correct release animation and RightEffect with the word's orientation, h or v, on
    /// each selected letter.
    /// </summary>
    public void CorrectAll(string state)
    {
        foreach (int _id in checkButtonid)
        {
            LetterButton[holdrealid[_id]].GetComponent<Animator>().SetTrigger("ReleaseCorrect");
            LetterButton[holdrealid[_id]].GetComponent<LetterClass>().RightEffect(state);
        }
    }
    /// <summary>
    /// Releases a rejected selection: every selected letter is re-enabled for new swipes and plays
    /// ReleaseWrong.
    /// </summary>
    public void IncorrectAll()
    {
        foreach (int _id in checkButtonid)
        {
            LetterButton[holdrealid[_id]].enabled = true;
            LetterButton[holdrealid[_id]].GetComponent<Animator>().SetTrigger("ReleaseWrong");
        }
    }
    /// <summary>
    /// Disables every button in LetterButton, including ones already cleared from the grid.
    /// </summary>
    public void DisableAll()
    {
        foreach (LetterClass button in LetterButton)
        {
            button.enabled = false;
        }
    }
    /// <summary>
    /// Fisher-Yates shuffle in place with the static rng: from the last index down, each slot swaps
    /// with a random index at or below it, so a list of 0 or 1 items is left as it is.
    /// </summary>
    public static void Shuffle<T>(IList<T> list)
    {
        int n = list.Count;
        while (n > 1)
        {
            n--;
            int k = rng.Next(n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }
    /// <summary>
    /// Slides the warning panel to the top bar's height, shows the text for 3 s, then slides the
    /// panel back to tuteskiyer.
    /// </summary>
    IEnumerator showWarning(string warning)
    {
        warningPanel.transform.DOMoveY(topBarPanel.transform.position.y, 0.3f).SetEase(animationEase);
        warningText.text = warning;
        yield return new WaitForSeconds(3);
        warningPanel.transform.DOMoveY(tuteskiyer, 0.3f).SetEase(animationEase);
    }
    /// <summary>
    /// Picks the interstitial unit id from the localized strings by interstitial_level, and any
    /// level outside 1 to 4 leaves the id empty; the closed and failed handlers are attached before
    /// the load.
    /// </summary>
    private void RequestInterstitial()
    {
        string interstitialId = "";
        switch (interstitial_level)
        {
            case 1:
                interstitialId = lclz.getString("android_interstitialId_level1", user_language);
                break;
            case 2:
                interstitialId = lclz.getString("android_interstitialId_level2", user_language);
                break;
            case 3:
                interstitialId = lclz.getString("android_interstitialId_level3", user_language);
                break;
            case 4:
                interstitialId = lclz.getString("android_interstitialId_level4", user_language);
                break;
            default:
                break;
        }

        interstitial = new InterstitialAd(interstitialId);

        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        AdRequest request =
          CreateAdRequest();
        interstitial.LoadAd(request);
    }
    /// <summary>
    /// Uses the same level-based id lookup as the interstitial, keyed by banner_level.
    /// </summary>
    private void RequestBanner()
    { 
        string bannerId = "";
        switch (banner_level)
        {
            case 1:
                bannerId = lclz.getString("android_bannerId_level1", user_language);
                break;
            case 2:
                bannerId = lclz.getString("android_bannerId_level2", user_language);
                break;
            case 3:
                bannerId = lclz.getString("android_bannerId_level3", user_language);
                break;
            case 4:
                bannerId = lclz.getString("android_bannerId_level4", user_language);
                break;
            default:
                break;
        }
        // Clean up banner before reusing
        if (bannerView != null)
        {
            bannerView.Hide();
            bannerView.Destroy();
        }

        // Create an instance of a banner view first.
        bannerView = new BannerView(bannerId, AdSize.SmartBanner, AdPosition.Bottom);

        // Register for ad events.
        bannerView.OnAdLoaded += this.HandleOnAdLoaded;
        // The banner is not shown here; HandleOnAdLoaded shows it once the load succeeds.
        bannerView.OnAdFailedToLoad += this.HandleOnAdFailedToLoadBanner;

        // Load a banner ad.
        AdRequest request = CreateAdRequest();
        // The banner height in pixels divided by the canvas scale factor gives admob_yukseklik in
        // canvas units: with a factor of 2, 100 px becomes 50.
        admob_yukseklik = bannerView.GetHeightInPixels() / mainCanvas.scaleFactor;


        bannerView.LoadAd(request);
    }
    /// <summary>
    /// Uses rewarded_level for the same id lookup, then attaches all six handlers before the load.
    /// </summary>
    public void CreateAndLoadRewardedAd()
    {
        string rewardedId = "";
        switch (rewarded_level)
        {
            case 1:
                rewardedId = lclz.getString("android_rewardedId_level1", user_language);
                break;
            case 2:
                rewardedId = lclz.getString("android_rewardedId_level2", user_language);
                break;
            case 3:
                rewardedId = lclz.getString("android_rewardedId_level3", user_language);
                break;
            case 4:
                rewardedId = lclz.getString("android_rewardedId_level4", user_language);
                break;
            default:
                break;
        }


        rewardedAd = new RewardedAd(rewardedId);

        // Called when an ad request has successfully loaded.
        rewardedAd.OnAdLoaded += HandleRewardedAdLoaded;
        // Called when an ad request failed to load.
        rewardedAd.OnAdFailedToLoad += HandleRewardedAdFailedToLoad;
        // Called when an ad is shown.
        rewardedAd.OnAdOpening += HandleRewardedAdOpening;
        // Called when an ad request failed to show.
        rewardedAd.OnAdFailedToShow += HandleRewardedAdFailedToShow;
        // Called when the user should be rewarded for interacting with the ad.
        rewardedAd.OnUserEarnedReward += HandleUserEarnedReward;
        // Called when the ad is closed.
        rewardedAd.OnAdClosed += HandleRewardedAdClosed;

        // Create an empty ad request.
        AdRequest request = CreateAdRequest();
        // Load the rewarded ad with the request.
        rewardedAd.LoadAd(request);
    }
    /// <summary>
    /// Every ad request in this file is built here, with the listed test devices registered.
    /// </summary>
    private AdRequest CreateAdRequest()
    {
        return new AdRequest.Builder()
            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")
            .AddTestDevice("TEST_DEVICE_ID_3")
            .AddTestDevice("TEST_DEVICE_ID_4")
            .Build();
    }
    /// <summary>
    /// The banner is shown only after its ad has loaded.
    /// </summary>
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
        bannerView.Show();
    }
}
