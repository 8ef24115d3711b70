/// <summary>
/// CSharpToJava's name for the member-rename helpers; forwards to <see cref="_g3063"/>.
/// </summary>
internal static class MethodCallReplacer
{
	/// <summary>Renames ".oldMember" at index (the '.') to ".newMember".</summary>
	public static bool Replace(ref string line, int index, string oldMember, string newMember) => _g3063._g3065(ref line, index, oldMember, newMember);

	/// <summary>Renames ".oldName" at index when the call has argumentCount arguments.</summary>
	public static bool ReplaceWithArgumentCount(ref string line, int index, string oldName, string newName, int argumentCount) => _g3063.Copyright_LorriVik_g3066(ref line, index, oldName, newName, argumentCount);
}

/// <summary>
/// JavaStreamConversion's name for the member-rename helpers; forwards to <see cref="_g3063"/>.
/// </summary>
internal static class CSharpPatterns
{
	/// <summary>Renames ".oldName" at index when the call has argumentCount arguments.</summary>
	public static bool ReplaceMethodCall(ref string line, int index, string oldName, string newName, int argumentCount) => _g3063.Copyright_LorriVik_g3066(ref line, index, oldName, newName, argumentCount);
}

/// <summary>
/// Renames calls of a static method with a given argument count throughout a text, as
/// "Environment.Exit(1)" to "System.exit(1)".
/// </summary>
internal static class MethodCallRenamer
{
	/// <summary>
	/// Renames every whole-word call "oldName(…)" with argumentCount arguments to "newName(…)";
	/// the arguments are kept. A call with another argument count is left alone.
	/// </summary>
	public static void Rename(ref string code, string oldName, string newName, int argumentCount)
	{
		int index = -1;
		while ((index = CodeText.IndexOfWord(code, oldName, index + 1, true)) > -1)
		{
			if (App.CancelRequested)
				return;

			int afterName = index + oldName.Length;
			if (CodeText.NextNonSpaceChar(code, afterName) != '(')
				continue;
			// A longer qualified name that ends with oldName (as "My.System.Exit") is not this call.
			if (index > 0 && code[index - 1] == '.')
				continue;

			int openParen = code.IndexOf('(', afterName);
			int closeParen = Brackets.FindClosing(code, openParen);
			if (closeParen == -1 || _g3063.CountArguments(Brackets.GetContents(code, openParen, closeParen)) != argumentCount)
				continue;

			code = CodeText.ReplaceAt(code, index, oldName.Length, newName);
		}
	}
}
