/// <summary>
/// Separates the code of a source line from its comments, line by line, keeping track of a
/// /* */ comment that runs over several lines.
/// </summary>
internal static class cFormCommandsAndCodeDisplay
{
	public const string COMMENT = "//";

	private static bool inBlockComment;

	/// <summary>
	/// Starts a new text: no block comment is open.
	/// </summary>
	public static void ResetCommentState()
	{
		inBlockComment = false;
	}

	/// <summary>
	/// Leaves only the code of the line; the comments taken out go to comment, in order. Comments
	/// are the same in Java, so they need no conversion.
	/// </summary>
	public static void ConvertComment(ref string line, out string comment)
	{
		var code = new System.Text.StringBuilder();
		var comments = new System.Text.StringBuilder();
		bool[] notInLiteral = CodeText.CodeMask(line, true);
		int index = 0;
		while (index < line.Length)
		{
			if (inBlockComment)
			{
				int end = line.IndexOf("*/", index, System.StringComparison.Ordinal);
				int stop = end < 0 ? line.Length : end + 2;
				comments.Append(line, index, stop - index);
				inBlockComment = end < 0;
				index = stop;
				continue;
			}
			int start = index;
			while (start + 1 < line.Length && !(notInLiteral[start] && line[start] == '/' && (line[start + 1] == '/' || line[start + 1] == '*')))
				start++;
			if (start + 1 >= line.Length)
			{
				code.Append(line, index, line.Length - index);
				break;
			}
			code.Append(line, index, start - index);
			if (line[start + 1] == '/')
			{
				comments.Append(line, start, line.Length - start);
				break;
			}
			comments.Append("/*");
			inBlockComment = true;
			index = start + 2;
		}
		line = code.ToString().Trim();
		comment = comments.ToString();
	}
}
