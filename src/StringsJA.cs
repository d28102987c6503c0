/// <summary>
/// Supplies Japanese text for UI keys: getString switches on the exact key and returns the Japanese
/// literal for a listed key. Any unlisted key goes to a new StringsTR, and its result is returned
/// unchanged, so that class provides any text missing here. No state is held across calls.
/// </summary>
public class StringsJA {

/// <summary>
/// Empty constructor; getString reads no instance data.
/// </summary>
public StringsJA(){}

	public string getString(string key)
	{
		// Replaced on each path through the switch before returning.
		string result = "";
		switch(key)
		{
			case "app_name": result = "ワードサーフ"; break;
			// Listed keys return their literal as it is; this one is matched here, so StringsTR is
			// not consulted for it.
			case "notification_content": result = ""; break;
			case "search": result = "サーチ"; break;
			case "coins": result = "コイン"; break;
			case "shuffle": result = "シャッフル"; break;
			case "watch_video": result = "ビデオを見て、コインを集めよう"; break;
			case "youarethechampion": result = "すばらしい！"; break;
			case "sonboluminfo": result = "おめでとうございます、あなたはすべてのレベルをクリアしました！\u3000新しいレベルは次のアップデートで利用可能となります。\u3000ゲームをリスタートする事も可能です。"; break;
			case "start": result = "スタート"; break;
			case "language": result = "言語"; break;
			case "settings": result = "設定"; break;
			case "music": result = "音楽"; break;
			case "sound": result = "サウンド"; break;
			case "notification": result = "通知"; break;
			case "hello": result = "こんにちわ"; break;
			case "loading": result = "読み込み中…"; break;
			case "nocoins": result = "コインが足りません！"; break;
			case "complete": result = "コンプリート"; break;
			case "skippedvideo": result = "まだビデオを見ていません"; break;
			case "surprisegift": result = "サプライズギフト"; break;
			case "congs1": result = "おめでとう！"; break;
			case "wordBucket": result = "ワードバケツ"; break;
			case "wordsinfo": result = "答え以外の単語を見つけるとバケツに溜まる"; break;
			case "words": result = "言葉"; break;
			case "collect": result = "正解"; break;
			case "pickgift": result = "サプライズギフトを受け取ろう！"; break;
			case "anasayfa": result = "ホームページ"; break;
			case "yenidenbasla": result = "リスタート"; break;
			case "watch": result = "見る"; break;
			case "level": result = "レベル"; break;
			case "next": result = "次へ"; break;
			case "shop": result = "ショップ"; break;
			case "removeads": result = "広告を外す"; break;
			case "youhavepremium": result = "あなたはプレミアムアカウントを持っています"; break;
			case "restore": result = "前の買い物を取り消す"; break;
			case "contribution": result = ""; break;
			// This piece opens a corner-bracket quote that the next key's piece closes, so text
			// placed between the two by the joining code appears quoted.
			case "hasbeenfound1": result = "追加ワード『"; break;
			case "hasbeenfound2": result = "』は既に見つかっています"; break;
            case "feedback": result = "フィードバック"; break;
            case "rateinfo": result = "簡単な質問に答えて頂けますか？ \n 100コインをプレゼントします!"; break;
            case "ratebasla": result = "スタート"; break;
            case "ratelater": result = "後で"; break;
            case "ratesoru": result = "ワードサーフの印象はどうでしたか？"; break;
            case "ratebegendim": result = "本当にクールなゲーム"; break;
            case "rategelistirilebilir": result = "教育的なゲーム"; break;
            case "ratebegenmedim": result = "つまらない"; break;
            // Lines are split by \n with spaces around each break, so the second and third lines
            // start with a space.
            case "ratetebrikler": result = "フィードバックありがとうございます！ \n 100コインを差し上げます。 \n ストアの評価もお願いします。?"; break;
            case "ratetebriklerbegenmedim": result = "フィードバックありがとうございます！ \n 100コインを差し上げます。"; break;
            case "oyla": result = "評価"; break;
            case "ok": result = "Ok"; break;
            // The color tag wraps the word to swipe and is returned as is for the display to
            // interpret.
            case "tutorialswipe": result = "ワードサーフへようこそ！ 先ず初めに <color=#ec8bf5>ぴーなっつ</color> をスワイプしてみましょう"; break;
            case "tutorialsubject": result = "お題は下に表示されます。全ての言葉はお題に関係しています。"; break;
            case "tutorialhint": result = "ヒントです. <color=#ec8bf5>サーチ</color> は答えの一部を明らかにします. <color=#ec8bf5>シャッフル</color> はブロック（文字）を再配置します"; break;
            case "tutorialbucket": result = "答え以外の単語はバケツを満たして、コインを稼ぐ事が出来ます"; break;
            case "tutorialnoads": result = "ショップから広告を削除する"; break;
            case "retentionTitle": result = "ようこそ"; break;
            case "retentionGift": result = "100コインを差し上げます。"; break;
            case "share": result = "シェア"; break;
            case "whatsappshareinfo": result = "あなたがアプリが好きなら、共有して100コインを入手！"; break;
            case "cancel": result = "キャンセル"; break;
            case "thankyou": result = "ありがとうございました"; break;
            case "whatsappshare": result = "あなたはこれを試すべきです。\n\n"; break;
            case "nice": result = "ナイス"; break;
            case "great": result = "グレート"; break;
            case "wonderful": result = "すばらしい"; break;
            case "perfect": result = "完全"; break;
			case "onetimeoffertitle": result = "ワンタイムオファー"; break;
			case "onetimeofferinfo": result = "10000 コイン + 広告を削除\n + 20 シャッフル + 20 サーチ"; break;
		
			// Null or unlisted keys reach this branch; a fresh StringsTR handles each of them, and
			// its getString result becomes this method's return value.
			default: StringsTR ta = new StringsTR(); result = ta.getString(key); break;
		}
		return result;
	}
}
