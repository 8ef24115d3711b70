/*
 * Holds shared state for a static class as static readonly fields: string-keyed dictionaries of
 * two entry types, ordered string lists, string hash sets, one boolean flag and the pair of
 * line-break characters. Every field is created empty once, when the type is first initialized, in
 * the order written. Readonly fixes each collection reference but not its contents, so the data
 * lives only in what is added to these collections.
 */
using System;
using System.Collections.Generic;

internal static partial class ConverterTables
{
	/// <summary>
	/// These dictionaries use the default string comparer, which matches keys ordinally and
	/// case-sensitively, so "Key" and "key" are separate entries. Add on an existing key throws,
	/// while the indexer overwrites the old value.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapA = new System.Collections.Generic.Dictionary<string, _g422>();
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapB = new System.Collections.Generic.Dictionary<string, _g422>();
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapC = new System.Collections.Generic.Dictionary<string, _g422>();
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapD = new System.Collections.Generic.Dictionary<string, _g422>();
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapE = new System.Collections.Generic.Dictionary<string, _g422>();
	/// <summary>
	/// StringComparer.Ordinal is given explicitly here, but for string keys it compares the same
	/// way as the default comparer of the neighbouring maps, so lookups behave the same.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapF = new System.Collections.Generic.Dictionary<string, _g422>(StringComparer.Ordinal);
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapG = new System.Collections.Generic.Dictionary<string, _g422>();
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapH = new System.Collections.Generic.Dictionary<string, _g422>();
	/// <summary>
	/// Lists keep insertion order and allow duplicates, empty strings and null entries.
	/// </summary>
	private static readonly List<string> nameListA = new List<string>();
	/// <summary>
	/// Starts empty and keeps items in the order they are added, like the string lists around it.
	/// </summary>
	private static readonly System.Collections.Generic.List<ConverterTables.Copyright_LorriVik_g3826> nestedItems = new System.Collections.Generic.List<ConverterTables.Copyright_LorriVik_g3826>();
	private static readonly System.Collections.Generic.List<string> nameListB = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> nameListC = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> nameListD = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> nameListE = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> nameListF = new System.Collections.Generic.List<string>();
	/// <summary>
	/// Hash sets drop duplicate names: Add returns false for a string already present, so each name
	/// is held once, compared ordinally and case-sensitively.
	/// </summary>
	private static readonly System.Collections.Generic.HashSet<string> nameSetA = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> nameSetB = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> nameSetC = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> nameSetD = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> nameSetE = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> nameSetF = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapI = new System.Collections.Generic.Dictionary<string, _g422>();
	/// <summary>
	/// These map string keys to the second entry type and are separate from the _g422 maps, so the
	/// same key may appear in both kinds without conflict.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, _g448> infoMapA = new System.Collections.Generic.Dictionary<string, _g448>();
	private static readonly System.Collections.Generic.Dictionary<string, _g448> infoMapB = new System.Collections.Generic.Dictionary<string, _g448>();
	private static readonly System.Collections.Generic.Dictionary<string, _g448> infoMapC = new System.Collections.Generic.Dictionary<string, _g448>();
	private static readonly System.Collections.Generic.Dictionary<string, _g448> infoMapD = new System.Collections.Generic.Dictionary<string, _g448>();
	/// <summary>
	/// Starts false, the default for a static bool, until code sets it.
	/// </summary>
	private static bool stateFlag;
	private static readonly System.Collections.Generic.Dictionary<string, _g422> entryMapJ = new System.Collections.Generic.Dictionary<string, _g422>();
	/// <summary>
	/// Eleven lists of strings, each starting empty and keeping entries in the order they are
	/// added.
	/// </summary>
	private static readonly System.Collections.Generic.List<string> lineListA = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListB = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListC = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListD = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListE = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListF = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListG = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListH = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListI = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListJ = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> lineListK = new System.Collections.Generic.List<string>();
	/// <summary>
	/// Carriage return and line feed. Splitting on these treats each character as its own
	/// separator, so a "\r\n" pair gives an empty piece between them unless
	/// StringSplitOptions.RemoveEmptyEntries is used.
	/// </summary>
	private static readonly char[] lineBreakChars = new char[] {'\r', '\n'};
}
