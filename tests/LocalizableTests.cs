using Xunit;

public class LocalizableTests
{
	// A label comes from the language's own table, a coin amount falls back to StringsTR, an unknown
	// key ends in StringsTR's "error"; a code without a table ("pt") answers from the English table.
	[Theory]
	[InlineData("fr", "language", "LANGUE")]
	[InlineData("fr", "levelCoin25", "25")]
	[InlineData("fr", "noSuchKey", "error")]
	[InlineData("en", "language", "LANGUAGE")]
	[InlineData("en", "levelCoin25", "25")]
	[InlineData("en", "noSuchKey", "error")]
	[InlineData("pt", "language", "LANGUAGE")]
	public void GetStringAnswersFromTheLanguagesTable(string language, string key, string expected)
	{
		Assert.Equal(expected, new Localizable().getString(key, language));
	}
}
