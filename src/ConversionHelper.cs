using System.Collections.Generic;

/// <summary>
/// Shared conversion steps of the readable rewriter files: member renames after a position, property
/// reads and writes, literal adjustment and type-name registration. The shell adds its own part
/// (conversion timing) to this class.
/// </summary>
internal static partial class ConversionHelper
{
	/// <summary>
	/// Replaces ".oldMember" at index (the '.' may be preceded by spaces) with ".newMember". A name
	/// that ends in a word character must end there, so "Replace" does not match "ReplaceAll".
	/// Returns true when the text was changed.
	/// </summary>
	public static bool ConvertElement(ref string text, int index, string oldMember, string newMember)
	{
		int dot = MemberDotAt(text, index);
		if (dot == -1 || !CodeText.MatchesAt(text, dot + 1, oldMember, false, MemberEndsInWord(oldMember), true))
			return false;

		text = CodeText.ReplaceAt(text, dot + 1, oldMember.Length, newMember);
		return true;
	}

	/// <summary>
	/// Converts the property read or write at index (index points at the member name). An
	/// assignment "Name = value" becomes "setterName(value)"; a read becomes "getterName()". An
	/// empty setter name leaves assignments alone.
	/// </summary>
	public static void ConvertProperty(ref string text, string propertyName, string setterName, string getterName, int index)
	{
		if (index < 0 || !CodeText.MatchesAt(text, index, propertyName, false, true, true))
			return;

		int afterName = index + propertyName.Length;
		if (setterName.Length > 0 && CodeText.NextNonSpaceChar(text, afterName) == '=' && CodeText.NextNonSpaceChar(text, text.IndexOf('=', afterName) + 1) != '=')
		{
			int equals = text.IndexOf('=', afterName);
			string value = ExpressionParser.GetExpressionAfter(text, equals, OperatorPrecedence.None).Trim();
			if (value.Length > 0)
			{
				int valueEnd = CodeText.IndexOfOrdinal(text, value, equals) + value.Length;
				text = CodeText.ReplaceAt(text, index, valueEnd - index, setterName + "(" + value + ")");
				return;
			}
		}

		text = CodeText.ReplaceAt(text, index, propertyName.Length, getterName + "()");
	}

	/// <summary>
	/// Renames every ".memberName" (not followed by '(') on the given receiver, or on any receiver
	/// when receiver is "&lt;any&gt;", to ".newName", adding "()" when asCall is set. An assignment
	/// to the member becomes "setterName(value)" when a setter name is given.
	/// </summary>
	public static void RefactorExpressions(ref string text, string receiver, string memberName, string setterName, string newName, bool asCall)
	{
		int position = -1;
		while ((position = CodeText.IndexOfCode(text, "." + memberName, position + 1, true, true)) > -1)
		{
			if (App.HaltConversion)
				return;

			int afterName = position + 1 + memberName.Length;
			if (CodeText.NextNonSpaceChar(text, afterName) == '(')
				continue;
			if (receiver != "<any>" && ExpressionParser.FindPreviousExpression(text, position - 1, OperatorPrecedence.None).Trim() != receiver)
				continue;

			if (setterName.Length > 0)
			{
				int before = text.Length;
				ConvertProperty(ref text, memberName, setterName, newName, position + 1);
				if (text.Length != before)
					continue;
			}

			text = CodeText.ReplaceAt(text, position + 1, memberName.Length, asCall ? newName + "()" : newName);
		}
	}

	/// <summary>
	/// Renames ".oldName(" at index to ".newName(" when the call has exactly argumentCount
	/// arguments. Returns true when renamed.
	/// </summary>
	public static bool RefactorMethodMisalignment(ref string text, int index, string oldName, string newName, int argumentCount)
	{
		int dot = MemberDotAt(text, index);
		if (dot == -1 || !CodeText.MatchesAt(text, dot + 1, oldName, false, true, true))
			return false;

		int open = dot + 1 + oldName.Length;
		if (CodeText.NextNonSpaceChar(text, open) != '(')
			return false;
		open = text.IndexOf('(', open);
		int close = Brackets.FindClosing(text, open);
		if (close == -1)
			return false;

		string arguments = Brackets.GetContents(text, open, close);
		int count = arguments.Trim().Length == 0 ? 0 : CodeText.SplitTopLevel(arguments, ',', false).Length;
		if (count != argumentCount)
			return false;

		text = CodeText.ReplaceAt(text, dot + 1, oldName.Length, newName);
		return true;
	}

	/// <summary>
	/// Adjusts a numeric literal for a Java target of the given kind: the C# unsigned suffixes are
	/// dropped, and a long target keeps or gets the L suffix. Returns true when changed.
	/// </summary>
	public static bool AdjustNumericLiteral(PrimitiveKind target, ref string code)
	{
		string literal = code.Trim();
		if (!NumberHelper.IsNumericLiteral(literal))
			return false;

		string digits = literal.TrimEnd('u', 'U', 'l', 'L');
		bool hadLong = literal.Length > digits.Length && literal.Substring(digits.Length).IndexOfAny(new[] { 'l', 'L' }) > -1;
		bool hadUnsigned = literal.Length > digits.Length && literal.Substring(digits.Length).IndexOfAny(new[] { 'u', 'U' }) > -1;
		if (!hadUnsigned && !(hadLong && target != PrimitiveKind.Long))
			return false;

		string adjusted = target == PrimitiveKind.Long || (hadLong && target == PrimitiveKind.None) ? digits + "L" : digits;
		if (adjusted == code)
			return false;

		code = adjusted;
		return true;
	}

	/// <summary>
	/// Adds a type name with its generic arity to a set of names usable without qualification. A
	/// qualified name also adds its last segment.
	/// </summary>
	public static void AddTypeName(string name, int arity, HashSet<Conversion.TypeNameKey> names)
	{
		if (string.IsNullOrEmpty(name))
			return;

		names.Add(new Conversion.TypeNameKey(name, arity));
		int lastDot = name.LastIndexOf('.');
		if (lastDot > -1 && lastDot < name.Length - 1)
			names.Add(new Conversion.TypeNameKey(name.Substring(lastDot + 1), arity));
	}

	/// <summary>
	/// The index of the '.' that starts a member access at index, skipping spaces, or -1.
	/// </summary>
	private static int MemberDotAt(string text, int index)
	{
		if (index < 0 || index >= text.Length)
			return -1;

		int position = index;
		while (position < text.Length && char.IsWhiteSpace(text[position]))
			position++;
		return position < text.Length && text[position] == '.' ? position : -1;
	}

	private static bool MemberEndsInWord(string member) => member.Length > 0 && CodeText.IsWordChar(member[member.Length - 1]);
}
