using System.Collections.Generic;

/// <summary>
/// Checks the Java name given to a declared local, field, property or method against the names
/// already in use. "unchanged" tells that the Java name equals the C# name, so no rename needs to
/// be recorded; the reason tells why a rename must be reported.
/// </summary>
internal static class NameConflicts
{
	/// <summary>
	/// Methods whose Java forms implement standard interface methods (Object, Comparable,
	/// AutoCloseable, Iterable, Cloneable, Comparator, Runnable), by parameter count.
	/// </summary>
	private static readonly Dictionary<string, int> InterfaceMethods = new Dictionary<string, int>
	{
		{ "ToString", 0 }, { "GetHashCode", 0 }, { "Equals", 1 }, { "CompareTo", 1 }, { "Dispose", 0 },
		{ "GetEnumerator", 0 }, { "Clone", 0 }, { "Compare", 2 }, { "Run", 0 },
	};

	public static void AdjustLocalName(string name, string javaName, out _g4428 reason, out bool unchanged)
	{
		reason = _g4428.None;
		unchanged = javaName == name;
	}

	/// <summary>
	/// A field or property renamed to the name of a method of its type is reported.
	/// </summary>
	public static void AdjustFieldName(string name, string javaName, bool isEvent, out _g4428 reason, out bool unchanged)
	{
		unchanged = javaName == name;
		reason = !unchanged && !isEvent && _g4429._g4050._g3299(javaName) ? _g4428.MethodSameNameAsChangedMethodName : _g4428.None;
	}

	/// <summary>
	/// A method renamed to the name of another method of its type is reported; explicit interface
	/// implementations and methods kept by their interface are never renamed.
	/// </summary>
	public static void AdjustMethodName(string name, string javaName, bool isExplicitImplementation, bool implementsInterface, bool forceStatic, bool forceStaticInline, bool hasScope, List<_g4182> parameters, out _g4428 reason, out bool unchanged)
	{
		unchanged = javaName == name || isExplicitImplementation || implementsInterface;
		reason = !unchanged && _g4429._g4050._g3299(javaName) ? _g4428.MethodSameNameAsChangedMethodName : _g4428.None;
	}

	/// <summary>
	/// True for a non-generic method that implements a standard interface method in Java, so it
	/// can never be static; the name and parameter count decide, whatever the declared modifiers.
	/// </summary>
	public static bool ImplementsStandardInterface(string name, List<_g4182> parameters, bool isGeneric, bool hasModifier, bool isArrayCreation)
	{
		if (isGeneric || isArrayCreation)
		{
			return false;
		}
		int count = parameters == null ? 0 : parameters.Count;
		return InterfaceMethods.TryGetValue(name, out int expected) && expected == count;
	}
}
