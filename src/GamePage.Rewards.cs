/*
 * Handles the reward and monetisation side of the game page: the gift-box pick and collect flow,
 * the retention and daily-puzzle collect buttons, in-app purchase grants and restores, paid
 * shuffle and letter-search hints, the word bucket panel, and the level-complete routing to gifts,
 * rate-us, share, offers or interstitial ads. Player balances (coins, free shuffles, free
 * searches, premium flag) are kept in db, and most handlers update db first and then refresh the
 * on-screen text from it. GiftSelected must run before GiftCollectButtonClick because both read
 * gift_products_array[0]. SearchLetterButtonClick keeps its state in buldumkelimebuttonid and
 * buldumkelimebuttonidindex across clicks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Linq;
using Mono.Data.Sqlite;
using GoogleMobileAds.Api;
using DG.Tweening;
using UnityEngine.Purchasing;
using Firebase.Analytics;

public partial class GamePage : MonoBehaviour {
	/// <summary>
	/// All three boxes are disabled at once so a second tap cannot start another reveal. After
	/// Shuffle, element 0 of gift_products_array is the prize both shown here and granted later by
	/// GiftCollectButtonClick. The back image turns 1800 degrees over 100 seconds, looped 15 times.
	/// A prize type other than shuffle, coins or search leaves the previous sprite in
	/// giftShowImage.
	/// </summary>
	public void GiftSelected(int giftboxnumber){
		gift1Button.enabled = false;
		gift2Button.enabled = false;
		gift3Button.enabled = false;
		Shuffle(gift_products_array);
		giftInfoText.gameObject.SetActive(false);
		giftWhatText.text = "+ "+gift_products_array[0].amount + " "+lclz.getString(gift_products_array[0].type,user_language);
		giftRotationBackImage.transform.DORotate(new Vector3(0,0,1800),100, RotateMode.FastBeyond360).SetLoops(15);
		giftShowImage.transform.localScale = new Vector3(0,0,0);
		switch( gift_products_array[0].type ){
			case "shuffle":
				giftShowImage.sprite = giftShuffleImage;
				break;
			case "coins":
				giftShowImage.sprite = giftCoinImage;
				break;
			case "search":
				giftShowImage.sprite = giftSearchImage;
				break;
		}
		switch( giftboxnumber ){
			case 1:
				// Boxes 1 and 3 first slide to box 2's position, so every reveal plays at the same
				// spot. The start position is saved so the box can be put back once the prize
				// image has grown.
				Vector2 gift1buttonvector = new Vector2(gift1Button.transform.position.x, gift1Button.transform.position.y);
				gift1Button.transform.DOMove(new Vector2(gift2Button.transform.position.x, gift2Button.transform.position.y), 0.5f)
				.OnComplete(() => {
					// The target scale is twice this component's own transform scale, not the
					// button's.
					gift1Button.transform.DOScale(transform.localScale*2, 0.5f).OnComplete(() => {
						giftCollectButton.gameObject.SetActive(true);
						gift1Button.gameObject.SetActive(false);
						giftCoinkucukImage.gameObject.SetActive(false);
						giftAfterClickPanel.gameObject.SetActive(true);
						giftShowImage.transform.DOScale(1,1).OnComplete(() => {
							gift1Button.transform.localScale = new Vector3(1, 1, 1);
							// A zero-length move snaps the hidden box back to its slot, ready for
							// the next time the gift screen is shown.
							gift1Button.transform.DOMove(gift1buttonvector,0);
						});
					});
				}).Play();
				gift2Button.gameObject.SetActive(false);
				gift3Button.gameObject.SetActive(false);
				break;
			case 2:
				// Box 2 is already at the reveal position, so it only scales and has no position
				// to restore.
				gift2Button.transform.DOScale(transform.localScale*2, 0.5f).OnComplete(() => {
					giftCollectButton.gameObject.SetActive(true);
					gift2Button.gameObject.SetActive(false);
					giftCoinkucukImage.gameObject.SetActive(false);
					giftAfterClickPanel.gameObject.SetActive(true);
					giftShowImage.transform.DOScale(1,1).OnComplete(() => {
						gift2Button.transform.localScale = new Vector3(1, 1, 1);
					});
				});
				gift1Button.gameObject.SetActive(false);
				gift3Button.gameObject.SetActive(false);
				break;
			case 3:
				Vector2 gift3buttonvector = new Vector2(gift3Button.transform.position.x, gift3Button.transform.position.y);
				gift3Button.transform.DOMove(new Vector2(gift2Button.transform.position.x, gift2Button.transform.position.y), 0.5f)
				.OnComplete(() => {
					gift3Button.transform.DOScale(transform.localScale*2, 0.5f).OnComplete(() => {
						giftCollectButton.gameObject.SetActive(true);
						gift3Button.gameObject.SetActive(false);
						giftCoinkucukImage.gameObject.SetActive(false);
						giftAfterClickPanel.gameObject.SetActive(true);
						giftShowImage.transform.DOScale(1,1).OnComplete(() => {
							gift3Button.transform.localScale = new Vector3(1, 1, 1);
							gift3Button.transform.DOMove(gift3buttonvector,0);
						});
					});
				}).Play();
				gift1Button.gameObject.SetActive(false);
				gift2Button.gameObject.SetActive(false);
				break;
		}
	}
	
    public void RetentionCollectButtonClick(){
		// The button is disabled first so repeated taps cannot grant the reward twice.
		retentionCollectButton.enabled = false;
		db.updateTarih();
		// The old balance is read before the update so CollectCoins is given both the starting
		// value and the amount added. For example, 120 coins plus a rateUsCoin string of "50"
		// passes 50 and 120.
		int eskicoin = db.getUserCoin(user_language);
		db.updateUserCoin(Int32.Parse(lclz.getString("rateUsCoin",user_language)), user_language);
		// The small coin image is active only while the CollectCoins constructor runs and is
		// hidden straight afterwards.
		retentionCoinSmallImage.gameObject.SetActive(true);
		CollectCoinSound(0,0.8f);
		new CollectCoins(retentionCoinSmallImage, userCoinImage, retentionGoldAfterClickPanel, coinText, Int32.Parse(lclz.getString("rateUsCoin",user_language)), eskicoin, "retentionClose", mainCanvas.scaleFactor, this);
		retentionCoinSmallImage.gameObject.SetActive(false);
    }
    public void DailyCollectCoinButtonClick(){
		CollectCoinSound(0,0.8f);
		dailyCollectCoinButton.enabled = false;
		// Unlike the retention path, nothing is written to db here. Only the amount in
		// dailypuzzlekazanilanaltin and the balance in user_coin_for_daily_puzzle are passed on.
		new CollectCoins(dailyCoinImage, userCoinImage, dailyCoinPanel, coinText, dailypuzzlekazanilanaltin,user_coin_for_daily_puzzle, 0, mainCanvas.scaleFactor);
		// The congratulation panel waits 1.5 seconds, shrinks to zero over 0.5 seconds, and
		// completeCoinPanel is hidden only when that tween ends.
		dailyTebriklerPanel.transform.DOScale(0,0.5f).OnComplete(() => {
			completeCoinPanel.gameObject.SetActive(false);
		}).SetDelay(1.5f);
    }
    public void DailyCollectStarButtonClick(){
		if(user_sound == 1){
			audio[3].clip = coinSlideSound;
			audio[3].Play();
		}
		dailyCollectStarButton.enabled = false;
		// The star version uses a 0.5 second delay and plays its slide sound only when user_sound
		// is 1.
		new CollectCoins(dailyStarImage, dailyProgressStarImage, dailyTebriklerPanel, 1.5f, mainCanvas.scaleFactor);
		dailyTebriklerPanel.transform.DOScale(0,0.5f).OnComplete(() => {
			completeCoinPanel.gameObject.SetActive(false);
		}).SetDelay(0.5f);
    }
    /// <summary>
    /// Grants the prize picked in GiftSelected, so it depends on gift_products_array not being
    /// reshuffled in between.
    /// </summary>
    public void GiftCollectButtonClick(){
		giftCollectButton.enabled = false;
		switch( gift_products_array[0].type ){
			case "coins":
				int eskicoin = db.getUserCoin(user_language);
				db.updateUserCoin(gift_products_array[0].amount, user_language);
				giftCoinkucukImage.gameObject.SetActive(true);
				CollectCoinSound(0,0.8f);
				// For coins, db is updated and then the coin animation runs. The animation
				// receives "giftClose" as its finishing action.
				new CollectCoins(giftCoinkucukImage, userCoinImage, giftAfterClickPanel, coinText, gift_products_array[0].amount, eskicoin, "giftClose", mainCanvas.scaleFactor, this);
				giftCoinkucukImage.gameObject.SetActive(false);
				break;
			case "shuffle":
				db.updateUserFreeShuffle(gift_products_array[0].amount, user_language);
				// Shuffle and search prizes reload the game page right after the db write, so the
				// hint counters are read again from db. The pick sound plays after that call.
				LoadGamePage();
				if(user_sound == 1){
					audio[3].PlayOneShot (pickObjectSound);
				}
				break;
			case "search":
				db.updateUserFreeSearch(gift_products_array[0].amount, user_language);
				LoadGamePage();
				if(user_sound == 1){
					audio[3].PlayOneShot (pickObjectSound);
				}
				break;	
		}
    }
    /// <summary>
    /// A null product is ignored. Each known product id writes its grants to db and then reloads
    /// the game page through mSceneLoader, so the shown balances come from db.
    /// </summary>
    public void OnPurchaseCompleted(Product product) {
        if (product != null)
        {
			int level = db.getPurchasePremium();
            switch(product.definition.id) {
				case "com.velnedex.wordsurf.noads":
					Debug.Log("barşarılı alışveriş reklamsız");
					db.addPurchasePremium();
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold500":
					Debug.Log("barşarılı alışveriş 500 altın");
					db.updateUserCoinforIAP(500);
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold1000":
					Debug.Log("barşarılı alışveriş 1000 altın");
					db.updateUserCoinforIAP(1000);
					mSceneLoader.LoadGamePage();
					break;
				// Every "noads" variant sets the premium flag in addition to adding coins.
				case "com.velnedex.wordsurf.gold1000noads":
					Debug.Log("barşarılı alışveriş 1000 altın");
					db.addPurchasePremium();
					db.updateUserCoinforIAP(1000);
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold2000":
					Debug.Log("barşarılı alışveriş 2000 altın");
					db.updateUserCoinforIAP(2000);
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold2000noads":
					Debug.Log("barşarılı alışveriş 2000 altın");
					db.addPurchasePremium();
					db.updateUserCoinforIAP(2000);
					mSceneLoader.LoadGamePage();
					break;	
				case "com.velnedex.wordsurf.gold6000":
					Debug.Log("barşarılı alışveriş 6000 altın");
					db.updateUserCoinforIAP(6000);
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold6000noads":
					Debug.Log("barşarılı alışveriş 6000 altın");
					db.addPurchasePremium();
					db.updateUserCoinforIAP(6000);
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold10000":
					Debug.Log("barşarılı alışveriş 10000 altın");
					db.updateUserCoinforIAP(10000);
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold10000noads":
					Debug.Log("barşarılı alışveriş 10000 altın");
					db.addPurchasePremium();
					db.updateUserCoinforIAP(10000);
					mSceneLoader.LoadGamePage();
					break;
				// Each bundle adds 10000 coins, 20 free searches and 20 free shuffles. Only the
				// noads bundle also sets premium.
				case "com.velnedex.wordsurf.bundle1":
					Debug.Log("barşarılı alışveriş bundle1 saf halde");
					db.updateUserCoinforIAP(10000);
					db.updateUserFreeSearchIAP(20);
					db.updateUserFreeShuffleIAP(20);
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.bundle1noads":
					Debug.Log("barşarılı alışveriş bundle1");
					db.addPurchasePremium();
					db.updateUserCoinforIAP(10000);
					db.updateUserFreeSearchIAP(20);
					db.updateUserFreeShuffleIAP(20);
					mSceneLoader.LoadGamePage();
					break;	
				// An unknown id is only logged, so nothing is granted and the scene is not
				// reloaded.
				default:
					Debug.Log("bu ürün tanımlı değil");
					break;
          }
        }
	}
	/// <summary>
	/// A restore only sets the premium flag again. It does this for the plain noads id and for
	/// every noads coin or bundle id. Coins, searches and shuffles are not added again, and
	/// coin-only ids fall through to the default log line.
	/// </summary>
	public void RestorePurchase(Product product)
	{
        if (product != null)
        {
			int level = db.getPurchasePremium();
            switch(product.definition.id) {
				case "com.velnedex.wordsurf.noads":
					Debug.Log("barşarılı alışveriş reklamsız");
					db.addPurchasePremium();
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold1000noads":
					Debug.Log("barşarılı alışveriş 1000 altın");
					db.addPurchasePremium();
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold2000noads":
					Debug.Log("barşarılı alışveriş 2000 altın");
					db.addPurchasePremium();
					mSceneLoader.LoadGamePage();
					break;	
				case "com.velnedex.wordsurf.gold6000noads":
					Debug.Log("barşarılı alışveriş 6000 altın");
					db.addPurchasePremium();
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.gold10000noads":
					Debug.Log("barşarılı alışveriş 10000 altın");
					db.addPurchasePremium();
					mSceneLoader.LoadGamePage();
					break;
				case "com.velnedex.wordsurf.bundle1noads":
					Debug.Log("Restore Purchase Bundle1 no ads");
					db.addPurchasePremium();
					mSceneLoader.LoadGamePage();
					break;	
				default:
					Debug.Log("bu ürün tanımlı değil");
					break;
          }
        }
    }
	public void ShuffleButtonClick(){
		// The shuffle is allowed when a free shuffle is left or the balance covers the price,
		// which is parsed from the localized "shuffleCoin" string. Free shuffles are used before
		// coins.
		if (freeshufflecount > 0 || db.getUserCoin(user_language) >= Int32.Parse(lclz.getString("shuffleCoin",user_language))){
			shuffleButton.enabled = false;
			Shuffle(kalanKelimeler);
			ShuffleMatrix();
			if(freeshufflecount > 0){
				db.updateUserFreeShuffle(-1, user_language);
				// The count is read back from db rather than decremented locally, so the UI always
				// matches the stored value.
				freeshufflecount = db.getUserFreeShuffle(user_language);
				// When the last free shuffle is used, the free badge is swapped for the coin price
				// display.
				if(freeshufflecount == 0){
					shuffleFreePanel.gameObject.SetActive(false);
					shuffleCoinText.gameObject.SetActive(true);
					shuffleCoinImage.gameObject.SetActive(true);
					shuffleBackImage.gameObject.SetActive(true);
				}else{
					shuffleFreeNumberText.text = freeshufflecount.ToString();
				}
			}else{
				db.updateUserCoin(-Int32.Parse(lclz.getString("shuffleCoin",user_language)), user_language);
				coinText.text = db.getUserCoin(user_language).ToString();
			}
		}else{
			// With no free shuffle and too few coins, a warning is shown and the shop opens
			// instead.
			StartCoroutine(showWarning(lclz.getString("nocoins",user_language)));
			ShopButtonClick();
		}
	}
	/// <summary>
	/// Charges for one letter reveal. It spends a free search if one is left, otherwise it deducts
	/// the "searchLetterCoin" price, and it switches the badge to the price display when free
	/// searches reach 0.
	/// </summary>
	public void SearchLetterButtonUcretAl(){
		if(freesearchcount > 0){
			db.updateUserFreeSearch(-1, user_language);
			freesearchcount = db.getUserFreeSearch(user_language);
			if(freesearchcount == 0){
				searchLetterFreePanel.gameObject.SetActive(false);
				searchLetterCoinText.gameObject.SetActive(true);
				searchLetterCoinImage.gameObject.SetActive(true);
				searchLetterBackImage.gameObject.SetActive(true);
			}else{
				searchLetterFreeNumberText.text = freesearchcount.ToString();
			}
		}else{
			db.updateUserCoin(-Int32.Parse(lclz.getString("searchLetterCoin",user_language)), user_language);
			coinText.text = db.getUserCoin(user_language).ToString();
		}
	}
	public void SearchLetterButtonClick(){
		// Either reveals the next letter of a word already found, or scans the grid for a
		// remaining word and reveals its first letter. Each reveal is charged once through
		// SearchLetterButtonUcretAl.
		if (freesearchcount > 0 || db.getUserCoin(user_language) >= Int32.Parse(lclz.getString("searchLetterCoin",user_language))){
			// bulunabilecek özel bir kelime var mı
			int bulunduMu = 0;
			int w = 0;
			int x = -1;
			string[,] map = new string[constrow, constcolumn];
			// önceki bulduğumuz gösteriliyorsa 
			if (buldumkelimebuttonidindex > 0){
				if(buldumkelimebuttonidindex >= buldumkelimebuttonid.Count){
				}else{
					LetterButton[buldumkelimebuttonid[buldumkelimebuttonidindex]].LetterNormal.sprite = orangeImage;
					buldumkelimebuttonidindex = buldumkelimebuttonidindex + 1;
					SearchLetterButtonUcretAl();
				}
			// tekrar arama yapılacaksa
			}else{
				// Rebuilds the grid as text in row-major order, where x moves to the next row
				// every constcolumn cells. For example, with 5 columns, i = 7 gives row 1, column
				// 2. Removed or empty cells become "".
				for (int i = 0; i < constrow*constcolumn; i++){
					if(i%constcolumn == 0){
						x = x + 1;
					}
					w = i%constcolumn;
					if(holdrealid[i] != -1 && LetterButton[holdrealid[i]].Buttonid != -1){
						map[x, w] = LetterButton[holdrealid[i]].LetterLabel.text;
					}else{
						map[x, w] = "";
					}
				}
				string value = "";
				// satırlara göre ara
				for (int i = 0; i < constrow; i++){
					for (int j = 0; j < constcolumn; j++){
						value = "";
						for (int k = j; k < constcolumn; k++){
							if(!map[i, k].Equals("")){
								value = value + map[i, k];
							}else{
								value = "*";
							}
							// The minimum run length is 3 characters, or 2 for ja and ru.
							if(( value.Length > 2 && !user_language.Equals("ja") && !user_language.Equals("ru")) || (value.Length > 1 && user_language.Equals("ja")) || (value.Length > 1 && user_language.Equals("ru")) ){
								// bulunduMu limits the result to the first match found; every
								// later run is skipped.
								if (bulunduMu == 0){
									if (kalanKelimeler.Contains(value))
									{
										bulunduMu = bulunduMu + 1;
										// Button ids are stored from the word's first letter
										// onward. A forward match is stored left to right, a
										// reversed match right to left, so revealing them in order
										// always spells the word.
										for (int l = j; l <= k; l++){
											int temp = i*constcolumn+l;
											buldumkelimebuttonid.Add(holdrealid[temp]);
										}
										// The first letter is lit and charged at once. Later
										// letters are revealed by the next clicks through the
										// branch above.
										LetterButton[buldumkelimebuttonid[buldumkelimebuttonidindex]].LetterNormal.sprite = orangeImage;
										buldumkelimebuttonidindex = buldumkelimebuttonidindex + 1;
										SearchLetterButtonUcretAl();
									}
									string strreversevalue = new string(value.Reverse().ToArray());

									if (kalanKelimeler.Contains(strreversevalue) && bulunduMu == 0)
									{
										bulunduMu = bulunduMu + 1;
										for (int l = k; l >= j; l--){
											int temp = i*constcolumn+l;
											buldumkelimebuttonid.Add(holdrealid[temp]);
										}
										LetterButton[buldumkelimebuttonid[buldumkelimebuttonidindex]].LetterNormal.sprite = orangeImage;
										buldumkelimebuttonidindex = buldumkelimebuttonidindex + 1;
										SearchLetterButtonUcretAl();
									}
								}
							}
						}
					}
				}
				// sütunlara göre ara
				for (int i = 0; i < constcolumn; i++){
					for (int j = 0; j < constrow; j++){
						value = "";
						for (int k = j; k < constrow; k++){
							if(!map[k, i].Equals("")){
								value = value + map[k, i];
							}else{
								value = "*";
							}
							if(( value.Length > 2 && !user_language.Equals("ja") && !user_language.Equals("ru")) || (value.Length > 1 && user_language.Equals("ja")) || (value.Length > 1 && user_language.Equals("ru")) ){
								if (bulunduMu == 0){
									if (kalanKelimeler.Contains(value))
									{
										bulunduMu = bulunduMu + 1;
										for (int l = j; l <= k; l++){
											int temp = l*constcolumn+i;
											buldumkelimebuttonid.Add(holdrealid[temp]);
										}
										LetterButton[buldumkelimebuttonid[buldumkelimebuttonidindex]].LetterNormal.sprite = orangeImage;
										buldumkelimebuttonidindex = buldumkelimebuttonidindex + 1;
										SearchLetterButtonUcretAl();
									}

									string strreversevalue = new string(value.Reverse().ToArray());

									if (kalanKelimeler.Contains(strreversevalue) && bulunduMu == 0)
									{
										bulunduMu = bulunduMu + 1;
										for (int l = k; l >= j; l--){
											int temp = l*constcolumn+i;
											buldumkelimebuttonid.Add(holdrealid[temp]);
										}
										LetterButton[buldumkelimebuttonid[buldumkelimebuttonidindex]].LetterNormal.sprite = orangeImage;
										buldumkelimebuttonidindex = buldumkelimebuttonidindex + 1;
										SearchLetterButtonUcretAl();
									}
								}
							}
						}
					}
				}
			}

		}else{
			StartCoroutine(showWarning(lclz.getString("nocoins",user_language)));
			ShopButtonClick();
		}
    }
    public void HintBucketButtonClick(){
		// The bucket panel is available only after level 3. While it is open, the navigation
		// buttons are disabled, and CloseKova turns them back on.
		if(userlevelno > 3){
			backButton.enabled = false;
			settingsButton.enabled = false;
			shopButton.enabled = false;

		
			// Progress is the stored bucket count minus tamamlatankelimesayisi plus the words
			// found so far. For example, 12 − 4 + 3 = 11 shows "11/20", and both fills become
			// 0.55.
			int tamamlanan = db.getUserBucket(user_language) - tamamlatankelimesayisi + bulunan_kelimelerList.Count;
			kovaWordText.text = tamamlanan.ToString() + "/20 " +lclz.getString("words", user_language);
			progressIcImage.fillAmount = (float)tamamlanan / 20;
			kovaBucketCircularImage.fillAmount = (float)tamamlanan / 20;
			kovaBucketText.text=tamamlanan.ToString();

			// alert Mesajını görüntüle
			kovaPanel.gameObject.SetActive(true);
			// alert mesajı için dinanik string ekle.
			for (int i = 0; i < bulunan_kelimelerList.Count; i++){
				AlternativePanel.Add(Instantiate(AlternativeTextPrefab));
				AlternativePanel[AlternativePanel.Count-1].gameObject.GetComponentInChildren<Text>().text = bulunan_kelimelerList[i].ToString();
				if(i<7){
					AlternativePanel[AlternativePanel.Count-1].transform.SetParent(wordColumn1Panel.transform);
					AlternativePanel[AlternativePanel.Count-1].transform.localScale = new Vector3(1, 1, 1);

				}
				if(i>6 && i < 14){
					AlternativePanel[AlternativePanel.Count-1].transform.SetParent(wordColumn2Panel.transform);
					AlternativePanel[AlternativePanel.Count-1].transform.localScale = new Vector3(1, 1, 1);

				}
				if(i>13){
					AlternativePanel[AlternativePanel.Count-1].transform.SetParent(wordColumn3Panel.transform);
					AlternativePanel[AlternativePanel.Count-1].transform.localScale = new Vector3(1, 1, 1);
				}
			}
		}
	}

    /// <summary>
    /// Destroys every word entry that HintBucketButtonClick created and clears the list, so opening
    /// the panel again does not duplicate the entries.
    /// </summary>
    public void CloseKova(){
        kovaPanel.gameObject.SetActive(false);
		backButton.enabled = true;
		settingsButton.enabled = true;
		shopButton.enabled = true;
		foreach(GameObject t in AlternativePanel){
			Destroy(t);
		}
		AlternativePanel.Clear();
    }

	/// <summary>
	/// Music is switched from source 5 back to source 0 before the home page loads, but only when
	/// music is on.
	/// </summary>
	public void completeRestartButtonClick(){
		if(user_sound == 1){
			audio[1].PlayOneShot(buttonSound);
		}	
		if(user_music == 1){
			audio[5].Stop();
			audio[0].Play();
			audio[1].Stop();
		}		
        // resetTables runs before the level label is rebuilt, so the label shows the level read
        // back after the reset.
        db.resetTables(user_language);
        levelText.text = lclz.getString("level", user_language) + " " + db.getUserLevel(user_language);

		LoadHomePage();
	}
	public void completeHomeButtonClick(){
		if(user_sound == 1){
			audio[1].PlayOneShot(buttonSound);
		}	
		if(user_music == 1){
			audio[5].Stop();
			audio[0].Play();
			audio[1].Stop();
		}		
		LoadHomePage();
	}
	public void completeNextButtonClick(){
		// yazdikarar counts the screens opened by this click. The checks are independent, so more
		// than one can fire on the same level. Gift, rate-us and share need loadlevel == -1.
		int yazdikarar = 0;
		if(gift_array.Contains(userlevelno) && loadlevel == -1){
			showGift();	
			yazdikarar++;		
		}
		if(userlevelno == rateuslevel && loadlevel == -1){
			showRateUs();	
			yazdikarar++;
		}
		if(userlevelno == whatsappsharelevel && CheckIfAppInstalled() && loadlevel == -1){
			showWhatsappShare();
			yazdikarar++;
		}
		// Interstitials are skipped for premium users, while one-time offers are shown regardless
		// of premium.
		if(admob_array.Contains(userlevelno) && ispremium == 0){
			showAdmobInterstitial();	
			yazdikarar++;
		}
		if(onetimeoffer_array.Contains(userlevelno)){
			showOneTimeOffer();	
			yazdikarar++;
		}
		// After level 20, and only when nothing else fired, a gift appears on levels where level %
		// 16 == 3 (for example 35 and 51). Otherwise a non-premium user gets an ad on even levels
		// or when arareklam is 1.
		if(userlevelno>20 && yazdikarar == 0){
			if(userlevelno %16 == 3 && loadlevel == -1){
				showGift();	
				yazdikarar++;	
			}
		
			if(userlevelno % 2 == 0 || arareklam == 1){
				if(ispremium == 0 && yazdikarar == 0){
					showAdmobInterstitial();
					yazdikarar++;
				}
			}
		}

		
		// The next game page is loaded here only when no screen was opened.
		if(yazdikarar == 0){
			LoadGamePage();
		}
	}
	public void showAdmobInterstitial(){
		// If the user is premium or no ad is loaded, the flow still moves on. A loadlevel of -2
		// shows the daily puzzle success dialog, and any other value loads the game page.
		if (ispremium == 0 && this.interstitial.IsLoaded())
		{
			this.interstitial.Show();
		}else{
			if(loadlevel == -2){
				StartCoroutine(DialogSuccessDailyPuzzle());
			}else{
				LoadGamePage();
			}
		}
	}

	/// <summary>
	/// This handler only records the close in isAdClosed and does not load anything itself.
	/// </summary>
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{      
		isAdClosed = true;
		
	}
	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
		// A failed load is retried by requesting again while interstitial_level is below 4, so the
		// retries stop once it reaches 4.
		if(interstitial_level < 4){
			interstitial_level = interstitial_level + 1;
			RequestInterstitial();
		}
	}


	public void watchVideoButtonClick(int _videopage){
		// The page is stored before ShowAd so that the page which asked for the video is known
		// when the ad is handled.
		videopage = _videopage;
		ShowAd();
	}
	public void watchVideoCloseButtonClick(){
		HandleBackPress();
	}
	public void OneTimeOfferCloseButtonClick(){
		LoadGamePage();
	}
	public void ShopButtonClick(){
		shopButton.enabled = false;
		shopPageWatchVideoPanel.gameObject.SetActive(false);
		shopPageverticalHolderPanel.SetActive(true);
		premiumPanel.SetActive(true);
	    shopPagePanel.gameObject.SetActive(true);
		// The bottom edge is raised by admob_yukseklik so the shop sits above the ad area.
		shopPagePanel.GetComponent<RectTransform>().offsetMin = new Vector2(0, admob_yukseklik);
		levelText.text = lclz.getString("shop", user_language);
        shopCoinPanel.gameObject.SetActive(true);
		shopButton.gameObject.SetActive(true);
		backButton.gameObject.SetActive(true);
		settingsButton.gameObject.SetActive(false);
		levelsButton.gameObject.SetActive(false);
		startButton.enabled = true;

		HideTutorial();
        // rewarded_level is set to 1 before a fresh rewarded ad is requested for the shop's
        // watch-video option.
        rewarded_level = 1;
        CreateAndLoadRewardedAd();

		if(user_sound == 1){
			audio[1].PlayOneShot(buttonSound);
		}	
		// Non-premium users see the remove-ads panel and the coin packs that include no-ads.
		// Premium users see the plain coin packs instead. Either way, this overrides the
		// premiumPanel state set earlier.
		if(ispremium == 0){
			premiumPanel.gameObject.SetActive(false);
			removeAdsPanel.gameObject.SetActive(true);
			Gold1000Button.gameObject.SetActive(false);
			Gold2000Button.gameObject.SetActive(false);
			Gold6000Button.gameObject.SetActive(false);
			Gold10000Button.gameObject.SetActive(false);
			Gold1000NoAdsButton.gameObject.SetActive(true);
			Gold2000NoAdsButton.gameObject.SetActive(true);
			Gold6000NoAdsButton.gameObject.SetActive(true);
			Gold10000NoAdsButton.gameObject.SetActive(true);
			NoAds1000Image.gameObject.SetActive(true);
			NoAds2000Image.gameObject.SetActive(true);
			NoAds6000Image.gameObject.SetActive(true);
			NoAds10000Image.gameObject.SetActive(true);
		}else{
			removeAdsPanel.gameObject.SetActive(false);
			premiumPanel.gameObject.SetActive(true);
			Gold1000Button.gameObject.SetActive(true);
			Gold2000Button.gameObject.SetActive(true);
			Gold6000Button.gameObject.SetActive(true);
			Gold10000Button.gameObject.SetActive(true);
			Gold1000NoAdsButton.gameObject.SetActive(false);
			Gold2000NoAdsButton.gameObject.SetActive(false);
			Gold6000NoAdsButton.gameObject.SetActive(false);
			Gold10000NoAdsButton.gameObject.SetActive(false);
			NoAds1000Image.gameObject.SetActive(false);
			NoAds2000Image.gameObject.SetActive(false);
			NoAds6000Image.gameObject.SetActive(false);
			NoAds10000Image.gameObject.SetActive(false);
		}
	}
}
