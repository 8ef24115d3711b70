/*
 * Holds the shared static state of _g3783 as empty string-keyed dictionaries, string lists, string
 * hash sets, a list of _g3783._g3818 values, a bool flag and a char array, all created once when
 * the type is initialized and shared by every caller for the life of the process.
 */
using System.Collections.Generic;

static partial class _g3783
{
	/// <summary>
	/// These dictionaries use the default string comparer, so keys match ordinally and
	/// case-sensitively, and "Key" and "key" are separate entries. Adding an existing key with Add
	/// throws, while assigning through the indexer replaces the stored _g418 value. A null key is
	/// rejected.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3792 = new System.Collections.Generic.Dictionary<string, _g418>();
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3793 = new System.Collections.Generic.Dictionary<string, _g418>();
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3794 = new System.Collections.Generic.Dictionary<string, _g418>();
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3795 = new System.Collections.Generic.Dictionary<string, _g418>();
	private static readonly System.Collections.Generic.Dictionary<string, _g418> Copyright_LorriVik_g3796 = new System.Collections.Generic.Dictionary<string, _g418>();
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3797 = new System.Collections.Generic.Dictionary<string, _g418>();
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3798 = new System.Collections.Generic.Dictionary<string, _g418>();
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3799 = new System.Collections.Generic.Dictionary<string, _g418>();
	/// <summary>
	/// readonly fixes only the reference. The list itself can still be filled and cleared, but the
	/// field can never point at a different list after type initialization. Lists keep insertion
	/// order and accept duplicate and null strings.
	/// </summary>
	private static readonly System.Collections.Generic.List<string> _g3800 = new System.Collections.Generic.List<string>();
	/// <summary>
	/// Holds _g3783._g3818 elements in insertion order, starting empty.
	/// </summary>
	private static readonly System.Collections.Generic.List<_g3783._g3818> Copyright_LorriVik_g3801 = new System.Collections.Generic.List<_g3783._g3818>();
	private static readonly System.Collections.Generic.List<string> _g3802 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3803 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3804 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3805 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3806 = new System.Collections.Generic.List<string>();
	/// <summary>
	/// These sets also compare strings ordinally and case-sensitively. Adding a string already
	/// present leaves the set unchanged and Add returns false, so each value is stored at most
	/// once.
	/// </summary>
	private static readonly System.Collections.Generic.HashSet<string> _g3807 = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> _g3808 = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> _g3809 = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> _g3810 = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> Copyright_LorriVik_g3811 = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.HashSet<string> _g3812 = new System.Collections.Generic.HashSet<string>();
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3813 = new System.Collections.Generic.Dictionary<string, _g418>();
	/// <summary>
	/// Same keying rules as the _g418 dictionaries above, but the values are _g444.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, _g444> _g3814 = new System.Collections.Generic.Dictionary<string, _g444>();
	private static readonly System.Collections.Generic.Dictionary<string, _g444> _g3815 = new System.Collections.Generic.Dictionary<string, _g444>();
	private static readonly System.Collections.Generic.Dictionary<string, _g444> Copyright_LorriVik_g3816 = new System.Collections.Generic.Dictionary<string, _g444>();
	private static readonly System.Collections.Generic.Dictionary<string, _g444> _g3817 = new System.Collections.Generic.Dictionary<string, _g444>();
	/// <summary>
	/// Not readonly, so it can be reassigned at any time; with no initializer it starts as false.
	/// </summary>
	private static bool _g3822;
	/// <summary>
	/// Declared apart from the first group of dictionaries but built the same way, starting empty.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<string, _g418> _g3859 = new System.Collections.Generic.Dictionary<string, _g418>();
	/// <summary>
	/// Eleven further string lists, each starting empty and independent of the others.
	/// </summary>
	private static readonly System.Collections.Generic.List<string> _g3869 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3870 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3871 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3872 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3873 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3874 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3875 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> Copyright_LorriVik_g3876 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3877 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3878 = new System.Collections.Generic.List<string>();
	private static readonly System.Collections.Generic.List<string> _g3879 = new System.Collections.Generic.List<string>();
	/// <summary>
	/// Unlike every other field here it has no initializer, so it stays null unless a static
	/// constructor of _g3783 assigns it. Because it is readonly, the language allows no assignment
	/// after type initialization.
	/// </summary>
	private static readonly char[] _g3887;
}
