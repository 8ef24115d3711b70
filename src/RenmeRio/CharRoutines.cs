namespace RenmeRio.CharRoutinesNamespace;

/// <summary>
/// Tests on names the user types.
/// </summary>
internal static class CharRoutines
{
	/// <summary>
	/// A C# identifier: a letter or underscore, then letters, digits and underscores, and not a
	/// keyword.
	/// </summary>
	public static bool Tangible_IsIdentifier(this string name)
	{
		if (name.Length == 0 || !(char.IsLetter(name[0]) || name[0] == '_'))
			return false;
		foreach (char c in name)
		{
			if (!char.IsLetterOrDigit(c) && c != '_')
				return false;
		}
		return !Keywords.IsCSharpKeyword(name);
	}
}
