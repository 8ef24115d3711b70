using System.Collections.Generic;
using com.lorrivik.javaconversions;

// The helpers MainConversionMethods calls under its readable names: comments, the current line,
// declaration parts, using targets, ref/out argument options and switch expressions.

/// <summary>Line comments as MainConversionMethods writes and reads them (see CommentHelper).</summary>
internal static class CommentUtility
{
	public const string LineCommentDelimiter = CommentHelper.CommentStart;

	/// <summary>The line commented out at its own indentation.</summary>
	public static string CommentOut(string line) => CommentHelper.CommentOut(line);

	/// <summary>Splits off a trailing comment (returned without its marker).</summary>
	public static void RemoveTrailingComment(ref string line, out string trailingComment) => CommentHelper.SplitTrailingComment(ref line, out trailingComment);

	/// <summary>
	/// Comments out a line of a statement that is commented out as a whole; a line that is already
	/// a comment, or blank, stays as it is.
	/// </summary>
	public static string CommentOutContinuation(string line)
	{
		string text = line.TrimStart();
		if (text.Length == 0 || CodeText.StartsWith(text, LineCommentDelimiter))
		{
			return line;
		}
		return CommentHelper.CommentOut(line);
	}
}

/// <summary>The line being converted, as it was before the rewrites.</summary>
internal static class CurrentLineInfo
{
	public static string OriginalText => ConversionNotes.CurrentLine;
}

/// <summary>Parts of declarations and of switch expressions.</summary>
internal static class DeclarationHelper
{
	/// <summary>The access modifier of a declaration ("public", "protected internal" …), or "".</summary>
	public static string GetAccessModifiers(string line) => _g1215._g1248(line);

	/// <summary>
	/// Index of the name a declaration declares (the method, property or field name), or -1.
	/// </summary>
	public static int GetIdentifierIndex(string line)
	{
		string name = _g1215._g1269(line);
		if (name.Length == 0)
		{
			return -1;
		}
		int end = HelperFunctions.IndexOfParameterListStart(line);
		if (end == -1)
		{
			end = CodeText.IndexOfCode(line, "=", 0, false, true);
		}
		if (end == -1)
		{
			end = CodeText.IndexOfCode(line, '{', 0);
		}
		return CodeText.LastIndexOfCode(line, name, end == -1 ? line.Length - 1 : end, true, true);
	}

	/// <summary>
	/// For a line ending in "switch" whose arms start at line switchStartIndex ("{"): the line of
	/// the closing brace (setLinesIndex), and the governing expression before "switch" with its
	/// start index in the line. False when the block has no closing brace or there is no
	/// expression.
	/// </summary>
	public static bool GetSwitchExpressionBounds(string line, List<string> lines, int switchStartIndex, out int setLinesIndex, out int governingExpressionIndex, out string governingExpression)
	{
		governingExpression = "";
		governingExpressionIndex = -1;
		setLinesIndex = BlockHelper.FindClosingBraceLine(lines, switchStartIndex);
		if (setLinesIndex == -1)
		{
			// Without a closing brace only the opening line is taken as the expression's.
			setLinesIndex = switchStartIndex;
			return false;
		}

		// The expression is returned with the spaces between it and "switch", so that removing it
		// leaves one space before the keyword.
		string beforeSwitch = line.TrimEnd();
		beforeSwitch = beforeSwitch.Substring(0, beforeSwitch.Length - Keywords.Switch.Length);
		string text = beforeSwitch.TrimEnd();
		int start = text.Length;
		while (start > 0)
		{
			char c = text[start - 1];
			if (c == ')' || c == ']')
			{
				int open = Brackets.FindOpening(text, start - 1);
				if (open == -1)
				{
					break;
				}
				start = open;
			}
			else if (CodeText.IsWordChar(c) || c == '.' || c == '?' || c == '!')
			{
				start--;
			}
			else
			{
				break;
			}
		}
		governingExpression = beforeSwitch.Substring(start);
		governingExpressionIndex = start;
		return governingExpression.Trim().Length > 0;
	}
}

/// <summary>Whether a line starts a C# switch expression.</summary>
internal static class SwitchExpressionHelper
{
	/// <summary>
	/// True when the line ends with "switch" (a switch statement has its expression after the
	/// keyword) and the next code line opens the arms with "{"; switchStartIndex is that line.
	/// </summary>
	public static bool IsSwitchExpressionStatement(string line, List<string> lines, int lineIndex, out int switchStartIndex)
	{
		switchStartIndex = -1;
		if (!CodeText.MatchesBefore(line, -1, Keywords.Switch, true, true, true) || line.Trim() == Keywords.Switch)
		{
			return false;
		}
		int next = SwitchStatementFixer.NextCodeLineIndex(lines, lineIndex + 1);
		if (next == -1 || !CodeText.StartsWith(lines[next].TrimStart(), '{'))
		{
			return false;
		}
		switchStartIndex = next;
		return true;
	}
}

/// <summary>Statement structure of a line.</summary>
internal static class LineAnalysis
{
	/// <summary>
	/// True when the switch expression on line lineIndex is the value of a whole statement
	/// (assignment, declaration, return, throw), which needs its own ';' once the expression is
	/// commented out; false inside an argument list.
	/// </summary>
	public static bool RequiresStatementTerminator(List<string> lines, int lineIndex)
	{
		if (lineIndex < 0 || lineIndex >= lines.Count)
		{
			return false;
		}
		string text = lines[lineIndex].Trim();
		if (CodeText.StartsWith(text, Keywords.Return + " ") || CodeText.StartsWith(text, Keywords.Throw + " "))
		{
			return true;
		}
		int equals = CodeText.IndexOfCode(text, "=", 0, false, true);
		return equals > -1 && !Brackets.IsWithin(text, equals, BracketType.Round);
	}
}

/// <summary>What the target of a using directive is.</summary>
internal static class CSharpHelperMethods
{
	/// <summary>
	/// Decides whether a using target names a type (type arguments, array or tuple syntax, or a
	/// built-in type) and whether it is a namespace the converter knows (System and Microsoft
	/// namespaces). possibleNamespacePrefix is the part before the last dot.
	/// </summary>
	public static void DetectIfNamespaceOrType(string name, bool hasAlias, out bool isType, out bool isNamespace, out bool isKnownNamespace, out string possibleNamespacePrefix)
	{
		string text = name.Trim();
		int lastDot = text.LastIndexOf('.');
		possibleNamespacePrefix = lastDot > -1 ? text.Substring(0, lastDot) : "";
		isType = text.IndexOf('<') > -1 || text.IndexOf('[') > -1 || text.StartsWith("(") || _g3783._g3858(text) != _g418.None;
		isKnownNamespace = !isType && (text == "System" || text == "Microsoft" || CodeText.StartsWith(text, "System.") || CodeText.StartsWith(text, "Microsoft."));
		isNamespace = isKnownNamespace;
	}
}

/// <summary>Converts qualified .NET type names in an expression to their Java names.</summary>
internal static class IdentifierConversion
{
	/// <summary>
	/// Applies the .NET to Java type replacements of the first pass (DateTime by the date options,
	/// then FirstPassMethods' table) to the text, as in a type cast, object creation or qualified
	/// call.
	/// </summary>
	public static void ConvertMethodInvocationOrTypeCastOrObjectCreationExpression(ref string text, bool isStatement) => FirstPassMethods.ReplaceTypeNames(ref text);
}

/// <summary>The converted type arguments of the type argument lists of one text.</summary>
internal sealed class TypeArgumentList : List<string>
{
}

/// <summary>Whether an expression is a member call.</summary>
internal static class InvocationDetection
{
	/// <summary>
	/// True when the expression ends with an argument list after a name ("a.Get(x)",
	/// "Make&lt;T&gt;()"), not with a parenthesised expression.
	/// </summary>
	public static bool DetectMemberInvocation(string expression)
	{
		string text = expression.Trim();
		if (!CodeText.EndsWith(text, ')'))
		{
			return false;
		}
		int open = Brackets.FindOpening(text, text.Length - 1);
		if (open < 1)
		{
			return false;
		}
		char before = CodeText.PreviousNonSpaceChar(text, open - 1);
		return CodeText.IsWordChar(before) || before == '>';
	}
}

/// <summary>How a ref or out argument that is not a plain variable is passed.</summary>
internal sealed class ArgumentConversionOptions
{
	public static ArgumentConversionOptions Instance { get; } = new ArgumentConversionOptions();

	private ArgumentConversionOptions() {}

	/// <summary>
	/// An argument that cannot be assigned (literal, object creation, call result, this) still
	/// gets a holder, but no copy-back after the call (skipCallingMethodConversion); an object
	/// creation is a reference-type argument, a literal a value-type one.
	/// </summary>
	public void GetArgConvOptions(string argument, out bool skipCallingMethodConversion, out bool skipReferenceTypeArgsConversion, out bool skipNonReferenceTypeArgsConversion)
	{
		string text = argument.Trim();
		skipReferenceTypeArgsConversion = CodeText.StartsWith(text, Keywords.New + " ");
		skipNonReferenceTypeArgsConversion = NumberHelper.IsNumericLiteral(text) || CodeText.IsStringLiteral(text) || CodeText.IsCharLiteral(text) || CodeText.IsBooleanLiteral(text);
		skipCallingMethodConversion = skipReferenceTypeArgsConversion || skipNonReferenceTypeArgsConversion || text == Keywords.This || text == Keywords.Null ||
			InvocationDetection.DetectMemberInvocation(text);
	}
}
