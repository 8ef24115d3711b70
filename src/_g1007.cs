using System.Collections.Generic;

/// <summary>
/// The main pass's .NET to Java type replacements: applies the type table to a line, and keeps
/// the supertypes (base class and interfaces) of the class being converted, so that a method
/// implementing a .NET interface gets the name of the Java interface's method.
/// </summary>
internal static class _g1007
{
	/// <summary>
	/// Methods of .NET interfaces whose Java counterparts name them differently:
	/// interface, method, parameter count, Java name.
	/// </summary>
	private static readonly (string Interface, string Method, int Parameters, string JavaName)[] InterfaceMethods =
	{
		("IDisposable", "Dispose", 0, "close"),
		("IComparable", "CompareTo", 1, "compareTo"),
		("IEnumerable", "GetEnumerator", 0, "iterator"),
		("IEquatable", "Equals", 1, "equals"),
		("ICloneable", "Clone", 0, "clone"),
	};

	private static readonly List<string> supertypes = new List<string>();

	/// <summary>
	/// Replaces the .NET type names of the line by their Java names.
	/// </summary>
	public static void _g1015(ref string line, bool isStatement)
	{
		IdentifierConversion.ConvertMethodInvocationOrTypeCastOrObjectCreationExpression(ref line, isStatement);
	}

	/// <summary>
	/// Records the class being converted (which starts its list of supertypes) or its base class,
	/// with its type parameters or arguments.
	/// </summary>
	public static void _g1019(string typeName, string typeArguments)
	{
		if (typeName == _g4249._g4050._g3195())
			supertypes.Clear();
		else
			supertypes.Add(WithoutTypeArguments(typeName));
	}

	/// <summary>
	/// Records the interfaces the class being converted implements.
	/// </summary>
	public static void Copyright_LorriVik_g1021(List<string> implementedInterfaces)
	{
		foreach (string name in implementedInterfaces)
			supertypes.Add(WithoutTypeArguments(name.Trim()));
	}

	private static string WithoutTypeArguments(string typeName)
	{
		int typeArguments = typeName.IndexOf('<');
		return typeArguments > -1 ? typeName.Substring(0, typeArguments).Trim() : typeName;
	}

	/// <summary>
	/// A method header implementing one of the class's interfaces gets the Java method name, e.g.
	/// Dispose() of an IDisposable becomes close().
	/// </summary>
	public static void _g1022(ref string line, ref string methodName, int parameterCount)
	{
		foreach (var entry in InterfaceMethods)
		{
			if (entry.Method != methodName || entry.Parameters != parameterCount || !supertypes.Exists(t => t == entry.Interface || t.EndsWith("." + entry.Interface)))
				continue;
			int nameIndex = CodeText.IndexOfWord(line, methodName, 0, true, true);
			if (nameIndex > -1)
			{
				line = CodeText.ReplaceAt(line, nameIndex, methodName.Length, entry.JavaName);
				methodName = entry.JavaName;
			}
			return;
		}
	}
}
