using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// The type context as PersistableInfo sees it; answers come from _g4249._g4050.
/// </summary>
internal sealed class CSharpCodeVisitor
{
	public static CSharpCodeVisitor Instance { get; } = new CSharpCodeVisitor();

	private CSharpCodeVisitor()
	{
	}

	/// <summary>
	/// Type-parameter count of the type being converted, which records of its members keep.
	/// </summary>
	public int CurrentPosition => _g4249._g4050.Copyright_LorriVik_g3186;

	/// <summary>
	/// Full (dotted) name of the type being converted.
	/// </summary>
	public string CurrentClassName => _g4249._g4050._g3204;

	/// <summary>
	/// The type argument in force for a generic parameter of the current type; empty when none.
	/// </summary>
	public string GetTypeName(int genericParameterIndex) => _g4249._g4050._g924(genericParameterIndex);
}

/// <summary>
/// PersistableInfo's and CommentEnum's name for the collection copies of _g1030.
/// </summary>
internal static class CollectionHelper
{
	/// <summary>
	/// A new list with the elements of source, each copied by cloneElement when given; null for a
	/// null source.
	/// </summary>
	public static List<T> Clone<T>(IReadOnlyList<T> source, Func<T, T> cloneElement)
	{
		return source == null ? null : _g1030.Copyright_LorriVik_g856(source as List<T> ?? new List<T>(source), cloneElement);
	}

	public static Dictionary<TKey, TValue> Clone<TKey, TValue>(Dictionary<TKey, TValue> source)
	{
		return _g1030.Copyright_LorriVik_g856(source);
	}
}

/// <summary>
/// Java accessor names of a user property ("Name" gives "getName" and "setName"): the names the
/// first pass gives the accessor declarations (PropertyNaming).
/// </summary>
internal static class AccessorNames
{
	public static string GetGetterName(string propertyName) => "get" + propertyName.TrimStart('@');

	public static string GetSetterName(string propertyName) => "set" + propertyName.TrimStart('@');
}

/// <summary>
/// Replaces property uses by accessor calls (_g3063._g3070).
/// </summary>
internal static class PropertyAccessConverter
{
	public static void ReplaceWithAccessors(ref string code, string propertyName, string setterName, string getterName, int position)
	{
		_g3063._g3070(ref code, propertyName, getterName, setterName, position);
	}
}

/// <summary>
/// Ref and out arguments and property increments, done by the main conversion methods (_g4089).
/// </summary>
internal static class RefArgumentConverter
{
	/// <summary>
	/// Passes a ref or out argument through a temporary holder; inserted tells whether a statement
	/// was added for it.
	/// </summary>
	public static void ConvertRefArgument(ref string argument, string originalArgument, string dataType, ref string code, StringBuilder output, List<string> lines, ref int lineIndex, bool isRef, bool isOut, out bool inserted, ref bool changed, _g4192 context)
	{
		_g4089._g4105(ref argument, originalArgument, dataType, ref code, output, lines, ref lineIndex, isRef, isOut, out inserted, ref changed, context);
	}

	/// <summary>
	/// Rewrites ++, -- and compound assignments on a property as getter and setter calls; the two
	/// flags tell whether the type lacks its own ++ and -- overloads.
	/// </summary>
	public static void ConvertPropertyAccess(ref string code, string propertyName, ref int start, ref int position, ref int end, string qualifier, bool increment, bool decrement, List<string> lines, ref int lineIndex, StringBuilder output, string typeName, _g4192 context)
	{
		_g4089.Copyright_LorriVik_g4106(ref code, propertyName, ref start, ref position, ref end, qualifier, increment, decrement, lines, ref lineIndex, output, typeName, context);
	}
}

/// <summary>
/// Puts named arguments in declaration order (_g1189.Copyright_LorriVik_g1206).
/// </summary>
internal static class NamedArgumentHelper
{
	public static void ReorderNamedArguments(ref string arguments, int parameterCount, IReadOnlyList<_g4182> parameters, out List<int> positions, out bool failed)
	{
		var parameterList = parameters as List<_g4182> ?? (parameters == null ? null : new List<_g4182>(parameters));
		_g1189.Copyright_LorriVik_g1206(ref arguments, parameterCount, parameterList, out positions, out failed);
	}
}

/// <summary>
/// True when the name at position is the target of an assignment (_g1399._g1402).
/// </summary>
internal static class AssignmentHelper
{
	public static bool IsAssignedAt(string code, string name, int position) => _g1399._g1402(code, name, position);
}

/// <summary>
/// Java access level text of members that declare none.
/// </summary>
internal static class JavaAccess
{
	/// <summary>
	/// A C# member without an access modifier is private; the text is written before a member
	/// type, so it ends with a space.
	/// </summary>
	public const string Default = "private ";
}

/// <summary>
/// Reads array creations: "new int[3]", "new int[] { 1, 2 }", "new[] { a, b }".
/// </summary>
internal static class ArrayCreationHelper
{
	/// <summary>
	/// Splits an array creation into its element type, its size text (inside the first brackets)
	/// and its initializer (inside the braces, empty for none). allowImplicitType accepts
	/// "new[] {...}"; allowSizeOnly accepts a creation without initializer.
	/// </summary>
	public static bool TryParse(string text, out string elementType, out string size, out string initializer, bool allowImplicitType, bool allowSizeOnly)
	{
		elementType = "";
		size = "";
		initializer = "";
		string expression = text.Trim();
		if (!CodeText.MatchesAt(expression, 0, "new", false, true, true))
		{
			return false;
		}
		int open = expression.IndexOf('[');
		int brace = CodeText.IndexOfCode(expression, '{', 0);
		if (open == -1 || (brace > -1 && brace < open))
		{
			return false;
		}
		elementType = expression.Substring(3, open - 3).Trim();
		if (elementType.Length == 0 && !allowImplicitType)
		{
			return false;
		}
		int close = Brackets.FindClosing(expression, open);
		if (close == -1)
		{
			return false;
		}
		size = Brackets.GetContents(expression, open, close).Trim();
		string rest = expression.Substring(close + 1).Trim();
		while (rest.StartsWith("["))
		{
			int restClose = Brackets.FindClosing(rest, 0);
			if (restClose == -1)
			{
				return false;
			}
			rest = rest.Substring(restClose + 1).Trim();
		}
		if (rest.Length == 0)
		{
			return allowSizeOnly || size.Length > 0;
		}
		if (rest[0] != '{')
		{
			return false;
		}
		int braceClose = Brackets.FindClosing(rest, 0);
		if (braceClose != rest.Length - 1)
		{
			return false;
		}
		initializer = Brackets.GetContents(rest, 0, braceClose).Trim();
		return true;
	}
}

/// <summary>
/// Fills in a setter call that has no argument.
/// </summary>
internal static class SetterHelper
{
	/// <summary>
	/// When the setter call at position has empty parentheses, the default value is put between
	/// them and end moves by its length.
	/// </summary>
	public static void InsertDefaultValue(ref string code, string defaultValue, int position, ref int end)
	{
		if (string.IsNullOrEmpty(defaultValue))
		{
			return;
		}
		int open = code.IndexOf('(', position);
		if (open == -1 || !CodeText.MatchesAt(code, open + 1, ')', true))
		{
			return;
		}
		int close = code.IndexOf(')', open);
		code = code.Substring(0, open + 1) + defaultValue + code.Substring(close);
		end += defaultValue.Length;
	}
}

/// <summary>
/// Setter and class-level reference rewrites of PersistableInfo.
/// </summary>
internal static class PropertyConverter
{
	/// <summary>
	/// An unqualified class-level reference hidden by a local of the same name is qualified: by
	/// the declaring class for a static member, by "this" otherwise. qualifier, start, position
	/// and end follow the inserted text.
	/// </summary>
	public static void QualifyClassLevelReference(ref string code, string name, bool isStatic, string parentClass, ref string qualifier, ref int start, ref int position, ref int end)
	{
		if (qualifier.Length > 0 || !_g4429._g4050._g3263(name))
		{
			return;
		}
		string prefix = isStatic ? parentClass : "this";
		int dot = prefix.LastIndexOf('.');
		if (isStatic && dot > -1)
		{
			prefix = prefix.Substring(dot + 1);
		}
		if (prefix.Length == 0)
		{
			return;
		}
		code = code.Insert(position, prefix + ".");
		qualifier = prefix;
		start = position;
		position += prefix.Length + 1;
		end += prefix.Length + 1;
	}

	/// <summary>
	/// Gives the argument of the first call of the setter the Java literal form of the property's
	/// primitive type: "1.5" becomes "1.5f" for float, "5" becomes "5L" for long, and an integer
	/// literal is cast for short and byte.
	/// </summary>
	public static void ConvertSetterArgument(ref string code, string setterName, string typeName)
	{
		int call = CodeText.IndexOfWord(code, setterName + "(", 0, true);
		if (call == -1)
		{
			return;
		}
		int open = call + setterName.Length;
		int close = Brackets.FindClosing(code, open);
		if (close == -1)
		{
			return;
		}
		string argument = Brackets.GetContents(code, open, close).Trim();
		if (argument.Length == 0 || !NumberHelper.IsNumericLiteral(argument))
		{
			return;
		}
		string converted = argument;
		char last = char.ToUpperInvariant(argument[argument.Length - 1]);
		switch (TypeResolver.PrimitiveKindOf(typeName))
		{
			case BuiltInType.Float:
				if (last != 'F')
				{
					converted = (last == 'D' || last == 'M' ? argument.Substring(0, argument.Length - 1) : argument) + "f";
				}
				break;
			case BuiltInType.Long:
				if (last != 'L' && argument.IndexOf('.') == -1)
				{
					converted = argument + "L";
				}
				break;
			case BuiltInType.Short:
				converted = "(short)" + argument;
				break;
			case BuiltInType.Byte:
				converted = "(byte)" + argument;
				break;
		}
		if (converted != argument)
		{
			code = code.Substring(0, open + 1) + converted + code.Substring(close);
		}
	}
}

/// <summary>
/// The value a setter call of a decimal or BigInteger property passes, in [start, end), takes the
/// Java form of the type (a literal becomes "new java.math.BigDecimal(...)"), as for setters of
/// library members (Copyright_LorriVik_g4172): _g1422._g1460 and Copyright_LorriVik_g1461.
/// </summary>
internal static class AccessorCallConverter
{
	public static void ConvertToAssignment(ref string code, string setterName, bool mayBeSetterCall, ref int start, ref int end) => _g1422._g1460(ref code, setterName, mayBeSetterCall, ref start, ref end);

	public static void ConvertToCompoundAssignment(ref string code, string setterName, bool mayBeSetterCall, ref int start, ref int end) => _g1422.Copyright_LorriVik_g1461(ref code, setterName, mayBeSetterCall, ref start, ref end);
}
