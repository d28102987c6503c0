/// <summary>
/// Maps a UI text key to its Spanish string by exact, case-sensitive match in one switch, and
/// returns a literal for each key it lists. Any other key, including a differently cased one, is
/// passed to a new StringsTR, and that object's getString result is returned unchanged, so that
/// class supplies text this table lacks. No state is kept, so calls may come in any order and any
/// instance gives the same answers.
/// </summary>
public class StringsES {

public StringsES(){}
                          
	/// <summary>
	/// For example "shop" yields "TIENDA", whereas "Shop" matches no case and falls through to the
	/// StringsTR lookup.
	/// </summary>
	public string getString(string key)
	{
		// Each case and the default branch assign result before breaking, so this starting value
		// never reaches the return.
		string result = "";
		switch(key)
		{
			case "app_name": result = "Surfea Palabras"; break;
			case "notification_content": result = "How about solving new puzzles?"; break;
			case "search": result = "Busca"; break;
			case "coins": result = "Monedas"; break;
			case "shuffle": result = "Mezclar"; break;
			case "watch_video": result = "Mirar video, Ganar monedas"; break;
			case "youarethechampion": result = "Genial"; break;
			case "sonboluminfo": result = "Enhorabuena, has completado todos los niveles con éxito. Nuevos niveles disponibles en la siguiente actualización. Si lo deseas, también puedes reiniciar el juego."; break;
			case "start": result = "EMPEZAR"; break;
			case "language": result = "IDIOMA"; break;
			case "settings": result = "AJUSTES"; break;
			case "music": result = "Música"; break;
			case "sound": result = "Sonido"; break;
			case "notification": result = "Notificación"; break;
			case "hello": result = "Hola"; break;
			case "loading": result = "cargando..."; break;
			case "nocoins": result = "Monedas insuficientes!"; break;
			case "complete": result = "Completado"; break;
			case "skippedvideo": result = "No has completado el video."; break;
			case "surprisegift": result = "REGALO SORPRESA."; break;
			case "congs1": result = "Enhorabuena!"; break;
			case "wordBucket": result = "CUBO DE PALABRAS"; break;
			case "wordsinfo": result = "Palabras extra llenan el cubo"; break;
			case "words": result = "Palabra"; break;
			case "collect": result = "RECOGER"; break;
			case "pickgift": result = "Escoge tu regalo sorpresa!"; break;
			case "anasayfa": result = "INICIO"; break;
			case "yenidenbasla": result = "REINICIAR"; break;
			case "watch": result = "VER"; break;
			case "level": result = "NIVEL"; break;
			case "next": result = "SIGUIENTE"; break;
			case "shop": result = "TIENDA"; break;
			case "removeads": result = "QUITAR ANUNCIOS"; break;
			case "youhavepremium": result = "Tienes una cuenta premium"; break;
			case "restore": result = "Recuperar compras"; break;
			// A listed key counts as a match whatever its value, so this literal is returned and
			// StringsTR is not asked.
			case "contribution": result = ""; break;
			// This key and the next are two halves of one message, with no space at the joining
			// edge, so code that joins them must supply any spacing itself.
			case "hasbeenfound1": result = "Ya se ha encontrado la palabra"; break;
			case "hasbeenfound2": result = "extra"; break;
            case "feedback": result = "Feedback"; break;
            // The \n splits the prompt across lines; the coin amount is only text, as nothing in
            // this class awards coins.
            case "rateinfo": result = "Dedicarías unos segundos a contestar una pregunta? \n Conseguirás 100 monedas de premio!"; break;
            case "ratebasla": result = "Empezar"; break;
            case "ratelater": result = "Después"; break;
            case "ratesoru": result = "Cuál es tu impresión general sobre Surfea Palabras?"; break;
            case "ratebegendim": result = "Juego muy chulo"; break;
            case "rategelistirilebilir": result = "Juego educativo"; break;
            case "ratebegenmedim": result = "No me gustó"; break;
            case "ratetebrikler": result = "Gracias por tu feedback! \n Aquí tienes 100 monedas. \n Podrías por favor evaluarnos en la store?"; break;
            case "ratetebriklerbegenmedim": result = "Gracias por tu feedback! \n Aquí tienes 100 monedas."; break;
            case "oyla": result = "Evalúanos"; break;
            case "ok": result = "Ok"; break;
            // The color tag travels inside the returned string; getString does no markup handling,
            // so how it looks depends on the text display that shows it.
            case "tutorialswipe": result = "Welcome to Surfea Palabras! Let’s start by swiping the word <color=#ec8bf5>VERANO</color>"; break;
            case "tutorialsubject": result = "The theme of the answers will be shown below. All the words are related with it."; break;
            case "tutorialhint": result = "Here are the hints for you. <color=#ec8bf5>SEARCH</color> will reveal the letter of an answer. <color=#ec8bf5>SHUFFLE</color> will arrange the tiles(letters)"; break;
            case "tutorialbucket": result = "Words other than answer fill the bucket and you can earn coins"; break;
            case "tutorialnoads": result = "Puede quitar los anuncios en la tienda."; break;
            case "retentionTitle": result = "Bienvenido"; break;
            case "retentionGift": result = "Aquí tienes 100 monedas."; break;
            case "share": result = "COMPARTIR"; break;
            case "whatsappshareinfo": result = "Si te gusta la aplicación, comparte y consigue 100 monedas!"; break;
            case "cancel": result = "Cancelar"; break;
            case "thankyou": result = "Gracias"; break;
            // Both trailing line breaks stay in the result, so text appended later begins two
            // lines below.
            case "whatsappshare": result = "Debe tratar de este juego.\n\n"; break;
            case "nice": result = "Súper"; break;
            case "great": result = "Genial"; break;
            case "wonderful": result = "Maravilloso"; break;
            case "perfect": result = "Perfecto"; break;
			case "onetimeoffertitle": result = "Oferta única"; break;
			case "onetimeofferinfo": result = "10000 Monedas + Quitar Anuncios\n + 20 Mezclar + 20 Busca"; break;
		
			// Unmatched keys, null among them, land here; a StringsTR is built on each such call,
			// and its getString decides what callers get for keys unknown to this table.
			default: StringsTR ta = new StringsTR(); result = ta.getString(key); break;
		}
		return result;
	}
}
