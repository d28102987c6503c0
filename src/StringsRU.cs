using UnityEngine;

/// <summary>
/// Maps a key to its Russian text. Keys not listed here go to StringsTR, so the coin amounts, ad
/// unit identifiers and language labels resolve through this class too. A key missing from both
/// classes returns "error".
/// </summary>
public class StringsRU
{
    public StringsRU()
    {
    }

    /// <summary>
    /// Keys are matched by exact, case-sensitive string comparison, so "App_name" is not
    /// "app_name". A null key matches no case and goes to the default branch. From there StringsTR
    /// also lands in its default and returns "error".
    /// </summary>
    public string getString(string key)
    {
        // Every case and the default assign a value, so this initial empty string is never
        // returned as-is.
        string returnVal = "";

        switch (key)
        {
            // The game name stays "Word Surf" in Russian. It is also written directly into
            // ratesoru and tutorialswipe, so a rename must touch those entries too.
            case "app_name":
                returnVal = "Word Surf";
                break;
            case "notification_content":
                returnVal = "Xотите порешать новые головоломки?";
                break;
            case "search":
                returnVal = "Найти";//Find
                break;
            case "coins":
                returnVal = "Монета";//Coin
                break;
            case "shuffle":
                returnVal = "Перемешать";//Shuffle
                break;
            case "watch_video":
                returnVal = "Посмотрите видео и заработайте монеты";//Watch video earn coin
                break;
            case "youarethechampion":
                returnVal = "ПОТРЯСАЮЩЕ!";//You Are The Champion
                break;
            case "sonboluminfo":
                returnVal = "Поздравляем, вы успешно прошли все уровни! Новые уровни будут доступны со следующим обновлением. Если хотите, вы можете начать игру сначала.";
                break;
            case "start":
                returnVal = "НАЧАТЬ";//Start
                break;
            case "language":
                returnVal = "ЯЗЫК";//Language
                break;
            case "settings":
                returnVal = "НАСТРОЙКИ";//Settings
                break;
            case "music":
                returnVal = "Музыка";//Music
                break;
            case "sound":
                returnVal = "Звук";//Sound
                break;
            case "notification":
                returnVal = "Oповещение";//Notification
                break;
            case "hello":
                returnVal = "Привет";//Hi
                break;
            case "loading":
                returnVal = "загрузка…";//Loading...
                break;
            case "nocoins":
                returnVal = "Недостаточно монет!";//Не хватает денег!
                break;
            case "complete":
                returnVal = "ВЫПОЛНЕНО";//Done
                break;
            case "skippedvideo":
                returnVal = "Вы не посмотрели видео.";//Video'ya sonuna kadar bakmadınız.
                break;
            case "surprisegift":
                returnVal = "ПОДАРОК-СЮРПРИЗ";//Sürpriz hediye
                break;
            case "congs1":
                returnVal = "Поздравляем!";//Tebrikler
                break;
            case "wordBucket":
                returnVal = "ВЕДЁРКО СЛОВ";//Kelime Kovası
                break;
            case "wordsinfo":
                returnVal = "Слова, не относящиеся к теме, наполняют ведёрко";//Cevap dışındaki kelimeler kova çubuğunu doldurur
                break;
            case "words":
                returnVal = "Слово";//Kelimeler
                break;
            case "collect":
                returnVal = "СОБРАТЬ";//Toplamak
                break;
            case "pickgift":
                returnVal = "Выберите свой подарок-сюрприз!";//Sürpriz hediyenizi seçin!
                break;
            case "anasayfa":
                returnVal = "ГЛАВНАЯ";//Ana sayfa
                break;
            case "yenidenbasla":
                returnVal = "НАЧАТЬ ЗАНОВО";//Yeniden Başla
                break;
            case "watch":
                returnVal = "СМОТРЕТЬ";//İzle
                break;
            case "level":
                returnVal = "УРОВЕНЬ";//Seviye
                break;
            case "next":
                returnVal = "СЛЕДУЮЩИЙ";//İleri
                break;
            case "shop":
                returnVal = "МАГАЗИН";//Mağaza
                break;
            case "removeads":
                returnVal = "УБРАТЬ РЕКЛАМУ";//Reklamları Kaldır
                break;
            case "youhavepremium":
                returnVal = "У вас премиум аккаунт";//Premium hesabınız var
                break;
            case "restore":
                returnVal = "Восстановить предыдущие покупки";//Önceki Satın Alınanları Yükle
                break;
            // This explicit empty entry stops the Turkish fallback. Removing the case would not
            // leave the value empty: the key would return the Turkish entry instead, which is also
            // empty today.
            case "contribution":
                returnVal = "";
                break;
            // This value ends with a space and hasbeenfound2 does not. Any text placed after this
            // value depends on that trailing space.
            case "hasbeenfound1":
                returnVal = "Дополнительное слово ";//Ekstra kelime olarak
                break;
            case "hasbeenfound2":
                returnVal = "уже было найдено";//daha önce bulundu
                break;
            case "feedback":
                returnVal = "Отзыв";//Geribildirim
                break;
            case "rateinfo":
                // The 100 coins in this text is typed into the string. It does not read rateUsCoin
                // or ratecoin from StringsTR, so a change to the reward amount must be repeated
                // here. The same applies to ratetebrikler, ratetebriklerbegenmedim, retentionGift
                // and whatsappshareinfo.
                returnVal = "Не могли бы вы потратить пару секунд, чтобы ответить на вопрос? \n Вы получите 100 монет в подарок за ответ!";//Tek soruluk anketimizi cevaplamak için bir kaç saniyenizi alabilir miyiz? \n Hediye olarak 100 altın kazanacaksınız!
                break;
            case "ratebasla":
                returnVal = "Начать";//Başla
                break;
            case "ratelater":
                returnVal = "Позже";//Daha Sonra
                break;
            case "ratesoru":
                returnVal = "Каково ваше впечатление от Word Surf?";//Word Surf oyununu genel olarak nasıl buldunuz?
                break;
            case "ratebegendim":
                returnVal = "Очень классная игра";//Eğlenceli bir oyun
                break;
            case "rategelistirilebilir":
                returnVal = "Развивающая игра";//Eğitici bir oyun
                break;
            case "ratebegenmedim":
                returnVal = "Мне не понравилось";//Beğenmedim
                break;
            case "ratetebrikler":
                returnVal = "Спасибо за ваш отзыв! \n Вот ваши 100 монет. \n Не могли бы вы оценить нас в магазине приложений?";//Ankete katıldığınız için teşekkürler! \n 100 altın kazandınız \n Bizi markette de oylamak ister misiniz?
                break;
            case "ratetebriklerbegenmedim":
                returnVal = "Спасибо за ваш отзыв! \n Вот ваши 100 монет.";//Ankete katıldığınız için teşekkürler! \n 100 altın kazandınız.
                break;
            case "oyla":
                returnVal = "Оцените нас";//Oyla
                break;
            case "ok":
                returnVal = "Окей";//Tamam
                break;
            case "tutorialswipe":
                // The <color=#ec8bf5> and </color> tags are Unity rich-text markup. They must stay
                // balanced and spelled exactly, or the tags show up as literal text. The
                // highlighted word here differs from the Turkish entry, so each language names its
                // own word.
                returnVal = "Добро пожаловать в Word Surf! Давайте начнем, проведите пальцем по слову <color=#ec8bf5>ДОЖДЬ</color>";//Word Surf'e hoşgeldiniz! Harfler üzerinde parmağınızı kaydırıp <color=#ec8bf5>SEKER</color> kelimesini oluşturarak başlayalım.
                break;
            case "tutorialsubject":
                returnVal = "Тема слов будет показана внизу. Все скрытые слова связаны с этой темой.";//Bulmacada aradığınız kelimelerin ortak noktası aşağıdaki kutucukta gösterilmiştir.
                break;
            case "tutorialhint":
                // Both button names are highlighted with the same rich-text colour as the other
                // tutorial steps. Keep the opening and closing tags paired when editing.
                returnVal = "Вот ваши подсказки. Кнопка <color=#ec8bf5>НАЙТИ</color> покажет букву слова.  Кнопка <color=#ec8bf5>ПЕРЕМЕШАТЬ</color> расставит блоки с буквами";//Burada size yardımcı olacak ipuçları var. <color=#ec8bf5>BUL</color> tuşu aranan kelimenin harflerini gösterir. <color=#ec8bf5>KARISTIR</color> tuşu bulmacanın harflerini tekrar düzenler.
                break;
            case "tutorialbucket":
                returnVal = "Найденные слова, которые не относятся к теме, будут сложены в ведерко, и вы заработаете монеты";//Cevaplar dışında bulmacada bulduğunuz ekstra kelimeler kovaya birikir ve size altın kazandırır.
                break;
            case "tutorialnoads":
                returnVal = "Вы можете удалить рекламу в магазина.";//Mağazadan reklamları kaldırabilirsiniz.
                break;
            case "retentionTitle":
                returnVal = "Добро пожаловать";
                break;
            case "retentionGift":
                returnVal = "Вот ваши 100 монет";
                break;
            case "share":
                returnVal = "ПОДЕЛИТЬСЯ";//Paylaş
                break;
            case "whatsappshareinfo":
                returnVal = "Если вам нравится приложение, поделитесь и получите 100 монет!";//Eğer uygulamayı beğendiyseniz arkadaşlarınızla paylaşın, 100 altın sizin olsun!
                break;
            case "cancel":
                returnVal = "Отменить";//Iptal
                break;
            case "thankyou":
                returnVal = "Спасибо";//Teşekkürler
                break;
            case "whatsappshare":
                // The two trailing line breaks are part of the value. Anything joined after this
                // message starts two lines below it.
                returnVal = "Вы должны попробовать это.\n\n";//Bu oyunu sen de denemelisin.\n\n
                break;
            case "nice":
                returnVal = "Хорошо";//Güzel
                break;
            case "great":
                returnVal = "Отлично";//Süper
                break;
            case "wonderful":
                returnVal = "Прекрасно";//Harika
                break;
            case "perfect":
                returnVal = "Идеально";//Mükemmel
                break;
            case "january":
                returnVal = "ЯНВАРЬ";//Ocak
                break;
            case "february":
                returnVal = "ФЕВРАЛЬ";//Subat
                break;
            case "march":
                returnVal = "МАРТ";//Mart
                break;
            case "april":
                returnVal = "АПРЕЛЬ";//Nisan
                break;
            case "may":
                returnVal = "МАЙ";//Mayis
                break;
            case "june":
                returnVal = "ИЮНЬ";//Haziran
                break;
            case "july":
                returnVal = "ИЮЛЬ";//Temmuz
                break;
            case "august":
                returnVal = "АВГУСТ";//Agustos
                break;
            case "september":
                returnVal = "СЕНТЯБРЬ";//Eylül
                break;
            case "october":
                returnVal = "ОКТЯБРЬ";//Ekim
                break;
            case "november":
                returnVal = "НОЯБРЬ";//Kasim
                break;
            case "december":
                returnVal = "ДЕКАБРЬ";//Aralik
                break;
            case "dailyWarning":
                returnVal = "Возвращайся завтра, чтобы решить новую головоломку";//Bir sonraki bulmacayı oynamak için yarın yine gel.
                break;
            case "dailypuzzle":
                returnVal = "ЕЖЕДНЕВНАЯ ГОЛОВОЛОМКА";//Günlük Bulmaca
                break;
            case "new":
                returnVal = "НОВЫЙ";//Yeni
                break;
            case "play":
                returnVal = "ИГРАТЬ";//Oyna
                break;
            case "update":
                returnVal = "ПОЖАЛУЙСТА, ОБНОВИТЕ ПРИЛОЖЕНИЕ!";//Lütfen uygulamayı güncelleyiniz!
                break;
            case "onetimeoffertitle":
                returnVal = "Одноразовое предложение";//Tek seferlik teklif
                break;
            case "onetimeofferinfo":
                // The amounts in this offer text are written into the string and match the Turkish
                // offer. If the offer changes, both languages must be updated separately.
                returnVal = "10000 Монета + Убрать рекламу\n + 20 Перемешать + 20Найти";//10,000 Altın + Reklamları Kaldır\n + 20 Karıştır + 20 Bul
                break;
            default:
                // The fallback text is Turkish, whatever the local variable is called. A key added
                // only to StringsTR appears untranslated in the Russian UI. A new StringsTR is
                // built on each miss; it holds no state, so nothing carries over between calls.
                StringsTR en = new StringsTR();
                returnVal = en.getString(key);
                break;
        }

        return returnVal;
    }
}
