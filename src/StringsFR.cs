/// <summary>
/// Resolves a UI text key to French text: getString compares the key with each case label by exact
/// ordinal match and returns the literal of the one that fits. A key with no label here is
/// forwarded to a newly created StringsTR, and its answer is returned as is, so French text falls
/// back to that class key by key. Nothing is stored between calls.
/// </summary>
public class StringsFR {

/// <summary>
/// Parameterless and empty; getString uses no instance data, so any instance gives the same
/// answers.
/// </summary>
public StringsFR(){}

	public string getString(string key)
	{
		// Overwritten on every path through the switch before it is returned.
		string result = "";
		// Matching is case-sensitive and exact, so "level" returns "NIVEAU", but "level " with a
		// trailing space goes to the fallback.
		switch(key)
		{
			case "app_name": result = "Surf des Mots"; break;
			case "notification_content": result = "Que diriez-vous de résoudre de nouvelles énigmes?"; break;
			case "search": result = "Trouve"; break;
			case "coins": result = "Pièce d'or"; break;
			case "shuffle": result = "Mélanger"; break;
			case "watch_video": result = "Regardez une vidéo, gagnez des pièces d'or"; break;
			case "youarethechampion": result = "MAGNIFIQUEL!"; break;
			case "sonboluminfo": result = "Félicitations, vous avez terminé tous les niveaux avec succès. La nouvelle mise à jour arrivera dans une semaine, vous pourrez jouer les nouveaux niveuax ou vous pourrez rejouer le jeu si vous le souhaitez."; break;
			case "start": result = "COMMENCER"; break;
			case "language": result = "LANGUE"; break;
			case "settings": result = "PARAMETRES"; break;
			case "music": result = "Musique"; break;
			case "sound": result = "Son"; break;
			case "notification": result = "Notification"; break;
			case "hello": result = "Bonjour"; break;
			case "loading": result = "chargement..."; break;
			case "nocoins": result = "Pas assez de pièces d'or!"; break;
			case "complete": result = "TERMINER"; break;
			case "skippedvideo": result = "Vous n'avez pas regardé l'entièreté de la vidéo"; break;
			case "surprisegift": result = "CADEAU SURPISE"; break;
			case "congs1": result = "Félicitation!"; break;
			case "wordBucket": result = "SCEAU DE MOT"; break;
			case "wordsinfo": result = "Les autres mot remplissent le sceau"; break;
			case "words": result = "Mot"; break;
			case "collect": result = "RAMASSER"; break;
			case "pickgift": result = "Choisissez votre cadeau!"; break;
			case "anasayfa": result = "ACCUEIL"; break;
			case "yenidenbasla": result = "RECOMMENCER"; break;
			case "watch": result = "REGARDER"; break;
			case "level": result = "NIVEAU"; break;
			case "next": result = "SUIVANT"; break;
			case "shop": result = "MAGASIN"; break;
			case "removeads": result = "ENLEVER LES PUBS"; break;
			case "youhavepremium": result = "Vous avez un compte premium"; break;
			case "restore": result = "Recharger mes achats"; break;
			// Matching this label returns its literal directly; only keys with no label at all
			// reach StringsTR.
			case "contribution": result = ""; break;
			// The first half ends with a space and the second half starts without one; any text
			// placed between them, and any separator it needs, comes from the code that joins
			// them.
			case "hasbeenfound1": result = "Mot extra "; break;
			case "hasbeenfound2": result = "déjà trouvé"; break;
            case "feedback": result = "Retour d'information"; break;
            case "rateinfo": result = "Prendriez-vous quelques secondes pour répondre à une question? \n Vous recevrez 100 pièces d'or en cadeau!"; break;
            case "ratebasla": result = "Commencer"; break;
            case "ratelater": result = "Plus tard"; break;
            case "ratesoru": result = "Quelle est votre impression générale sur Surf Des Mots?"; break;
            case "ratebegendim": result = "Jeu très cool"; break;
            case "rategelistirilebilir": result = "Jeu éducatif"; break;
            case "ratebegenmedim": result = "Je n'ai pas aimé"; break;
            // Three lines separated by \n, with a space on each side of every break, so the second
            // and third lines begin with a space.
            case "ratetebrikler": result = "Merci pour vos commentaires! \n Voici 100 pièces d'or pour vous. \n Souhaitez-vous s'il vous plaît aussi nous évaluer dans le magasin?"; break;
            case "ratetebriklerbegenmedim": result = "Merci pour vos commentaires! \n Voici 100 pièces d'or pour vous."; break;
            case "oyla": result = "Évaluez-nous"; break;
            case "ok": result = "D'accord"; break;
            // The trailing space after the closing color tag is kept, and the tag itself is passed
            // through untouched for the display to interpret.
            case "tutorialswipe": result = "Bienvenue sur Surf Des Mots! Commençons par balayer le mot <color=#ec8bf5>JAUNE</color> "; break;
            case "tutorialsubject": result = "Le thème des réponses sera indiqué ci-dessous. Tous les mots sont liés avec elle."; break;
            case "tutorialhint": result = "Voici les astuces pour vous. <color=#ec8bf5>RECHERCHE</color> révélera la lettre d'une réponse. <color=#ec8bf5>SHUFFLE</color> arrangera les carreaux (lettres)"; break;
            case "tutorialbucket": result = "Les autres mots remplissent le seau et vous pouvez gagner des pièces d'or."; break;
            case "tutorialnoads": result = "Vous pouvez enlever des pubs dans la magasin."; break;
            case "retentionTitle": result = "Bienvenu"; break;
            case "retentionGift": result = "Voici 100 pièces d'or pour vous."; break;
            case "share": result = "PARTAGER"; break;
            case "whatsappshareinfo": result = "Si vous aimez l'application, partagez et obtenez 100 pièces!"; break;
            case "cancel": result = "Annuler"; break;
            case "thankyou": result = "Je vous remercie"; break;
            // Ends in two line breaks, so text appended after it starts after a blank line.
            case "whatsappshare": result = "Tu devrais essayer ce jeu.\n\n"; break;
            case "nice": result = "Agréable"; break;
            case "great": result = "Génial"; break;
            case "wonderful": result = "Merveilleux"; break;
            case "perfect": result = "Parfait"; break;
			case "onetimeoffertitle": result = "Offre unique"; break;
			// The \n inside makes the offer text two lines, the second beginning with " + "; all
			// the numbers are display text only.
			case "onetimeofferinfo": result = "10000 Pièces D'or + Supprimer Les Pubs\n + 20 Mélanger + 20 Trouve"; break;
		
			// Reached by null and by any unlisted or differently cased key; a new StringsTR is
			// allocated for each miss, and its getString return value is passed straight back.
			default: StringsTR ta = new StringsTR(); result = ta.getString(key); break;
		}
		// Returns the matched French literal or the StringsTR value.
		return result;
	}
}
