using System.Collections.Generic;
using CalnoTia.ConverterCsToJava;
using Java_Converter_Lib;

/// <summary>
/// A type declared in the converted code, as the type model (_g4458) sees it: its full name, kind,
/// number of type parameters and its base type. It reads the symbol the user table
/// (_g4429._g4050) recorded for the type.
/// </summary>
internal sealed class _g4445
{
	public _g4445(_g4330 symbol)
	{
		_g297 = symbol._g294;
		_g294 = symbol._g292;
		Copyright_LorriVik_g296 = symbol._g293;
		IReadOnlyList<_g435> bases = _g4429._g4050.Copyright_LorriVik_g3246(symbol._g294, symbol._g293);
		if (bases != null && bases.Count > 0)
		{
			_g295 = new Copyright_LorriVik_g446(bases[0]._g437, bases[0]._g439);
		}
	}

	/// <summary>The base type the declaration names first, or null.</summary>
	public Copyright_LorriVik_g446 _g295 { get; }

	/// <summary>Kind of the type (class, struct, enum, interface …).</summary>
	public _g419 _g294 { get; }

	/// <summary>Full name of the type.</summary>
	public string _g297 { get; }

	/// <summary>Number of type parameters.</summary>
	public int Copyright_LorriVik_g296 { get; }
}

/// <summary>
/// A type read from a referenced assembly, as the type model sees it (the catalogue entry _g288).
/// </summary>
internal sealed class _g290
{
	public _g290(_g288 entry)
	{
		_g294 = entry._g292;
		_g297 = entry.FullName;
	}

	/// <summary>Kind of the type (class, struct, enum, interface …).</summary>
	public _g419 _g294 { get; }

	/// <summary>Namespace-qualified name of the type.</summary>
	public string _g297 { get; }
}

/// <summary>
/// A base type or interface of a declared type: its name and number of type arguments. Equal
/// entries are the same type, so a set holds each once.
/// </summary>
internal sealed class Copyright_LorriVik_g446
{
	public Copyright_LorriVik_g446(string name, string typeArguments)
	{
		_g449 = name ?? "";
		Copyright_LorriVik_g296 = string.IsNullOrEmpty(typeArguments) ? 0 : _g2798._g2807(typeArguments);
	}

	/// <summary>Name of the type as the declaration writes it.</summary>
	public string _g449 { get; }

	/// <summary>Number of type arguments.</summary>
	public int Copyright_LorriVik_g296 { get; }

	public override bool Equals(object obj) => obj is Copyright_LorriVik_g446 other && other._g449 == _g449 && other.Copyright_LorriVik_g296 == Copyright_LorriVik_g296;

	public override int GetHashCode() => _g449.GetHashCode() ^ Copyright_LorriVik_g296;
}

/// <summary>
/// A base type of a type from a referenced assembly: its full name and number of type arguments.
/// </summary>
internal sealed class Copyright_LorriVik_g801
{
	public Copyright_LorriVik_g801(string fullName, int typeArgumentCount)
	{
		_g297 = fullName ?? "";
		Copyright_LorriVik_g296 = typeArgumentCount;
	}

	public string _g297 { get; }

	public int Copyright_LorriVik_g296 { get; }

	public override bool Equals(object obj) => obj is Copyright_LorriVik_g801 other && other._g297 == _g297 && other.Copyright_LorriVik_g296 == Copyright_LorriVik_g296;

	public override int GetHashCode() => _g297.GetHashCode() ^ Copyright_LorriVik_g296;
}

/// <summary>
/// One member of a declared type that rewrites of a typed value use: a method (operator methods
/// included), a constructor, an indexer or an event.
/// </summary>
internal sealed class _g3058
{
	private _g3058(string name, bool isMethod, int parameterCount, string javaName, bool isStatic, _g4479 eventInfo)
	{
		_g3059 = name ?? "";
		Copyright_LorriVik_g3061 = isMethod;
		_g3063 = parameterCount;
		_g3065 = isStatic;
		Event = eventInfo;
		// An operator method is called by the name the operator declaration was converted to
		// ("operator+" with two operands gives the name of OpAddition).
		OperatorKind kind = Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(_g3059, 0, "operator", false, false, true) ? OperatorKindOf(_g3059.Substring("operator".Length).Trim(), parameterCount) : OperatorKind.OpNotConverted;
		_g3064 = kind != OperatorKind.OpNotConverted ? OperatorMethods.MethodNameForOperator(kind) : (string.IsNullOrEmpty(javaName) ? _g3059 : javaName);
	}

	/// <summary>A method, constructor or indexer the user table recorded for the type.</summary>
	public _g3058(PersistableInfo record)
		: this(record.Declaration.Name, !record.Declaration.IsConstructor && !record.Declaration.IsProperty, record.Declaration.ParameterCount, record.EventDelegateType, record.Declaration._g427, null)
	{
	}

	/// <summary>An event the user table recorded for the type.</summary>
	public _g3058(_g4479 eventInfo)
		: this(eventInfo._g418, false, 0, eventInfo._g418, eventInfo._g422, eventInfo)
	{
	}

	/// <summary>Name as declared ("operator+" for an operator).</summary>
	public string _g3059 { get; }

	/// <summary>True for a method (operators included).</summary>
	public bool Copyright_LorriVik_g3061 { get; }

	/// <summary>Number of parameters.</summary>
	public int _g3063 { get; }

	/// <summary>The Java method name calls use.</summary>
	public string _g3064 { get; }

	/// <summary>True for a static member.</summary>
	public bool _g3065 { get; }

	/// <summary>_g3059 as the world-C model (VariableTypeInfo) names it.</summary>
	public string _g3070 => _g3059;

	/// <summary>Copyright_LorriVik_g3061 as the world-C model names it.</summary>
	public bool _g3072 => Copyright_LorriVik_g3061;

	/// <summary>_g3063 as the world-C model names it.</summary>
	public int _g3074 => _g3063;

	/// <summary>_g3065 as the world-C model names it.</summary>
	public bool ElvaLin_g3076 => _g3065;

	/// <summary>The event record when the member is an event, otherwise null.</summary>
	public _g4479 Event { get; }

	private static OperatorKind OperatorKindOf(string symbol, int operandCount)
	{
		foreach (OperatorKind kind in System.Enum.GetValues(typeof(OperatorKind)))
		{
			if (kind != OperatorKind.OpNotConverted && kind != OperatorKind.OpExplicitCast && OperatorMethods.OperatorSymbol(kind) == symbol && OperatorMethods.IsBinaryOperator(kind) == (operandCount == 2))
				return kind;
		}
		return OperatorKind.OpNotConverted;
	}
}

/// <summary>
/// An indexer of a type: the type its elements have, and the rewrite of an indexed access into
/// the get/set methods the declaration converts to (StatementConverter writes an indexer as
/// "get(index)" and "set(index, value)").
/// </summary>
internal sealed class _g767
{
	public _g767(string valueType)
	{
		Copyright_LorriVik_g771 = valueType ?? "";
	}

	/// <summary>The type an indexed access yields, as declared.</summary>
	public string Copyright_LorriVik_g771 { get; }

	/// <summary>
	/// Rewrites "name[index]" at [start, end) (end: just after the name) into "name.get(index)", an
	/// assignment "name[index] = value;" into "name.set(index, value);", and a compound assignment
	/// or ++/-- into a set of the element's new value. end stays after the
	/// name, so the type's own member rewrites (a map's set becomes put) and the item type that
	/// ".get(" leads to follow.
	/// </summary>
	public void _g775(ref string line, string name, ref int start, ref int end)
	{
		if (end >= line.Length || Copyright_LorriVik_g3686._g3755(line, end) != '[')
			return;
		int open = line.IndexOf('[', end);
		int close = _g382._g390(line, open);
		if (close < 0)
			return;
		string index = line.Substring(open + 1, close - open - 1).Trim();
		int after = close + 1;
		while (after < line.Length && line[after] == ' ')
			after++;
		bool isAssignment = after < line.Length && line[after] == '=' && (after + 1 >= line.Length || line[after + 1] != '=');
		// A compound assignment ("+=") or an increment ("++") reads the element and sets it again:
		// "name[i] += v;" becomes "name.set(i, name.get(i) + v);".
		bool isIncrement = !isAssignment && after + 1 < line.Length && (line[after] == '+' || line[after] == '-') && line[after + 1] == line[after];
		bool isCompound = !isAssignment && after + 1 < line.Length && "+-*/%&|^".IndexOf(line[after]) > -1 && line[after + 1] == '=';
		if (isAssignment || isCompound || isIncrement)
		{
			int valueStart = after + (isAssignment ? 1 : 2);
			int valueEnd = line.LastIndexOf(';');
			if (valueEnd < valueStart)
				valueEnd = line.Length;
			string value = isIncrement ? "1" : line.Substring(valueStart, valueEnd - valueStart).Trim();
			if (isCompound || isIncrement)
				value = name + ".get(" + index + ") " + line[after] + " " + (value.IndexOfAny(new[] { ' ', '+', '-', '*', '/', '%', '&', '|', '^', '?' }) > -1 ? "(" + value + ")" : value);
			string call = ".set(" + index + ", " + value + ")";
			line = line.Substring(0, end) + call + line.Substring(valueEnd);
		}
		else
		{
			string call = ".get(" + index + ")";
			line = line.Substring(0, end) + call + line.Substring(close + 1);
		}
	}
}

/// <summary>
/// A delegate type, as the lambda that replaces a delegate creation needs it: type parameters,
/// whether it returns a value, the typed parameter list and the bare argument list. It reads the
/// record a delegate declaration leaves in the user table or the library catalogue (_g4043).
/// </summary>
internal sealed class _g4162
{
	private readonly LibraryMethodData data;

	public _g4162(LibraryMethodData data)
	{
		this.data = data;
		// A delegate record keeps its type parameters as the replacement, whether it returns a
		// value as the static flag, "(typed parameters)" as the return type and "(names)" as the
		// required import (_g4429._g4443).
		_g4163 = data.Replacement ?? "";
		_g169 = data.IsStatic;
		_g4164 = data.ReturnType ?? "";
		Copyright_LorriVik_g4166 = data.RequiredImport ?? "";
		_g4165 = data.RequiredImport ?? "";
	}

	/// <summary>Type parameters of the delegate ("&lt;T&gt;"), empty when not generic.</summary>
	public string _g4163 { get; }

	/// <summary>True when the delegate returns a value.</summary>
	public bool _g169 { get; }

	/// <summary>The typed parameter list ("(int a, String b)").</summary>
	public string _g4164 { get; }

	/// <summary>The lambda parameter names ("(a, b)").</summary>
	public string Copyright_LorriVik_g4166 { get; }

	/// <summary>The argument list a call passes on ("(a, b)").</summary>
	public string _g4165 { get; }

	/// <summary>True when the delegate returns a value (the record's name for _g169 in the main pass).</summary>
	public bool _g419 => data._g419;

	/// <summary>Number of parameters an invocation must pass.</summary>
	public int _g424 => data._g424;

	/// <summary>Number of parameters an invocation may pass.</summary>
	public int _g425 => data._g425;

	/// <summary>The delegate's parameters.</summary>
	public IReadOnlyList<_g4182> _g158 => data.Parameters;

	/// <summary>Number of type parameters of the delegate.</summary>
	public int _g293 => data._g293;
}
