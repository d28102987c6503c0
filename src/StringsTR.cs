/*
 * Maps a text key to a fixed string through one switch. The key set covers ad unit identifiers,
 * coin amounts written as numeric text, language names, and Turkish interface text. Each call
 * builds nothing and keeps no state, so any instance gives the same answer for the same key.
 * StringsRU hands any key it has no case for to a new StringsTR, so this class answers for every
 * locale on those keys. Keys that match no case here give back the literal "error".
 */
using UnityEngine;

/// <summary>
/// Has no fields and an empty constructor, so creating one per lookup, as StringsRU's default
/// branch does, costs only an allocation and never changes any result.
/// </summary>
public class StringsTR
{
    public StringsTR()
    {
    }

    /// <summary>
    /// Matches the key against the case labels by exact, case-sensitive string equality, so
    /// "App_name" or "app_name " fall through to the default. A null or empty key matches no label
    /// and also ends in the default, so it returns "error" rather than throwing. The result is
    /// always a non-null string, since every branch assigns a literal.
    /// </summary>
    public string getString(string key)
    {
        // This starting value is never returned, because every case and the default overwrite it
        // before the break.
        string returnVal = "";

        switch (key)
        {
            // Returns a number as text, like the coin entries further down; a caller needing an
            // integer has to parse it, and int.Parse on this value gives 30.
            case "uygulama_id":
                returnVal = "30";
                break;
            // StringsRU has no ad identifier keys, so a Russian lookup for any of these reaches
            // this switch through its default branch and gets the same value as a direct lookup
            // here. Each key pairs one platform with one ad format, and the value is returned as
            // is.
            case "admob_ads_android_appId":
                returnVal = "YOUR_ADMOB_ANDROID_APP_ID";
                break;
            case "admob_ads_ios_appId":
                returnVal = "YOUR_ADMOB_IOS_APP_ID";
                break;
            case "admob_ads_android_interstitialId":
                returnVal = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";
                break;
            case "admob_ads_ios_interstitialId":
                returnVal = "YOUR_ADMOB_IOS_INTERSTITIAL_ID";
                break;
            case "admob_ads_android_bannerId":
                returnVal = "YOUR_ADMOB_ANDROID_BANNER_ID";
                break;
            case "admob_ads_ios_bannerId":
                returnVal = "YOUR_ADMOB_IOS_BANNER_ID";
                break;
            case "admob_ads_android_rewardedId":
                returnVal = "YOUR_ADMOB_ANDROID_REWARDED_ID";
                break;
            case "admob_ads_ios_rewardedId":
                returnVal = "YOUR_ADMOB_IOS_REWARDED_ID";
                break;
            // Beyond the general identifiers above there are four numbered variants for each
            // pairing of platform (android, ios) and format (interstitial, banner, rewarded), 24
            // keys in all. A caller building the key from a level number only finds a value for
            // level1 to level4; level5 or level0 reaches the default and gets "error".
            case "android_interstitialId_level1":
                returnVal = "YOUR_ANDROID_INTERSTITIAL_ID_LEVEL1";
                break;
            case "android_interstitialId_level2":
                returnVal = "YOUR_ANDROID_INTERSTITIAL_ID_LEVEL2";
                break;
            case "android_interstitialId_level3":
                returnVal = "YOUR_ANDROID_INTERSTITIAL_ID_LEVEL3";
                break;
            case "android_interstitialId_level4":
                returnVal = "YOUR_ANDROID_INTERSTITIAL_ID_LEVEL4";
                break;
            case "android_bannerId_level1":
                returnVal = "YOUR_ANDROID_BANNER_ID_LEVEL1";
                break;
            case "android_bannerId_level2":
                returnVal = "YOUR_ANDROID_BANNER_ID_LEVEL2";
                break;
            case "android_bannerId_level3":
                returnVal = "YOUR_ANDROID_BANNER_ID_LEVEL3";
                break;
            case "android_bannerId_level4":
                returnVal = "YOUR_ANDROID_BANNER_ID_LEVEL4";
                break;
            case "android_rewardedId_level1":
                returnVal = "YOUR_ANDROID_REWARDED_ID_LEVEL1";
                break;
            case "android_rewardedId_level2":
                returnVal = "YOUR_ANDROID_REWARDED_ID_LEVEL2";
                break;
            case "android_rewardedId_level3":
                returnVal = "YOUR_ANDROID_REWARDED_ID_LEVEL3";
                break;
            case "android_rewardedId_level4":
                returnVal = "YOUR_ANDROID_REWARDED_ID_LEVEL4";
                break;
            case "ios_interstitialId_level1":
                returnVal = "YOUR_IOS_INTERSTITIAL_ID_LEVEL1";
                break;
            case "ios_interstitialId_level2":
                returnVal = "YOUR_IOS_INTERSTITIAL_ID_LEVEL2";
                break;
            case "ios_interstitialId_level3":
                returnVal = "YOUR_IOS_INTERSTITIAL_ID_LEVEL3";
                break;
            case "ios_interstitialId_level4":
                returnVal = "YOUR_IOS_INTERSTITIAL_ID_LEVEL4";
                break;
            case "ios_bannerId_level1":
                returnVal = "YOUR_IOS_BANNER_ID_LEVEL1";
                break;
            case "ios_bannerId_level2":
                returnVal = "YOUR_IOS_BANNER_ID_LEVEL2";
                break;
            case "ios_bannerId_level3":
                returnVal = "YOUR_IOS_BANNER_ID_LEVEL3";
                break;
            case "ios_bannerId_level4":
                returnVal = "YOUR_IOS_BANNER_ID_LEVEL4";
                break;
            case "ios_rewardedId_level1":
                returnVal = "YOUR_IOS_REWARDED_ID_LEVEL1";
                break;
            case "ios_rewardedId_level2":
                returnVal = "YOUR_IOS_REWARDED_ID_LEVEL2";
                break;
            case "ios_rewardedId_level3":
                returnVal = "YOUR_IOS_REWARDED_ID_LEVEL3";
                break;
            case "ios_rewardedId_level4":
                returnVal = "YOUR_IOS_REWARDED_ID_LEVEL4";
                break;
            // Coin amounts from here to the daily puzzle entries are stored as decimal text, so a
            // caller must parse them before doing arithmetic. Changing one here changes it for
            // every locale, because StringsRU defines none of these keys and falls back to this
            // class for them.
            case "coin_kova":
                returnVal = "20";
                break;
            case "searchLetterCoin":
                returnVal = "60";
                break;
            case "shuffleCoin":
                returnVal = "40";
                break;
            case "rateUsCoin":
                returnVal = "100";
                break;
            // Unlike rateUsCoin, this value carries a leading plus sign. int.Parse accepts that
            // sign with its default number style, so parsing "+100" still yields 100, while the
            // text can also be shown directly as a gain.
            case "ratecoin":
                returnVal = "+100";
                break;
            case "shopVideoCoin":
                returnVal = "10";
                break;
            // Each of these keys ends in the same number its value holds, for example levelCoin75
            // gives "75". Editing the value alone leaves the key name showing the old amount, so
            // any caller that picks a key by amount would need the value and the name changed
            // together.
            case "levelCoin25":
                returnVal = "25";
                break;
            case "levelCoin75":
                returnVal = "75";
                break;
            case "dailypuzzle50":
                returnVal = "50";
                break;
            case "dailypuzzle100":
                returnVal = "100";
                break;
            case "dailypuzzle200":
                returnVal = "200";
                break;
            case "dailypuzzle500":
                returnVal = "500";
                break;
            // Each language name is written in that language, so the list reads the same whatever
            // language is active. StringsRU has no case for these keys and always gets them from
            // here.
            case "english":
                returnVal = "ENGLISH";//ENGLISH
                break;
            case "turkish":
                returnVal = "TÜRKÇE";//TÜRKÇE
                break;
            case "spanish":
                returnVal = "ESPAÑOL";//ESPAÑOL
                break;
            case "french":
                returnVal = "FRANÇAIS";//FRANÇAIS
                break;
            case "japanese":
                returnVal = "日本語";//日本語
                break;
            case "russian":
                returnVal = "РУССКИЙ";//РУССКИЙ
                break;
            case "italian":
                returnVal = "ITALIANO";//ITALIANO
                break;
            case "german":
                returnVal = "DEUTSCH";//DEUTSCH
                break;
            case "dutch":
                returnVal = "DUTCH";//DUTCH
                break;
            // Every key from here down to the default also has its own case in StringsRU, so a
            // Russian lookup is answered there and never falls through to any of these. Changing a
            // text below only affects callers that use StringsTR directly.
            case "app_name":
                returnVal = "Kelime Sörfü";
                break;
            case "notification_content":
                returnVal = "Yeni bulmacalar çözmeye ne dersin?";
                break;
            case "search":
                returnVal = "Bul";
                break;
            case "coins":
                returnVal = "Altın";
                break;
            case "shuffle":
                returnVal = "Karıştır";
                break;
            case "watch_video":
                returnVal = "Video izle, altın kazan";
                break;
            case "youarethechampion":
                returnVal = "Muhteşemsiniz!";
                break;
            case "sonboluminfo":
                // This text names a time frame and a contact route that appear in no other key and
                // not in the Russian text for the same key, so editing it here has no effect on
                // the Russian text.
                returnVal = "Tebrikler, tüm bölümleri başarı ile tamamladın. Yeni güncelleme bir hafta içinde gelecek, yeni bölümleri oynayacaksın ya da istersen oyuna yeniden başlayabilrsin. Eğer yeni bölümler için katkıda bulunmak istersen destek@studio.example adresinden bizimle iletişime geçebilirsin.";
                break;
            case "start":
                returnVal = "BAŞLA";
                break;
            case "language":
                returnVal = "DİL";
                break;
            case "settings":
                returnVal = "AYARLAR";
                break;
            case "music":
                returnVal = "Müzik";
                break;
            case "sound":
                returnVal = "Ses";
                break;
            case "notification":
                returnVal = "Bildirim";
                break;
            case "hello":
                returnVal = "Merhaba";
                break;
            case "loading":
                returnVal = "yükleniyor...";
                break;
            case "nocoins":
                returnVal = "Yetersiz altın!";
                break;
            case "complete":
                returnVal = "TAMAMLANDI";
                break;
            case "skippedvideo":
                returnVal = "Videonun tamamını izlemediniz.";
                break;
            case "surprisegift":
                returnVal = "SÜRPRİZ HEDİYE";
                break;
            case "congs1":
                returnVal = "Tebrikler!";
                break;
            case "wordBucket":
                returnVal = "KELİME KOVASI";
                break;
            case "wordsinfo":
                returnVal = "Cevap dışındaki kelimeler kova çubuğunu doldurur";
                break;
            case "words":
                returnVal = "Kelime";
                break;
            case "collect":
                returnVal = "TOPLA";
                break;
            case "pickgift":
                returnVal = "Sürpriz hediyenizi seçin!";
                break;
            case "anasayfa":
                returnVal = "ANA SAYFA";
                break;
            case "yenidenbasla":
                returnVal = "YENİDEN BAŞLA";
                break;
            case "watch":
                returnVal = "İZLE";
                break;
            case "level":
                returnVal = "SEVİYE";
                break;
            case "next":
                returnVal = "İLERİ";
                break;
            case "shop":
                returnVal = "MAĞAZA";
                break;
            case "removeads":
                returnVal = "REKLAMLARI KALDIR";
                break;
            case "youhavepremium":
                returnVal = "Premium hesabınız var";
                break;
            case "restore":
                returnVal = "Önceki Satın Alınanları Yükle";
                break;
            // The empty value is a real answer, not a miss: a caller that compares the result to
            // "error" treats this key as found. StringsRU also returns an empty string for it
            // without falling back, because fallback depends on whether the key matches a case,
            // not on what the value is.
            case "contribution":
                returnVal = "";
                break;
            case "hasbeenfound1":
                returnVal = "Ekstra kelime olarak";
                break;
            case "hasbeenfound2":
                returnVal = "daha önce bulundu";
                break;
            case "feedback":
                returnVal = "Geribildirim";
                break;
            // The escape sequences become real line breaks, each with a space on either side, so
            // when the text is shown the lines after the first start with a space. The 100 written
            // here is plain text and does not follow rateUsCoin or ratecoin above.
            case "rateinfo":
                returnVal = "Tek soruluk anketimizi cevaplamak için bir kaç saniyenizi alabilir miyiz? \n Hediye olarak 100 altın kazanacaksınız!";
                break;
            case "ratebasla":
                returnVal = "Başla";
                break;
            case "ratelater":
                returnVal = "Daha Sonra";
                break;
            case "ratesoru":
                returnVal = "Kelime Sörfü oyununu genel olarak nasıl buldunuz?";
                break;
            case "ratebegendim":
                returnVal = "Eğlenceli bir oyun";
                break;
            case "rategelistirilebilir":
                returnVal = "Eğitici bir oyun";
                break;
            case "ratebegenmedim":
                returnVal = "Beğenmedim";
                break;
            // The amount in this sentence and in the next key is again fixed text, so raising the
            // reward in rateUsCoin leaves these messages showing 100 until they are edited by hand
            // as well.
            case "ratetebrikler":
                returnVal = "Ankete katıldığınız için teşekkürler! \n 100 altın kazandınız \n Bizi markette de oylamak ister misiniz?";
                break;
            case "ratetebriklerbegenmedim":
                returnVal = "Ankete katıldığınız için teşekkürler! \n 100 altın kazandınız.";
                break;
            case "oyla":
                returnVal = "Oyla";
                break;
            case "ok":
                returnVal = "Tamam";
                break;
            // The color tags are Unity rich text markup, which a text component only turns into
            // color when rich text is on; otherwise the tags show up as literal characters. Each
            // opening tag has to keep its matching closing tag, or the rest of the string takes
            // the color too.
            case "tutorialswipe":
                returnVal = "Kelime Sörfü'ne hoşgeldiniz! Harfler üzerinde parmağınızı kaydırıp <color=#ec8bf5>ŞEKER</color> kelimesini oluşturarak başlayalım.";
                break;
            case "tutorialsubject":
                returnVal = "Bulmacada aradığınız kelimelerin ortak noktası aşağıdaki kutucukta gösterilmiştir.";
                break;
            // Both button names are wrapped in the same color tag as in the swipe tutorial, and
            // they repeat the search and shuffle labels as separate text, so renaming those labels
            // does not change this message.
            case "tutorialhint":
                returnVal = "Burada size yardımcı olacak ipuçları var. <color=#ec8bf5>BUL</color> tuşu aranan kelimenin harflerini gösterir. <color=#ec8bf5>KARIŞTIR</color> tuşu bulmacanın harflerini tekrar düzenler.";
                break;
            case "tutorialbucket":
                returnVal = "Cevaplar dışında bulmacada bulduğunuz ekstra kelimeler kovaya birikir ve size altın kazandırır.";
                break;
            case "tutorialnoads":
                returnVal = "Mağazadan reklamları kaldırabilirsiniz.";
                break;
            case "retentionTitle":
                returnVal = "Hoşgeldiniz";
                break;
            case "retentionGift":
                returnVal = "100 altınınız burada.";
                break;
            case "share":
                returnVal = "PAYLAŞ";
                break;
            case "whatsappshareinfo":
                returnVal = "Eğer uygulamayı beğendiyseniz arkadaşlarınızla paylaşın, 100 altın sizin olsun!";
                break;
            case "cancel":
                returnVal = "İptal";
                break;
            case "thankyou":
                returnVal = "Teşekkürler";
                break;
            // The two trailing line breaks leave a blank line before whatever a caller adds after
            // this text, so anything appended starts on its own paragraph.
            case "whatsappshare":
                returnVal = "Bu oyunu sen de denemelisin.\n\n";
                break;
            case "nice":
                returnVal = "Güzel";
                break;
            case "great":
                returnVal = "Süper";
                break;
            case "wonderful":
                returnVal = "Harika";
                break;
            case "perfect":
                returnVal = "Mükemmel";
                break;
            // Month names are returned in capital letters, in the same order as the keys, january
            // to december.
            case "january":
                returnVal = "OCAK";
                break;
            case "february":
                returnVal = "ŞUBAT";
                break;
            case "march":
                returnVal = "MART";
                break;
            case "april":
                returnVal = "NİSAN";
                break;
            case "may":
                returnVal = "MAYIS";
                break;
            case "june":
                returnVal = "HAZİRAN";
                break;
            case "july":
                returnVal = "TEMMUZ";
                break;
            case "august":
                returnVal = "AĞUSTOS";
                break;
            case "september":
                returnVal = "EYLÜL";
                break;
            case "october":
                returnVal = "EKİM";
                break;
            case "november":
                returnVal = "KASIM";
                break;
            case "december":
                returnVal = "ARALIK";
                break;
            case "dailyWarning":
                returnVal = "Bir sonraki bulmacayı oynamak için yarın yine gel.";
                break;
            case "dailypuzzle":
                returnVal = "GÜNLÜK BULMACA";
                break;
            case "new":
                returnVal = "YENİ";
                break;
            case "play":
                returnVal = "OYNA";
                break;
            case "update":
                returnVal = "LÜTFEN UYGULAMAYI GÜNCELLEYİNİZ!";
                break;
            case "onetimeoffertitle":
                returnVal = "Tek seferlik teklif";
                break;
            // The quantities in this offer text are fixed digits, not read from any coin key
            // above, so a change to the offer's contents needs this text edited to match.
            case "onetimeofferinfo":
                returnVal = "10000 Altın + Reklamları Kaldır\n + 20 Karıştır + 20 Bul";
                break;
            // Reached for any key not listed above, including null and the empty string, and also
            // the final answer for a StringsRU lookup whose key neither class defines. Callers can
            // only spot a miss by comparing against this exact text, so a real value of "error"
            // could not be told apart from a missing key.
            default:
                returnVal = "error";
                break;
        }

        // Single exit point: every case only assigns and breaks, so the value chosen by the switch
        // is the one returned.
        return returnVal;
    }
}
