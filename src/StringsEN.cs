/// <summary>
/// English table. getString maps a text key to its English string, and any key without a case here
/// goes to StringsTR.
/// </summary>
public class StringsEN {

public StringsEN(){}

	/// <summary>
	/// Looks the key up by exact, case-sensitive comparison: getString("coins") returns "Coins",
	/// while "Coins" or "coins " (trailing space) match no case and are passed on to StringsTR.
	/// </summary>
	public string getString(string key)
	{
		// Every case and the default branch assign result, so this starting value is never what
		// the method returns.
		string result = "";
		// A null key matches no case in a C# string switch and lands in the default branch, so it
		// goes to StringsTR instead of throwing here.
		switch(key)
		{
			case "app_name": result = "Word Surf"; break;
			case "notification_content": result = "How about solving new puzzles?"; break;
			case "search": result = "Search"; break;
			case "coins": result = "Coins"; break;
			case "shuffle": result = "Shuffle"; break;
			case "watch_video": result = "Watch a video, earn coins"; break;
			case "youarethechampion": result = "AWESOME!"; break;
			case "sonboluminfo": result = "Congratulations, you have completed all levels successfully. New levels will come with the next update. If you like, you can also restart the game."; break;
			case "start": result = "START"; break;
			case "language": result = "LANGUAGE"; break;
			case "settings": result = "SETTINGS"; break;
			case "music": result = "Music"; break;
			case "sound": result = "Sound"; break;
			case "notification": result = "Notification"; break;
			case "hello": result = "Hello"; break;
			case "loading": result = "loading..."; break;
			case "nocoins": result = "Not enough coins!"; break;
			case "complete": result = "COMPLETED"; break;
			case "skippedvideo": result = "You did not watch the whole video."; break;
			case "surprisegift": result = "SURPRISE GIFT"; break;
			case "congs1": result = "Congratulations!"; break;
			case "wordBucket": result = "WORD BUCKET"; break;
			case "wordsinfo": result = "Extra words fill the bucket"; break;
			case "words": result = "Words"; break;
			case "collect": result = "COLLECT"; break;
			case "pickgift": result = "Pick your surprise gift!"; break;
			case "anasayfa": result = "HOME"; break;
			case "yenidenbasla": result = "RESTART"; break;
			case "watch": result = "WATCH"; break;
			case "level": result = "LEVEL"; break;
			case "next": result = "NEXT"; break;
			case "shop": result = "SHOP"; break;
			case "removeads": result = "REMOVE ADS"; break;
			case "youhavepremium": result = "You have a premium account"; break;
			case "restore": result = "Restore purchases"; break;
			case "contribution": result = ""; break;
			case "hasbeenfound1": result = "The extra word"; break;
			case "hasbeenfound2": result = "has already been found"; break;
			case "feedback": result = "Feedback"; break;
			// Each " \n " escape breaks the text onto a new line wherever it is shown, leaving a
			// space at the end of one line and at the start of the next.
			case "rateinfo": result = "Would you take a few seconds to answer one question? \n You will get 100 coins as a gift!"; break;
			case "ratebasla": result = "Start"; break;
			case "ratelater": result = "Later"; break;
			case "ratesoru": result = "What is your overall impression of Word Surf?"; break;
			case "ratebegendim": result = "Very cool game"; break;
			case "rategelistirilebilir": result = "Educational game"; break;
			case "ratebegenmedim": result = "I did not like it"; break;
			// The two " \n " escapes split this into three lines, the same way as rateinfo.
			case "ratetebrikler": result = "Thank you for your feedback! \n Here are 100 coins for you. \n Would you please rate us in the store too?"; break;
			case "ratetebriklerbegenmedim": result = "Thank you for your feedback! \n Here are 100 coins for you."; break;
			case "oyla": result = "Rate us"; break;
			case "ok": result = "OK"; break;
			// The color tags are Unity rich-text markup: a text component with rich text on paints
			// RED in that colour, while one without it shows the tags as literal characters.
			case "tutorialswipe": result = "Welcome to Word Surf! Let’s start by swiping the word <color=#ec8bf5>RED</color>"; break;
			case "tutorialsubject": result = "The theme of the answers is shown below. All the words are related to it."; break;
			// The same colour markup applies to SEARCH and SHUFFLE here, so this string also
			// relies on rich text being enabled where it is shown.
			case "tutorialhint": result = "Here are the hints for you. <color=#ec8bf5>SEARCH</color> reveals a letter of an answer. <color=#ec8bf5>SHUFFLE</color> rearranges the letters."; break;
			case "tutorialbucket": result = "Words other than the answers fill the bucket and earn you coins."; break;
			case "tutorialnoads": result = "You can remove the ads in the shop."; break;
			case "retentionTitle": result = "Welcome"; break;
			case "retentionGift": result = "Here are 100 coins for you."; break;
			case "share": result = "SHARE"; break;
			case "whatsappshareinfo": result = "If you like the app, share it and get 100 coins!"; break;
			case "cancel": result = "Cancel"; break;
			case "thankyou": result = "Thank you"; break;
			// The two trailing newlines leave a blank line, so anything joined onto the end of
			// this string starts as a separate paragraph.
			case "whatsappshare": result = "You should try this game.\n\n"; break;
			case "nice": result = "Nice"; break;
			case "great": result = "Great"; break;
			case "wonderful": result = "Wonderful"; break;
			case "perfect": result = "Perfect"; break;
			case "onetimeoffertitle": result = "One-time offer"; break;
			// The \n puts the second part, starting with " + 20 Shuffle", on its own line.
			case "onetimeofferinfo": result = "10000 Coins + Remove Ads\n + 20 Shuffle + 20 Search"; break;

			// A new StringsTR is created for every key not listed above, and its getString result
			// is returned unchanged for that key, including for a null key.
			default: StringsTR ta = new StringsTR(); result = ta.getString(key); break;
		}
		return result;
	}
}
