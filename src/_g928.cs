using System.Collections.Generic;

/// <summary>
/// Base state of the rewriter's type model (_g4458): the type as written and as converted, its
/// type arguments and array part, and its indexer traits. The derived constructor fills it.
/// </summary>
internal abstract class _g928
{
	/// <summary>The type name as written in the source.</summary>
	public string _g3779 { get; protected set; } = "";
	/// <summary>The type arguments as written, with their angle brackets ("" when none).</summary>
	public string Copyright_LorriVik_g3781 { get; protected set; } = "";
	/// <summary>The scope the variable of this type was declared in.</summary>
	public Copyright_LorriVik_g876 _g937 { get; protected set; }
	/// <summary>The converted (Java) type name.</summary>
	public string _g363 { get; protected set; } = "";
	/// <summary>The converted type arguments.</summary>
	public string _g787 { get; protected set; } = "";
	/// <summary>Number of type arguments.</summary>
	public int Copyright_LorriVik_g296 { get; protected set; }
	/// <summary>The converted array part ("[]", "[][]" …; "" when not an array).</summary>
	public string _g364 { get; protected set; } = "";
	/// <summary>Array rank (count of '[').</summary>
	public int _g3774 { get; protected set; }
	/// <summary>True for an array type.</summary>
	public bool _g3775 { get; protected set; }
	/// <summary>True for an enum type.</summary>
	public bool Copyright_LorriVik_g3776 { get; protected set; }
	/// <summary>True for a generic collection indexed by its type arguments (list, dictionary).</summary>
	public bool _g3773 { get; protected set; }
	/// <summary>True when the type has indexers (_g799 filled).</summary>
	public bool _g3777 { get; protected set; }
	/// <summary>The indexers of the type, or null.</summary>
	public List<_g767> _g799 { get; protected set; }

	/// <summary>
	/// The type that indexing this type yields (nested: follow one more level; useSourceNames:
	/// the names as written), split into name, type arguments and array part; false when none.
	/// </summary>
	protected abstract bool _g929(bool nested, bool useSourceNames, out string name, out string genericPart, out string arrayPart);
}

/// <summary>
/// Where a typed value comes from: the declared type text and its type arguments or the line it
/// was declared on. An empty key stands for a value of no particular declaration.
/// </summary>
internal sealed class Copyright_LorriVik_g876
{
	public readonly string TypeName = "";
	public readonly string TypeArguments = "";
	public readonly int LineIndex = -1;

	public Copyright_LorriVik_g876()
	{
	}

	public Copyright_LorriVik_g876(string typeName, string typeArguments)
	{
		this.TypeName = typeName ?? "";
		this.TypeArguments = typeArguments ?? "";
	}

	public Copyright_LorriVik_g876(string typeName, int lineIndex)
	{
		this.TypeName = typeName ?? "";
		this.LineIndex = lineIndex;
	}
}

/// <summary>Operator overloads of a type applied to one operand of a line.</summary>
internal static class _g693
{
	/// <summary>
	/// Lets each overload of the operand's type rewrite the operator next to the operand at
	/// [start, end) into a method call; stops when the operand was consumed (start = -1).
	/// </summary>
	public static void _g699(ref string line, string operand, string typeName, List<_g700> operators, List<string> lines, ref int lineIndex, ref int start, ref int end)
	{
		foreach (_g700 op in operators)
		{
			if (App._g58 || start < 0)
				return;
			op.ConvertCall(ref line, typeName, operand, operators, lines, ref lineIndex, ref start, ref end);
		}
	}
}
