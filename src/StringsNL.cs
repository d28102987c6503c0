/// <summary>
/// Turns UI text keys into Dutch strings: getString walks a single switch for an exact,
/// case-sensitive label and returns its literal. Keys without a label are forwarded to a new
/// StringsTR instance, and its result is returned unchanged, which gives a per-key fallback to that
/// class's text. The class has no fields, so every call is independent.
/// </summary>
public class StringsNL {

/// <summary>
/// No setup is required; the lookup uses nothing stored on the instance.
/// </summary>
public StringsNL(){}

	public string getString(string key)
	{
		// Always reassigned in the switch before it is returned.
		string result = "";
		// A null key matches no label and takes the default branch, so it is forwarded to
		// StringsTR like any other unknown key.
		switch(key)
		{
			case "app_name": result = "Woord Surf"; break;
			case "notification_content": result = "Hoe los je nieuwe puzzels op?"; break;
			case "search": result = "Zoeken"; break;
			case "coins": result = "Munten"; break;
			case "shuffle": result = "Wisselen"; break;
			case "watch_video": result = "Bekijk de video, Verdien munten"; break;
			case "youarethechampion": result = "GEWELDIG!"; break;
			case "sonboluminfo": result = "Gefeliciteerd, u heeft alle levels succesvol afgerond. Nieuwe levels zullen beschikbaar zijn op de volgende update. Als u verder wilt spelen kunt u het spel ook opnieuw starten."; break;
			case "start": result = "START"; break;
			case "language": result = "TAAL"; break;
			case "settings": result = "INSTELLINGEN"; break;
			case "music": result = "Muziek"; break;
			case "sound": result = "Geluid"; break;
			case "notification": result = "Kennisgeving"; break;
			case "hello": result = "Hallo"; break;
			case "loading": result = "laden..."; break;
			case "nocoins": result = "Niet voldoende munten!"; break;
			case "complete": result = "COMPLEET"; break;
			case "skippedvideo": result = "U heeft het bekijken van de video niet voltooid."; break;
			case "surprisegift": result = "VERASSINGSGESCHENK"; break;
			case "congs1": result = "Gefeliciteerd!"; break;
			case "wordBucket": result = "WOORD EMMER"; break;
			case "wordsinfo": result = "Andere woorden dan antwoorden vul de woord balk"; break;
			case "words": result = "Woord"; break;
			case "collect": result = "VERZAMELEN"; break;
			case "pickgift": result = "Kies uw verassingsgeschenk!"; break;
			case "anasayfa": result = "STARTPAGINA"; break;
			case "yenidenbasla": result = "HERSTARTEN"; break;
			case "watch": result = "BEKIJKEN"; break;
			case "level": result = "LEVEL"; break;
			case "next": result = "VOLGENDE"; break;
			case "shop": result = "WINKEL"; break;
			case "removeads": result = "ADVERTENTIES VERWIJDEREN"; break;
			case "youhavepremium": result = "U heeft een\u00A0premium account"; break;
			case "restore": result = "Herstel eerdere aankopen"; break;
			// Matched here, so this literal is returned and the fallback is not used for this key.
			case "contribution": result = ""; break;
			// First of two pieces; it ends in a space and the next begins without one, so anything
			// placed between them needs its own trailing separator from the joining code.
			case "hasbeenfound1": result = "Extra woord "; break;
			case "hasbeenfound2": result = "is reeds gevonden"; break;
            case "feedback": result = "Terugkoppeling"; break;
            case "rateinfo": result = "Heeft u een paar seconden tijd om een aantal vragen te beantwoorden? \n U krijgt 100 munten als cadeau!"; break;
            case "ratebasla": result = "Start"; break;
            case "ratelater": result = "Later"; break;
            case "ratesoru": result = "Hoe is uw impressie van Woord Surf?"; break;
            case "ratebegendim": result = "Super cool spel"; break;
            case "rategelistirilebilir": result = "Leerzaam spel"; break;
            case "ratebegenmedim": result = "Ik vond het niet leuk"; break;
            // Contains \n line breaks and a non-breaking space, both kept verbatim in the returned
            // text.
            case "ratetebrikler": result = "Bedankt voor uw feedback! \n Hier zijn 100 muinten voor u. \n Zou je ons in de winkel willen\u00A0beoordelen?"; break;
            case "ratetebriklerbegenmedim": result = "Bedankt voor uw feedback! \n Hier zijn 100 muinten voor u."; break;
            case "oyla": result = "Beoordeel ons"; break;
            case "ok": result = "Oke"; break;
            // The color tag is part of the returned string; no markup is processed in this class.
            case "tutorialswipe": result = "Welkom bij Woord Surf! Laten we beginnen te swipen op de woorden <color=#ec8bf5>OOST</color>"; break;
            case "tutorialsubject": result = "De categorie van de antwoorden zal beneden woorden getoond. Alle woorden zijn hier mee gerelateerd."; break;
            case "tutorialhint": result = "Hier zijn de aanwijzingen voor u. <color=#ec8bf5>ZOEKEN</color> zal de letters onthullen voor een antwoord. <color=#ec8bf5>WISSELEN</color> zal de letters opnieuw rangschikken."; break;
            case "tutorialbucket": result = "Woorden anders dan de antwoorden zal de emmer vullen en hier mee kan je ook munten verdienen."; break;
            case "tutorialnoads": result = "U kan advertenties in de winkel verwijderen."; break;
            case "retentionTitle": result = "Welkom"; break;
            case "retentionGift": result = "Hier zijn 100 munten"; break;
            case "share": result = "DELEN"; break;
            case "whatsappshareinfo": result = "Als je de app leuk vind, deel het en krijg 100 munten!"; break;
            case "cancel": result = "Annuleren"; break;
            case "thankyou": result = "Bedankt"; break;
            // Two trailing line breaks leave a blank line before any appended text.
            case "whatsappshare": result = "Je moet dit spel proberen\n\n"; break;
            case "nice": result = "Leuk"; break;
            case "great": result = "Mooi"; break;
            case "wonderful": result = "Geweldig"; break;
            case "perfect": result = "Perfect"; break;
			case "onetimeoffertitle": result = "Eenmalige aanbieding"; break;
			// The \n moves the second half of the offer, starting with " + ", onto its own line.
			case "onetimeofferinfo": result = "10000 Munten + Verwijder Advertenties\n + 20 Wisselen + 20 Zoeken"; break;
		
			// Unlisted keys land here; each one creates a StringsTR and returns its getString
			// output, so any key missing from this table shows that class's text instead.
			default: StringsTR ta = new StringsTR(); result = ta.getString(key); break;
		}
		return result;
	}
}
