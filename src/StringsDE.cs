/// <summary>
/// German table. getString maps a text key to its German string, and any key without a case here
/// goes to StringsTR.
/// </summary>
public class StringsDE {

public StringsDE(){}

	/// <summary>
	/// Lookup is an exact, case-sensitive match on the key, so "Level" does not hit "level" and
	/// goes to the default.
	/// </summary>
	public string getString(string key)
	{
		// The default always assigns, so this starting value is returned only for a case that sets
		// it.
		string result = "";
		switch(key)
		{
			// The app name is also used inside "ratesoru" and the tutorial text, so a rename must
			// change those strings too.
			case "app_name": result = "Wort Surf"; break;
			case "notification_content": result = "Wie wäre es mit neuen Rätseln?"; break;
			case "search": result = "Suchen"; break;
			case "coins": result = "Münzen"; break;
			case "shuffle": result = "Mischen"; break;
			case "watch_video": result = "Video ansehen, Münzen verdienen"; break;
			case "youarethechampion": result = "GROSSARTIG!"; break;
			case "sonboluminfo": result = "Herzlichen Glückwunsch, du hast alle Level erfolgreich abgeschlossen. Neue Level kommen mit dem nächsten Update. Wenn du möchtest, kannst du das Spiel auch neu starten."; break;
			case "start": result = "START"; break;
			case "language": result = "SPRACHE"; break;
			case "settings": result = "EINSTELLUNGEN"; break;
			case "music": result = "Musik"; break;
			case "sound": result = "Ton"; break;
			case "notification": result = "Benachrichtigung"; break;
			case "hello": result = "Hallo"; break;
			case "loading": result = "wird geladen..."; break;
			case "nocoins": result = "Nicht genug Münzen!"; break;
			case "complete": result = "ABGESCHLOSSEN"; break;
			case "skippedvideo": result = "Du hast das Video nicht vollständig angesehen."; break;
			case "surprisegift": result = "ÜBERRASCHUNGSGESCHENK"; break;
			case "congs1": result = "Glückwunsch!"; break;
			case "wordBucket": result = "WORTEIMER"; break;
			case "wordsinfo": result = "Extrawörter füllen den Eimer"; break;
			case "words": result = "Wörter"; break;
			case "collect": result = "EINSAMMELN"; break;
			case "pickgift": result = "Wähle dein Überraschungsgeschenk!"; break;
			case "anasayfa": result = "STARTSEITE"; break;
			case "yenidenbasla": result = "NEU STARTEN"; break;
			case "watch": result = "ANSEHEN"; break;
			case "level": result = "LEVEL"; break;
			case "next": result = "WEITER"; break;
			case "shop": result = "SHOP"; break;
			case "removeads": result = "WERBUNG ENTFERNEN"; break;
			case "youhavepremium": result = "Du hast ein Premium-Konto"; break;
			case "restore": result = "Käufe wiederherstellen"; break;
			// This key has its own case, so it answers here with an empty text instead of falling
			// through to StringsTR.
			case "contribution": result = ""; break;
			case "hasbeenfound1": result = "Das Extrawort"; break;
			case "hasbeenfound2": result = "wurde schon gefunden"; break;
			case "feedback": result = "Rückmeldung"; break;
			// "\n" breaks the line inside one Text, and the spaces around it stay in the output.
			case "rateinfo": result = "Hast du ein paar Sekunden Zeit, um eine Frage zu beantworten? \n Du bekommst 100 Münzen geschenkt!"; break;
			case "ratebasla": result = "Los geht's"; break;
			case "ratelater": result = "Später"; break;
			case "ratesoru": result = "Wie gefällt dir Wort Surf insgesamt?"; break;
			case "ratebegendim": result = "Sehr cooles Spiel"; break;
			case "rategelistirilebilir": result = "Lehrreiches Spiel"; break;
			case "ratebegenmedim": result = "Hat mir nicht gefallen"; break;
			case "ratetebrikler": result = "Danke für deine Rückmeldung! \n Hier sind 100 Münzen für dich. \n Würdest du uns bitte auch im Store bewerten?"; break;
			case "ratetebriklerbegenmedim": result = "Danke für deine Rückmeldung! \n Hier sind 100 Münzen für dich."; break;
			case "oyla": result = "Bewerte uns"; break;
			case "ok": result = "OK"; break;
			// The <color> tags are markup inside the string. They tint a word only where the Text
			// shows rich text, and they must stay balanced when the text is edited.
			case "tutorialswipe": result = "Willkommen bei Wort Surf! Wische zuerst über das Wort <color=#ec8bf5>ROT</color>"; break;
			case "tutorialsubject": result = "Das Thema der Antworten steht unten. Alle Wörter gehören dazu."; break;
			// The tinted words repeat the "search" and "shuffle" entries in capitals. Changing
			// those entries does not update this text.
			case "tutorialhint": result = "Hier sind deine Hilfen. <color=#ec8bf5>SUCHEN</color> zeigt einen Buchstaben einer Antwort. <color=#ec8bf5>MISCHEN</color> ordnet die Buchstaben neu an."; break;
			case "tutorialbucket": result = "Wörter, die keine Antworten sind, füllen den Eimer und bringen dir Münzen."; break;
			case "tutorialnoads": result = "Im Shop kannst du die Werbung entfernen."; break;
			case "retentionTitle": result = "Willkommen"; break;
			case "retentionGift": result = "Hier sind 100 Münzen für dich."; break;
			case "share": result = "TEILEN"; break;
			case "whatsappshareinfo": result = "Wenn dir die App gefällt, teile sie und erhalte 100 Münzen!"; break;
			case "cancel": result = "Abbrechen"; break;
			case "thankyou": result = "Danke"; break;
			// The two trailing newlines leave a blank line before whatever is appended after this
			// text.
			case "whatsappshare": result = "Du solltest dieses Spiel ausprobieren.\n\n"; break;
			case "nice": result = "Schön"; break;
			case "great": result = "Super"; break;
			case "wonderful": result = "Wunderbar"; break;
			case "perfect": result = "Perfekt"; break;
			case "onetimeoffertitle": result = "Einmaliges Angebot"; break;
			case "onetimeofferinfo": result = "10000 Münzen + Werbung Entfernen\n + 20 Mischen + 20 Suchen"; break;

			// A key with no case here gets StringsTR's string, not English, and a new StringsTR is
			// made on each such call. Localizable's English default applies only to unknown
			// language codes.
			default: StringsTR ta = new StringsTR(); result = ta.getString(key); break;
		}
		return result;
	}
}
