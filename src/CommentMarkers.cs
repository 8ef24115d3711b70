/// <summary>
/// The line-comment marker that every pass uses, and the splitting and commenting-out built on it.
/// This class holds the marker and the logic; _g319 (A), Copyright_LorriVik_g321 (D),
/// CommentTokens and LineComments are other names for them and refer here.
/// </summary>
internal static class CommentHelper
{
	/// <summary>
	/// A line that starts with this is a comment line that the passes leave as it is; a split-off
	/// trailing comment is written back after it.
	/// </summary>
	public const string CommentStart = "//";

	/// <summary>
	/// The marker as LambdaConverter tests for comment lines.
	/// </summary>
	public const string Placeholder = CommentStart;

	/// <summary>
	/// The marker LambdaConverter writes before a trailing comment it moves.
	/// </summary>
	public const string GeneratedCommentMarker = CommentStart;

	/// <summary>
	/// The line commented out at its own indentation: indentation, marker, then the trimmed text.
	/// </summary>
	public static string CommentOut(string line)
	{
		string text = line.TrimStart();
		return line.Substring(0, line.Length - text.Length) + CommentStart + text.TrimEnd();
	}

	/// <summary>
	/// Splits off a trailing "//" comment that is outside string and char literals. The comment is
	/// returned without its marker, and the code before it loses its trailing white space; with no
	/// comment, the line is kept and the comment is "".
	/// </summary>
	public static void SplitTrailingComment(ref string line, out string comment)
	{
		int commentIndex = IndexOfLineComment(line);
		if (commentIndex < 0)
		{
			comment = "";
			return;
		}
		comment = line.Substring(commentIndex + CommentStart.Length);
		line = line.Substring(0, commentIndex).TrimEnd();
	}

	/// <summary>
	/// StatementConverter's name for SplitTrailingComment.
	/// </summary>
	public static void SplitComment(ref string line, out string comment)
	{
		SplitTrailingComment(ref line, out comment);
	}

	/// <summary>
	/// Index of the first "//" that starts a comment: not inside a string or char literal and not
	/// inside a /* */ comment closed on the same line. -1 when there is none.
	/// </summary>
	private static int IndexOfLineComment(string line)
	{
		int index = 0;
		while (index < line.Length)
		{
			int end = CodeText.SkipLiteralOrComment(line, index, out _);
			if (end == index)
			{
				index++;
			}
			else if (line[index] == '/' && line[index + 1] == '/')
			{
				return index;
			}
			else
			{
				index = end;
			}
		}
		return -1;
	}

	/// <summary>
	/// When a C# string or char literal starts at index, the index just past its closing quote,
	/// or the text length if it is not closed on this text. -1 when no literal starts there.
	/// </summary>
	internal static int EndOfLiteral(string text, int index)
	{
		int end = CodeText.SkipLiteralOrComment(text, index, out _);
		return end > index && text[index] != '/' ? end : -1;
	}
}

/// <summary>
/// The main pass's name for the comment helpers (A numbering); every member refers to
/// CommentHelper.
/// </summary>
internal static class _g319
{
	public const string Copyright_LorriVik_g321 = CommentHelper.CommentStart;

	/// <summary>
	/// Splits off the trailing comment, without its marker.
	/// </summary>
	public static void _g328(ref string line, out string trailingComment)
	{
		CommentHelper.SplitTrailingComment(ref line, out trailingComment);
	}

	/// <summary>
	/// The line commented out at its own indentation.
	/// </summary>
	public static string _g330(string line)
	{
		return CommentHelper.CommentOut(line);
	}
}

/// <summary>
/// The D rewriter's name for the comment marker.
/// </summary>
internal static class Copyright_LorriVik_g321
{
	public const string _g323 = CommentHelper.CommentStart;
}

/// <summary>
/// The final pass's name for the comment marker and the trailing-comment split.
/// </summary>
internal static class CommentTokens
{
	public const string LineCommentPlaceholder = CommentHelper.CommentStart;

	public static void SeparateTailComment(ref string line, out string commentTail)
	{
		CommentHelper.SplitTrailingComment(ref line, out commentTail);
	}
}

/// <summary>
/// HelperClassManager's name for the comment marker it writes before the helper class notice.
/// </summary>
internal static class LineComments
{
	public const string SingleLineCommentPrefix = CommentHelper.CommentStart;
}
