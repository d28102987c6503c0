/// <summary>
/// Translates UI text keys to Italian through one switch in getString, returning the literal paired
/// with the key on an exact, case-sensitive match. Keys that match no label are delegated to a new
/// StringsTR instance, whose result is returned unchanged, so missing Italian text comes from that
/// class. The class has no fields, so results depend only on the key.
/// </summary>
public class StringsIT {

/// <summary>
/// No initialization is needed, as the class has no fields.
/// </summary>
public StringsIT(){}

	public string getString(string key)
	{
		// Placeholder only; every switch path replaces it before the return.
		string result = "";
		switch(key)
		{
			case "app_name": result = "Surf di Parole"; break;
			case "notification_content": result = "Che ne dici di risolvere dei puzzle nuovi?"; break;
			case "search": result = "Trova"; break;
			case "coins": result = "Monete d'oro"; break;
			case "shuffle": result = "Mescola"; break;
			case "watch_video": result = "Guarda il video, ottieni monete d'oro"; break;
			case "youarethechampion": result = "Fantastico!"; break;
			case "sonboluminfo": result = "Complimenti! Hai completato tutti i livelli con successo. L'aggiornamento arriva fra una settimana, scopri i nuovi livelli o ricomincia daccapo."; break;
			case "start": result = "INIZIA"; break;
			case "language": result = "LINGUA"; break;
			case "settings": result = "IMPOSTAZIONI"; break;
			case "music": result = "Musica"; break;
			case "sound": result = "Suono"; break;
			case "notification": result = "Notifica"; break;
			case "hello": result = "Ciao"; break;
			// The ellipsis here is one character, not three dots, so the string is shorter than
			// the dotted form used in some other tables.
			case "loading": result = "sta caricando…"; break;
			case "nocoins": result = "Monete d'oro insufficienti!"; break;
			case "complete": result = "COMPLETATO"; break;
			case "skippedvideo": result = "Non hai guardato tutto il video."; break;
			case "surprisegift": result = "REGALO A SORPRESA"; break;
			case "congs1": result = "Complimenti!"; break;
			case "wordBucket": result = "SECCHIELLO DI PAROLE"; break;
			case "wordsinfo": result = "Le parole oltre la risposta esatta, si riempiono il secchiello"; break;
			case "words": result = "Parola"; break;
			case "collect": result = "RACCOGLI"; break;
			case "pickgift": result = "Scegli il tuo regalo a sorpresa!"; break;
			case "anasayfa": result = "HOME"; break;
			case "yenidenbasla": result = "RICOMINCIA"; break;
			case "watch": result = "GUARDA"; break;
			case "level": result = "LIVELLO"; break;
			case "next": result = "AVANTI"; break;
			case "shop": result = "NEGOZIO"; break;
			case "removeads": result = "RIMUOVI LA PUBBLICITA"; break;
			case "youhavepremium": result = "Hai l'account Premium"; break;
			case "restore": result = "Scarica acquisti precedenti"; break;
			case "contribution": result = "A cura di Marta"; break;
			// Paired with the next key as two pieces of one message; the first ends in a space and
			// the second has none in front, so any other spacing at the join must come from the
			// caller.
			case "hasbeenfound1": result = "Già stata trovata "; break;
			case "hasbeenfound2": result = "come parola extra"; break;
            case "feedback": result = "Commenti"; break;
            // The \n breaks the question onto a new line; the coin reward is only stated in the
            // text, not granted here.
            case "rateinfo": result = "Hai due secondi per rispondere ad una domanda? \n Otterrai 100 monete d’oro come regalo!"; break;
            case "ratebasla": result = "Inizia"; break;
            case "ratelater": result = "Più tardi"; break;
            case "ratesoru": result = "Com’è la tua opinione generale su Surf di Parole?"; break;
            case "ratebegendim": result = "Gioco molto bello"; break;
            case "rategelistirilebilir": result = "Gioco educativo"; break;
            case "ratebegenmedim": result = "Non mi piace"; break;
            case "ratetebrikler": result = "Grazie per il commento! \n Eccoti 100 monete d’oro. \n Potresti valutarci anche in Play Store?"; break;
            case "ratetebriklerbegenmedim": result = "Grazie per il commento! \n Eccoti 100 monete d’oro."; break;
            case "oyla": result = "Valutaci"; break;
            case "ok": result = "Ok"; break;
            // The color tag is returned inside the string; getString leaves markup untouched, so
            // the component showing it decides how it appears.
            case "tutorialswipe": result = "Benvenuti a Surf di Parole! Cominciamo scorrendo la parola <color=#ec8bf5>BIANCO</color>"; break;
            case "tutorialsubject": result = "La tematica delle risposte sara visualizzata sotto. Tutte le parole hanno qualcosa in comune con quella."; break;
            case "tutorialhint": result = "Ecco gli aiuti. <color=#ec8bf5>CERCA</color> ti rivela una lettera esatta. <color=#ec8bf5>MISCHIA</color> riorganizza le lettere."; break;
            case "tutorialbucket": result = "Parole trovate oltre la risposta esatta si riempiranno il secchiello e così ottieni monete d’oro."; break;
            case "tutorialnoads": result = "Puoi rimuovere la pubblicita nella negozio."; break;
            case "retentionTitle": result = "Benvenuto"; break;
            case "retentionGift": result = "Eccoti 100 monete d’oro."; break;
            case "share": result = "CONDIVIDI"; break;
            case "whatsappshareinfo": result = "Se ti piace l'app, condividi e ricevi 100 monete!"; break;
            case "cancel": result = "Annulla"; break;
            case "thankyou": result = "Grazie"; break;
            // Keeps two trailing line breaks, leaving a blank line before any text appended later.
            case "whatsappshare": result = "Dovresti provare questo gioco.\n\n"; break;
            case "nice": result = "Bravo"; break;
            case "great": result = "Génial"; break;
            case "wonderful": result = "Fantastico"; break;
            case "perfect": result = "Perfetto"; break;
			case "onetimeoffertitle": result = "Offerta unica"; break;
			// A \n splits the offer into two lines; the quantities are plain text for display.
			case "onetimeofferinfo": result = "10000 Monete D'oro + Rimuovi Ads\n + 20 Mescola + 20 Trova"; break;
		
			// Null or any unlisted key ends up here; each miss allocates a StringsTR and returns
			// its getString value, so that class decides the outcome for keys this table does not
			// know.
			default: StringsTR ta = new StringsTR(); result = ta.getString(key); break;
		}
		// Single exit, returning either the matched text or the delegated text.
		return result;
	}
}
