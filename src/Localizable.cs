/// <summary>
/// Answers a text key from the table of the given language code; a code without a table of its own
/// answers from the English table.
/// </summary>
public class Localizable {

	public string getString(string key, string language)
	{
		switch(language)
		{
			case "tr": return new StringsTR().getString(key);
			case "es": return new StringsES().getString(key);
			case "fr": return new StringsFR().getString(key);
			case "it": return new StringsIT().getString(key);
			case "ja": return new StringsJA().getString(key);
			case "nl": return new StringsNL().getString(key);
			case "ru": return new StringsRU().getString(key);
			case "de": return new StringsDE().getString(key);
			default: return new StringsEN().getString(key);
		}
	}
}
