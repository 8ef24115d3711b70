using System.Collections.Generic;

namespace CalnoTia.ConverterCsToJava
{
	/// <summary>
	/// Java names and symbols of overloadable C# operators. Each overload becomes a static method
	/// with a fixed "op" name ("operator +" gives "opAdd"), and each use of the operator on the type
	/// becomes a call of that method.
	/// </summary>
	internal static class OperatorMethods
	{
		private static readonly Dictionary<OperatorKind, string> MethodNames = new Dictionary<OperatorKind, string>
		{
			{ OperatorKind.OpAddition, "opAdd" },
			{ OperatorKind.OpSubtraction, "opSubtract" },
			{ OperatorKind.OpMultiply, "opMultiply" },
			{ OperatorKind.OpDivision, "opDivide" },
			{ OperatorKind.OpModulus, "opMod" },
			{ OperatorKind.OpBitwiseAnd, "opBitwiseAnd" },
			{ OperatorKind.OpBitwiseOr, "opBitwiseOr" },
			{ OperatorKind.OpExclusiveOr, "opXOr" },
			{ OperatorKind.OpLeftShift, "opLeftShift" },
			{ OperatorKind.OpRightShift, "opRightShift" },
			{ OperatorKind.OpEquality, "opEquals" },
			{ OperatorKind.OpInequality, "opNotEquals" },
			{ OperatorKind.OpLessThan, "opLessThan" },
			{ OperatorKind.OpLessThanOrEqual, "opLessThanOrEquals" },
			{ OperatorKind.OpGreaterThan, "opGreaterThan" },
			{ OperatorKind.OpGreaterThanOrEqual, "opGreaterThanOrEquals" },
			{ OperatorKind.OpUnaryPlus, "opUnaryPlus" },
			{ OperatorKind.OpUnaryNegation, "opUnaryNegation" },
			{ OperatorKind.OpLogicalNot, "opLogicalNot" },
			{ OperatorKind.OpOnesComplement, "opOnesComplement" },
			{ OperatorKind.OpIncrement, "opIncrement" },
			{ OperatorKind.OpDecrement, "opDecrement" },
		};

		private static readonly Dictionary<OperatorKind, string> Symbols = new Dictionary<OperatorKind, string>
		{
			{ OperatorKind.OpAddition, "+" },
			{ OperatorKind.OpSubtraction, "-" },
			{ OperatorKind.OpMultiply, "*" },
			{ OperatorKind.OpDivision, "/" },
			{ OperatorKind.OpModulus, "%" },
			{ OperatorKind.OpBitwiseAnd, "&" },
			{ OperatorKind.OpBitwiseOr, "|" },
			{ OperatorKind.OpExclusiveOr, "^" },
			{ OperatorKind.OpLeftShift, "<<" },
			{ OperatorKind.OpRightShift, ">>" },
			{ OperatorKind.OpEquality, "==" },
			{ OperatorKind.OpInequality, "!=" },
			{ OperatorKind.OpLessThan, "<" },
			{ OperatorKind.OpLessThanOrEqual, "<=" },
			{ OperatorKind.OpGreaterThan, ">" },
			{ OperatorKind.OpGreaterThanOrEqual, ">=" },
			{ OperatorKind.OpUnaryPlus, "+" },
			{ OperatorKind.OpUnaryNegation, "-" },
			{ OperatorKind.OpLogicalNot, "!" },
			{ OperatorKind.OpOnesComplement, "~" },
			{ OperatorKind.OpIncrement, "++" },
			{ OperatorKind.OpDecrement, "--" },
		};

		/// <summary>
		/// The "op" method name of an operator; empty for casts and operators that are not
		/// converted.
		/// </summary>
		public static string MethodNameForOperator(OperatorKind op)
		{
			return MethodNames.TryGetValue(op, out string name) ? name : "";
		}

		/// <summary>
		/// The method name of an explicit cast to a type: "opExplicit" and the type's simple name
		/// with a capital first letter, so "(int)x" calls "opExplicitInt".
		/// </summary>
		public static string ReplacementExplicitCastMethodName(string castTypeName)
		{
			string name = castTypeName.Trim();
			int angle = name.IndexOf('<');
			if (angle > -1)
			{
				name = name.Substring(0, angle);
			}
			bool isArray = name.EndsWith("]");
			int bracket = name.IndexOf('[');
			if (bracket > -1)
			{
				name = name.Substring(0, bracket);
			}
			int dot = name.LastIndexOf('.');
			if (dot > -1)
			{
				name = name.Substring(dot + 1);
			}
			if (name.Length > 0)
			{
				name = char.ToUpperInvariant(name[0]) + name.Substring(1);
			}
			return "opExplicit" + name + (isArray ? "Array" : "");
		}

		/// <summary>
		/// The C# symbol of an operator; empty for casts and operators that are not converted.
		/// </summary>
		public static string OperatorSymbol(OperatorKind op)
		{
			return Symbols.TryGetValue(op, out string symbol) ? symbol : "";
		}

		public static bool IsBinaryOperator(OperatorKind op)
		{
			switch (op)
			{
				case OperatorKind.OpAddition:
				case OperatorKind.OpSubtraction:
				case OperatorKind.OpMultiply:
				case OperatorKind.OpDivision:
				case OperatorKind.OpModulus:
				case OperatorKind.OpBitwiseAnd:
				case OperatorKind.OpBitwiseOr:
				case OperatorKind.OpExclusiveOr:
				case OperatorKind.OpLeftShift:
				case OperatorKind.OpRightShift:
				case OperatorKind.OpEquality:
				case OperatorKind.OpInequality:
				case OperatorKind.OpLessThan:
				case OperatorKind.OpLessThanOrEqual:
				case OperatorKind.OpGreaterThan:
				case OperatorKind.OpGreaterThanOrEqual:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Offers the operand at [operandStart, operandEnd) of the line to each operator overload of
		/// its type in turn (the operator-overload driver _g693._g699).
		/// </summary>
		public static void ConvertCallsToOperator(ref string line, string operand, string typeName, List<OperatorOverloadCall> operatorCalls, List<string> lines, ref int lineIndex, ref int operandStart, ref int operandEnd)
		{
			if (operatorCalls == null || operand.Length == 0)
			{
				return;
			}
			_g693._g699(ref line, operand, typeName, operatorCalls, lines, ref lineIndex, ref operandStart, ref operandEnd);
		}
	}

	/// <summary>
	/// Type questions OperatorOverloadCall asks about operands; answered by TypeResolver.
	/// </summary>
	internal static class TypeResolution
	{
		public static bool TryGetExpressionType(string expression, out string typeName, out string typeArguments, out string arrayPart, bool useLibraryCalls, bool useMemberChains)
		{
			return TypeResolver.TryGetExpressionType(expression, out typeName, out typeArguments, out arrayPart, useLibraryCalls, useMemberChains);
		}

		/// <summary>
		/// True when two type texts name the same type: the same text without spaces, the same
		/// built-in kind under different spellings ("int", "Integer", "System.Int32"), or a short
		/// name and a qualified name of it.
		/// </summary>
		public static bool IsTypeMatch(string first, string second)
		{
			string a = CodeText.RemoveWhitespace(first);
			string b = CodeText.RemoveWhitespace(second);
			if (a == b)
			{
				return true;
			}
			BuiltInType kind = TypeResolver.PrimitiveKindOf(a);
			if (kind != BuiltInType.None && kind == TypeResolver.PrimitiveKindOf(b))
			{
				return true;
			}
			return TypeArgHelper.ResolvesTo(a, b) || TypeArgHelper.ResolvesTo(b, a);
		}

		public static bool IsStringExpression(string expression)
		{
			return TypeResolver.PrimitiveKindOfExpression(expression) == BuiltInType.String;
		}

		/// <summary>
		/// The Java type an explicit cast converts to.
		/// </summary>
		public static ResolvedType ReplacementTypeFromXml(string typeName)
		{
			ExpressionHelper.SplitType(typeName.Trim(), out string name, out string typeArguments, out string arrayPart);
			string javaName = PrimitiveMapper.JavaName(TypeResolver.PrimitiveKindOf(name));
			return new ResolvedType(javaName.Length > 0 ? javaName : name, typeArguments, arrayPart);
		}
	}

	/// <summary>
	/// A type as Java writes it: name, type arguments and array part.
	/// </summary>
	internal sealed class ResolvedType
	{
		public string TypeName { get; }
		public string TypeArguments { get; }
		public string ArrayPart { get; }

		public ResolvedType(string typeName, string typeArguments, string arrayPart)
		{
			TypeName = typeName;
			TypeArguments = typeArguments;
			ArrayPart = arrayPart;
		}
	}

	/// <summary>
	/// Operand scanning for OperatorOverloadCall; the expression scanner _g3309 reads the operands.
	/// </summary>
	internal static class ExpressionParsing
	{
		public static string ExpressionAfter(string text, int index, OperatorPrecedence boundary)
		{
			return _g3309._g3368(text, index, boundary);
		}

		public static string ExpressionBefore(string text, int index, OperatorPrecedence boundary)
		{
			return _g3309._g3367(text, index, boundary);
		}

		/// <summary>
		/// Expands a compound assignment on the operand, "x += y" to "x = x + (y)", so the plain
		/// operator can be rewritten afterwards. False when no compound assignment follows the
		/// operand.
		/// </summary>
		public static bool ConvertCompoundAssignment(ref string text, string operand, string operatorSymbol, int operandEnd)
		{
			int index = operandEnd;
			while (index < text.Length && char.IsWhiteSpace(text[index]))
			{
				index++;
			}
			string compound = operatorSymbol + "=";
			if (!CodeText.MatchesAt(text, index, compound, false, true) || CodeText.MatchesAt(text, index, compound + "=", false, true))
			{
				return false;
			}
			return ExpressionHelper.ExpandCompoundAssignment(ref text, operand);
		}
	}

	internal static class WordParsing
	{
		public static bool IsLetter(char c)
		{
			return char.IsLetter(c);
		}
	}
}
