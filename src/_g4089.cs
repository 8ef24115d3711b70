using System.Collections.Generic;
using System.Text;

/// <summary>
/// Main-pass name of the modifier, import, keyword and ref/out helpers. Every member but
/// _g4100 forwards to <see cref="MainConversionMethods"/>; _g4100 splits the leading attribute
/// sections off a declaration line.
/// </summary>
internal static class _g4089
{
	public static void _g4093(ref string line, bool isTopLevelType, bool isMember) => MainConversionMethods.ConvertAccessModifiers(ref line, isTopLevelType, isMember);

	public static void _g4094(ref string line, bool isField, bool isMethodInsideInterface, bool isDelegateDeclaration) => MainConversionMethods.AddFinalModifier(ref line, isField, isMethodInsideInterface, isDelegateDeclaration);

	public static void _g4095(ref string line, out bool foundTypeAlias, out string namespaceName, out string aliasName, out bool commentOut) => MainConversionMethods.ConvertUsingOrImport(ref line, out foundTypeAlias, out namespaceName, out aliasName, out commentOut);

	public static void _g4098(ref string line) => MainConversionMethods.RemoveNewModifier(ref line);

	public static void _g4099(ref string typeParameters, string constraintClause) => MainConversionMethods.ConvertGenericConstraints(ref typeParameters, constraintClause);

	public static void _g4104(ref string line) => MainConversionMethods.ReplaceIdentifiers(ref line);

	public static void _g4105(ref string argument, string originalArgument, string dataType, ref string line, StringBuilder output, List<string> lines, ref int lineIndex, bool isRefArgument, bool isOutArgument, out bool strippedArgument, ref bool onlyAssignToRefParameter, ConversionContext context)
		=> MainConversionMethods.AdjustVariableOrArgumentForRefOrOut(ref argument, originalArgument, dataType, ref line, output, lines, ref lineIndex, isRefArgument, isOutArgument, out strippedArgument, ref onlyAssignToRefParameter, context);

	public static void Copyright_LorriVik_g4106(ref string line, string componentName, ref int expressionIndex, ref int componentIndex, ref int indexAfterIdentifier, string callingObjectName, bool increment, bool decrement, List<string> arguments, ref int argumentIndex, StringBuilder output, string variableType, ConversionContext context)
		=> MainConversionMethods.AdjustIncrementOrDecrementOperators(ref line, componentName, ref expressionIndex, ref componentIndex, ref indexAfterIdentifier, callingObjectName, increment, decrement, arguments, ref argumentIndex, output, variableType, context);

	/// <summary>
	/// Removes the attribute sections ("[A, B(x)]") that start the line. Attributes with a Java
	/// meaning set their flag in attributes; the others are collected in remainder (as "[A] [B]"),
	/// which the main pass writes as a comment line above the declaration.
	/// </summary>
	public static void _g4100(ref string line, out _g4114 attributes, out string remainder)
	{
		attributes = new _g4114();
		string indentation = CodeText.GetIndentation(line);
		string rest = line.TrimStart();
		bool found = false;

		while (rest.StartsWith("[") && !rest.StartsWith("[]"))
		{
			int close = Brackets.FindClosing(rest, 0);
			if (close == -1)
			{
				break;
			}

			found = true;
			string section = rest.Substring(1, close - 1).Trim();
			// An attribute target such as "return:" or "assembly:" is not part of the name.
			int colon = CodeText.IndexOfCode(section, ':', 0);
			int paren = section.IndexOf('(');
			if (colon > -1 && (paren == -1 || colon < paren))
			{
				section = section.Substring(colon + 1).Trim();
			}

			foreach (string attribute in CodeText.SplitTopLevel(section, ',', true))
			{
				string trimmed = attribute.Trim();
				if (!attributes.IsAttribute(trimmed))
				{
					attributes.AddAttribute(trimmed);
				}
			}

			rest = rest.Substring(close + 1).TrimStart();
		}

		remainder = attributes.OtherAttributes;
		if (found)
		{
			line = indentation + rest;
		}
	}
}
