using System.Collections.Generic;

/// <summary>
/// Java types that a conversion generates for the text it converts (functional interfaces for
/// delegates, an EventArgs class), emitted after the converted code by HelperClassManager.
/// </summary>
internal static class PostActionAddedSyntax
{
	public static readonly List<string> Entries = new List<string>();
}
