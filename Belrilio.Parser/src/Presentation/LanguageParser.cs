namespace Belrilio.Parser.Presentation
{
	/// <summary>
	/// Reads the text of a form statement such as "label 'Ok' Sehr gut": the quoted key, followed
	/// by its translation when one is given.
	/// </summary>
	public class LanguageParser
	{
		/// <summary>
		/// The translation after the key at index, or else the key without its quotes.
		/// </summary>
		public string GetText(string[] tokens, int index)
		{
			if (tokens.Length > index + 1)
			{
				return string.Join(" ", tokens, index + 1, tokens.Length - index - 1);
			}
			return Data.DataHandler.RemoveQuotes(tokens[index]);
		}
	}
}
