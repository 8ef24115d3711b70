/// <summary>
/// Reads the name that starts at a position of a text.
/// </summary>
internal static class TagHandling
{
	/// <summary>
	/// The run of letters, digits and underscores from index on; empty when none starts there.
	/// </summary>
	public static string GetTagFromIndex(string text, int index)
	{
		int end = index;
		while (end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_'))
			end++;
		return text.Substring(index, end - index);
	}
}
