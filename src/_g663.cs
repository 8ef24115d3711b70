using CalnoTia.ConverterCsToJava;

/// <summary>
/// Operator overload declarations: which operator a declaration overloads and its form as a
/// Java method ("operator +" becomes the static method "opAdd"). Names and symbols come from
/// OperatorMethods.
/// </summary>
internal static class _g663
{
	/// <summary>
	/// The operator a declaration overloads. "+" and "-" with one operand are the unary forms; an
	/// explicit conversion is OpExplicitCast; implicit conversions, true/false and anything that
	/// is not an operator declaration give OpNotConverted.
	/// </summary>
	public static OperatorKind Copyright_LorriVik_g666(string declaration)
	{
		int keyword = CodeText.IndexOfWord(declaration, "operator", 0, true);
		if (keyword == -1)
		{
			return OperatorKind.OpNotConverted;
		}
		if (CodeText.IndexOfWord(declaration, "implicit", 0, true) > -1)
		{
			return OperatorKind.OpNotConverted;
		}
		if (CodeText.IndexOfWord(declaration, "explicit", 0, true) > -1)
		{
			return OperatorKind.OpExplicitCast;
		}
		int open = declaration.IndexOf('(', keyword);
		if (open == -1)
		{
			return OperatorKind.OpNotConverted;
		}
		string symbol = declaration.Substring(keyword + "operator".Length, open - keyword - "operator".Length).Trim();
		int close = Brackets.FindClosing(declaration, open);
		string parameters = close > -1 ? Brackets.GetContents(declaration, open, close).Trim() : "";
		int operandCount = parameters.Length == 0 ? 0 : CodeText.SplitTopLevel(parameters, ',', false).Length;
		foreach (OperatorKind kind in System.Enum.GetValues(typeof(OperatorKind)))
		{
			if (OperatorMethods.OperatorSymbol(kind) == symbol && OperatorMethods.IsBinaryOperator(kind) == (operandCount == 2))
			{
				return kind;
			}
		}
		return OperatorKind.OpNotConverted;
	}

	public static bool _g664(OperatorKind kind)
	{
		return OperatorMethods.IsBinaryOperator(kind);
	}

	/// <summary>
	/// The C# symbol of the operator, empty for casts.
	/// </summary>
	public static string _g669(OperatorKind kind)
	{
		return OperatorMethods.OperatorSymbol(kind);
	}

	/// <summary>
	/// Rewrites an operator declaration as the static method that replaces it:
	/// "static T operator +(T a, T b)" gives "static T opAdd(T a, T b)" and
	/// "static explicit operator int(T a)" gives "static int opExplicitInt(T a)". Declarations of
	/// operators that are not converted are left as they are.
	/// </summary>
	public static void _g665(ref string declaration)
	{
		OperatorKind kind = Copyright_LorriVik_g666(declaration);
		if (kind == OperatorKind.OpNotConverted)
		{
			return;
		}
		int keyword = CodeText.IndexOfWord(declaration, "operator", 0, true);
		int open = declaration.IndexOf('(', keyword);
		if (kind == OperatorKind.OpExplicitCast)
		{
			string targetType = declaration.Substring(keyword + "operator".Length, open - keyword - "operator".Length).Trim();
			int explicitKeyword = CodeText.IndexOfWord(declaration, "explicit", 0, true);
			string head = declaration.Substring(0, explicitKeyword);
			declaration = head + targetType + " " + OperatorMethods.ReplacementExplicitCastMethodName(targetType) + declaration.Substring(open);
			return;
		}
		declaration = declaration.Substring(0, keyword) + OperatorMethods.MethodNameForOperator(kind) + declaration.Substring(open);
	}
}
