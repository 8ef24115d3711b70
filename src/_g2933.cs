using System.Collections.Generic;

/// <summary>
/// Where a reference to a member may stand: a local of the code being converted, a member of the
/// current type (used without qualifier or through this/base), or a member reached from any type.
/// </summary>
internal enum Scope
{
	Local,
	ClassLevel,
	Global,
}

/// <summary>
/// Finds references to a member name in code and decides whether a reference means a given
/// member: its qualifier, the class it is declared in, static use, shadowing by locals and, for
/// calls, the argument count.
/// </summary>
internal static class _g2933
{
	/// <summary>
	/// Reads the reference to name at position: qualifier is the expression before the dot in front
	/// of it ("" for none), start is where the reference begins (the qualifier's start) and end is
	/// just past the name. False when name is not a whole word there, stands in a literal or a
	/// comment, or follows a dot with no readable qualifier.
	/// </summary>
	public static bool _g2940(string code, string name, int position, out string qualifier, out int start, out int end)
	{
		qualifier = "";
		start = position;
		end = position + name.Length;
		if (position < 0 || end > code.Length || CodeText.IsWithinLiteral(code, position) || !CodeText.MatchesAt(code, position, name, false, true, true))
		{
			return false;
		}
		int dot = position - 1;
		while (dot >= 0 && char.IsWhiteSpace(code[dot]))
		{
			dot--;
		}
		if (dot < 0 || code[dot] != '.')
		{
			return true;
		}
		int qualifierEnd = dot;
		if (dot > 0 && code[dot - 1] == '?')
		{
			qualifierEnd = dot - 1;
		}
		else if (dot > 0 && code[dot - 1] == '.')
		{
			// A range "a..b" is not a member access.
			return true;
		}
		qualifier = ExpressionHelper.GetQualifierBefore(code, qualifierEnd, OperatorPrecedence.None).Trim();
		if (qualifier.Length == 0)
		{
			return false;
		}
		int qualifierStart = code.LastIndexOf(qualifier, qualifierEnd, System.StringComparison.Ordinal);
		start = qualifierStart > -1 ? qualifierStart : position;
		return true;
	}

	/// <summary>
	/// As _g2940 for a member with a signature: explicit type arguments after the name go to
	/// typeArguments, and when an argument list follows, end is just past its ')'. False when the
	/// argument list does not close.
	/// </summary>
	public static bool Copyright_LorriVik_g2941(string code, string name, int position, _g417 declaration, out string qualifier, out int start, out int end, out string typeArguments)
	{
		typeArguments = "";
		if (!_g2940(code, name, position, out qualifier, out start, out end))
		{
			return false;
		}
		int open = ExpressionHelper.FindArgumentListStart(code, position, name, out string matchedText);
		if (open == -1)
		{
			return true;
		}
		int angle = matchedText.IndexOf('<');
		if (angle > -1)
		{
			typeArguments = matchedText.Substring(angle).Trim();
		}
		int close = Brackets.FindClosing(code, open);
		if (close == -1)
		{
			return false;
		}
		end = close + 1;
		return true;
	}

	/// <summary>
	/// True when the reference read by _g2940 means the member: see Matches. className is the
	/// declaring class, classTypeParameterCount its number of type parameters (a qualifier whose
	/// declared type gives another count means another class) and classNames the other classes the
	/// member is seen through.
	/// </summary>
	public static bool Copyright_LorriVik_g2946(string code, string name, int position, Scope scope, bool isStatic, string className, int classTypeParameterCount, List<string> classNames, string qualifier, string context, bool isStaticContext, Copyright_LorriVik_g401 origin, bool allowUnknownQualifier)
	{
		return Matches(code, name, position, scope, isStatic, className, "", classTypeParameterCount, classNames, qualifier, context, isStaticContext, origin, allowUnknownQualifier, false);
	}

	/// <summary>
	/// Library-member form: classFullName is the namespace-qualified name of the declaring type,
	/// which a qualifier may also use.
	/// </summary>
	public static bool Copyright_LorriVik_g2946(string code, string name, int position, Scope scope, bool isStatic, string className, string classFullName, List<string> classNames, string qualifier, string context, bool isStaticContext, Copyright_LorriVik_g401 origin, bool allowUnknownQualifier)
	{
		return Matches(code, name, position, scope, isStatic, className, classFullName, -1, classNames, qualifier, context, isStaticContext, origin, allowUnknownQualifier, false);
	}

	/// <summary>
	/// As Copyright_LorriVik_g2946 for a member with a signature; a call must also give an
	/// argument count the signature accepts. An overloaded member (isOverloaded) is matched only
	/// by a call, never by a bare name; requireClosedCall rejects a call whose argument list does
	/// not close on the same text.
	/// </summary>
	public static bool _g2945(string code, string name, int position, Scope scope, bool isStatic, string className, int classTypeParameterCount, List<string> classNames, string qualifier, string context, _g417 declaration, bool isStaticContext, Copyright_LorriVik_g401 origin, IReadOnlyList<_g4182> parameters, bool isOverloaded, bool requireClosedCall, bool unused1, bool unused2)
	{
		return Matches(code, name, position, scope, isStatic, className, "", classTypeParameterCount, classNames, qualifier, context, isStaticContext, origin, false, declaration != null && declaration._g420) && MatchesSignature(code, name, position, declaration, parameters, isOverloaded, requireClosedCall) && !IsBackingField(name, qualifier, declaration);
	}

	public static bool _g2945(string code, string name, int position, Scope scope, bool isStatic, string className, string classFullName, List<string> classNames, string qualifier, string context, _g417 declaration, bool isStaticContext, Copyright_LorriVik_g401 origin, IReadOnlyList<_g4182> parameters, bool isOverloaded, bool requireClosedCall, bool unused1, bool unused2)
	{
		return Matches(code, name, position, scope, isStatic, className, classFullName, -1, classNames, qualifier, context, isStaticContext, origin, false, declaration != null && declaration._g420) && MatchesSignature(code, name, position, declaration, parameters, isOverloaded, requireClosedCall) && !IsBackingField(name, qualifier, declaration);
	}

	/// <summary>
	/// True when a property's name, unqualified or after "this", names a field of the current
	/// type: the backing field the first pass wrote for an auto-property has the property's name
	/// in the converted text, and inside the type the name is that field.
	/// </summary>
	private static bool IsBackingField(string name, string qualifier, _g417 declaration)
	{
		return declaration != null && declaration.IsProperty && (qualifier.Length == 0 || qualifier == "this") && _g4429._g4050._g3262(name);
	}

	/// <summary>
	/// True when name at position is a use of a local: a whole word, not in a literal, not reached
	/// through a dot and not the name of a named argument ("name: value").
	/// </summary>
	public static bool _g2947(string code, string name, int position, bool isStaticContext, bool isStatic)
	{
		if (!_g2940(code, name, position, out string qualifier, out _, out int end) || qualifier.Length > 0 || SyntaxHelper.IsQualified(code, position))
		{
			return false;
		}
		char next = CodeText.NextNonSpaceChar(code, end);
		if (next == ':' && !CodeText.MatchesAt(code, end, "::", true, true))
		{
			char before = CodeText.PreviousNonSpaceChar(code, position - 1);
			// A label or a named argument follows '(' or ','; the branch of "a ? b : c" does not.
			if (before == '(' || before == ',')
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Splits an assignment to the member at index ("list.Capacity = n;"): left is the assigned
	/// expression ("list.Capacity"), right the assigned value ("n"). False when no plain '='
	/// follows the member.
	/// </summary>
	public static bool _g2942(string line, string name, int index, out string left, out string right)
	{
		left = "";
		right = "";
		if (!CodeText.MatchesAt(line, index, name, false, true, true))
		{
			return false;
		}
		int after = index + name.Length;
		while (after < line.Length && char.IsWhiteSpace(line[after]))
		{
			after++;
		}
		if (after >= line.Length || line[after] != '=' || (after + 1 < line.Length && line[after + 1] == '='))
		{
			return false;
		}
		string value = line.Substring(after + 1).Trim();
		if (value.EndsWith(";"))
		{
			value = value.Substring(0, value.Length - 1).TrimEnd();
		}
		if (value.Length == 0)
		{
			return false;
		}
		left = line.Substring(0, after).Trim();
		right = value;
		return true;
	}

	/// <summary>
	/// The expression a member at index is reached from ("s" in "s.Trim()" for the index of
	/// "Trim"); empty when no dot stands before the member.
	/// </summary>
	public static string _g2944(string code, int index)
	{
		int dot = index - 1;
		while (dot >= 0 && char.IsWhiteSpace(code[dot]))
		{
			dot--;
		}
		if (dot < 1 || code[dot] != '.')
		{
			return "";
		}
		if (code[dot - 1] == '?')
		{
			dot--;
		}
		return ExpressionHelper.GetQualifierBefore(code, dot, OperatorPrecedence.None).Trim();
	}

	/// <summary>
	/// Splits a member expression for a library property lookup: "q.Name" leaves "Name" in
	/// expression and gives "q" as qualifier; typeName is the class the code stands in. found is
	/// false for anything but an identifier or member access; needsModifier is set when the member
	/// is called or indexed rather than read, which a property lookup cannot answer.
	/// </summary>
	public static void Copyright_LorriVik_g2956(ref string expression, out string typeName, out string qualifier, out bool found, out bool needsModifier)
	{
		typeName = _g4249._g4050._g3195();
		qualifier = "";
		found = false;
		needsModifier = false;
		string text = expression.Trim();
		int suffix = text.IndexOfAny(new[] { '(', '[' });
		string access = suffix > -1 ? text.Substring(0, suffix).TrimEnd() : text;
		if (suffix > -1)
		{
			needsModifier = true;
		}
		if (!ExpressionHelper.IsIdentifierOrMemberAccess(access))
		{
			return;
		}
		int dot = access.LastIndexOf('.');
		if (dot > -1)
		{
			qualifier = access.Substring(0, dot).Trim();
			expression = access.Substring(dot + 1).Trim();
		}
		else
		{
			expression = access;
		}
		found = true;
	}

	private static bool Matches(string code, string name, int position, Scope scope, bool isStatic, string className, string classFullName, int classTypeParameterCount, List<string> classNames, string qualifier, string context, bool isStaticContext, Copyright_LorriVik_g401 origin, bool allowUnknownQualifier, bool isConstructor)
	{
		if (qualifier.Length == 0)
		{
			if (scope == Scope.Local)
			{
				return true;
			}
			if (IsDeclarationOrCreation(code, position, isConstructor))
			{
				return false;
			}
			// A local of the same name hides the member; a type of the same name before a dot
			// ("Diet.Carnivore" beside a property "Diet Diet") is the type.
			if (_g4429._g4050._g3260(name) || (CodeText.NextNonSpaceChar(code, position + name.Length) == '.' && _g4429._g4050.Copyright_LorriVik_g4061(name) != _g403.None))
			{
				return false;
			}
			if (scope == Scope.ClassLevel)
			{
				return true;
			}
			return IsClassOf(context, className, classFullName, classNames);
		}
		if (scope == Scope.Local)
		{
			return false;
		}
		if (qualifier == "this" || qualifier == "base")
		{
			return !isStatic && (scope == Scope.ClassLevel || IsClassOf(context, className, classFullName, classNames));
		}
		if (IsClassOf(qualifier, className, classFullName, classNames))
		{
			// The qualifier is the class: a static member, or a local of that name.
			return isStatic || _g4429._g4050._g3285(qualifier);
		}
		if (isStatic)
		{
			return false;
		}
		_g4429._g4050._g3292(qualifier, out string qualifierType, out string qualifierArguments, out string arrayPart);
		if (qualifierType.Length == 0)
		{
			return allowUnknownQualifier && origin == Copyright_LorriVik_g401.UserCode;
		}
		if (classTypeParameterCount > 0 && Copyright_LorriVik_g2716._g2725(qualifierArguments) != classTypeParameterCount)
		{
			return false;
		}
		return arrayPart.Length == 0 && IsClassOf(qualifierType, className, classFullName, classNames);
	}

	private static bool MatchesSignature(string code, string name, int position, _g417 declaration, IReadOnlyList<_g4182> parameters, bool isOverloaded, bool requireClosedCall)
	{
		if (declaration == null)
		{
			return true;
		}
		int open = ExpressionHelper.FindArgumentListStart(code, position, name, out _);
		if (open == -1)
		{
			// A bare name is a property, a field or a method group.
			return !isOverloaded || declaration.Copyright_LorriVik_g421;
		}
		int close = Brackets.FindClosing(code, open);
		if (close == -1)
		{
			return !requireClosedCall;
		}
		string arguments = Brackets.GetContents(code, open, close).Trim();
		int count = arguments.Length == 0 ? 0 : CodeText.SplitTopLevel(arguments, ',', false).Length;
		if (count < declaration._g425)
		{
			return false;
		}
		if (count > declaration._g424 && !declaration.Copyright_LorriVik_g426)
		{
			return false;
		}
		if (isOverloaded && parameters != null && count > 0)
		{
			// Arguments whose type is known must fit the parameter they stand for.
			string[] parts = CodeText.SplitTopLevel(arguments, ',', false);
			for (int i = 0; i < parts.Length && i < parameters.Count; i++)
			{
				_g4429._g4050._g3292(parts[i].Trim(), out string argumentType, out _, out _);
				if (argumentType.Length > 0 && !IsClassOf(argumentType, parameters[i]._g432, "", null) && !CalnoTia.ConverterCsToJava.TypeResolution.IsTypeMatch(argumentType, parameters[i]._g432))
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// True when the name at position is declared there ("Type name", "Type name =") or, for
	/// anything but a constructor, created ("new name"), not referenced.
	/// </summary>
	private static bool IsDeclarationOrCreation(string code, int position, bool isConstructor)
	{
		int index = position - 1;
		while (index >= 0 && char.IsWhiteSpace(code[index]))
		{
			index--;
		}
		if (index < 0 || index == position - 1)
		{
			return false;
		}
		char before = code[index];
		if (!CodeText.IsWordChar(before) && before != '>' && before != ']')
		{
			return false;
		}
		int wordEnd = index + 1;
		while (index >= 0 && (CodeText.IsWordChar(code[index]) || code[index] == '.'))
		{
			index--;
		}
		string word = code.Substring(index + 1, wordEnd - index - 1);
		switch (word)
		{
			case "return":
			case "case":
			case "throw":
			case "await":
			case "else":
			case "in":
			case "is":
			case "as":
			case "yield":
			case "out":
			case "ref":
			case "when":
			case "not":
			case "and":
			case "or":
			case "select":
			case "where":
			case "orderby":
			case "by":
			case "on":
			case "equals":
			case "into":
			case "group":
				return false;
			case "new":
				return !isConstructor;
			default:
				return true;
		}
	}

	private static bool IsClassOf(string typeName, string className, string classFullName, List<string> classNames)
	{
		if (string.IsNullOrEmpty(typeName))
		{
			return false;
		}
		if (SameType(typeName, className) || SameType(typeName, classFullName))
		{
			return true;
		}
		if (classNames != null)
		{
			foreach (string other in classNames)
			{
				if (SameType(typeName, other))
				{
					return true;
				}
			}
		}
		return false;
	}

	private static bool SameType(string first, string second)
	{
		if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
		{
			return false;
		}
		return first == second || first.EndsWith("." + second) || second.EndsWith("." + first);
	}
}

/// <summary>
/// PersistableInfo's name for the reference matcher; forwards to _g2933.
/// </summary>
internal static class ReferenceMatcher
{
	public static bool TryGetReference(string code, string name, int position, _g417 declaration, out string qualifier, out int start, out int end, out string typeArguments)
	{
		return _g2933.Copyright_LorriVik_g2941(code, name, position, declaration, out qualifier, out start, out end, out typeArguments);
	}

	public static bool IsMatchingReference(string code, string name, int position, Scope scope, bool isStatic, string className, int classTypeParameterCount, List<string> classNames, string qualifier, string context, _g417 declaration, bool isStaticContext, CodeOrigin origin, IReadOnlyList<_g4182> parameters, bool isOverloaded, bool requireClosedCall, bool unused1, bool unused2)
	{
		return _g2933._g2945(code, name, position, scope, isStatic, className, classTypeParameterCount, classNames, qualifier, context, declaration, isStaticContext, origin, parameters, isOverloaded, requireClosedCall, unused1, unused2);
	}
}
