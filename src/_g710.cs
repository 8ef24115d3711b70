using System.Collections.Generic;
using Java_Converter_Lib;

/// <summary>
/// Tables and lookups under the user symbol table (_g4429): local variables, fields and properties
/// by type and by name, methods by type and by name, known type symbols, the base-type sets of
/// classes and the member whose header is being converted. Everything is cleared by
/// Copyright_LorriVik_g711 between runs.
/// </summary>
internal abstract class _g710
{
	/// <summary>
	/// Locals and parameters of the code being converted; _g4340 is the block level they belong
	/// to, and -1 marks one that went out of scope.
	/// </summary>
	protected readonly List<Copyright_LorriVik_g4336> _g3227 = new List<Copyright_LorriVik_g4336>();

	/// <summary>
	/// Fields, properties, events and enum members, keyed by declaring type.
	/// </summary>
	protected readonly Dictionary<string, List<Copyright_LorriVik_g4336>> _g3228 = new Dictionary<string, List<Copyright_LorriVik_g4336>>();

	/// <summary>
	/// The same members keyed by their own name, for access through a dot from other types.
	/// </summary>
	protected readonly Dictionary<string, List<Copyright_LorriVik_g4336>> _g3229 = new Dictionary<string, List<Copyright_LorriVik_g4336>>();

	/// <summary>
	/// Methods, constructors and indexers keyed by declaring type.
	/// </summary>
	internal readonly Dictionary<string, List<_g4295>> _g3230 = new Dictionary<string, List<_g4295>>();

	/// <summary>
	/// The same records keyed by member name.
	/// </summary>
	internal readonly Dictionary<string, List<_g4295>> Copyright_LorriVik_g3231 = new Dictionary<string, List<_g4295>>();

	private readonly Dictionary<string, List<_g4330>> typeSymbols = new Dictionary<string, List<_g4330>>();
	private readonly Dictionary<string, List<BaseTypeSet>> baseTypeSets = new Dictionary<string, List<BaseTypeSet>>();
	private string currentMemberName = "";

	protected void Copyright_LorriVik_g711()
	{
		_g3227.Clear();
		_g3228.Clear();
		_g3229.Clear();
		_g3230.Clear();
		Copyright_LorriVik_g3231.Clear();
		typeSymbols.Clear();
		baseTypeSets.Clear();
		currentMemberName = "";
	}

	/// <summary>
	/// Records a type symbol under the name code uses for it. A symbol with the same full name and
	/// type-parameter count is recorded only once.
	/// </summary>
	public void _g453(string name, _g4330 symbol)
	{
		if (!typeSymbols.TryGetValue(name, out var list))
		{
			list = new List<_g4330>();
			typeSymbols.Add(name, list);
		}
		foreach (var existing in list)
		{
			if (existing._g294 == symbol._g294 && existing._g293 == symbol._g293)
			{
				return;
			}
		}
		list.Add(symbol);
	}

	/// <summary>
	/// Finds a type symbol as code at the current position sees it: the name inside the current
	/// type and each enclosing type first ("A.B" tries "A.B.name", "A.name"), then the name alone.
	/// </summary>
	public _g4330 _g3242(string name, int genericCount)
	{
		string scope = _g4249._g4050._g3204;
		while (scope.Length > 0)
		{
			var found = FindType(scope + "." + name, genericCount, false);
			if (found != null)
			{
				return found;
			}
			int dot = scope.LastIndexOf('.');
			scope = dot > -1 ? scope.Substring(0, dot) : "";
		}
		return FindType(name, genericCount, false);
	}

	/// <summary>
	/// Finds a type symbol by the exact name it was recorded under or by its full name.
	/// </summary>
	public _g4330 _g3243(string name, int genericCount)
	{
		return FindType(name, genericCount, false);
	}

	public bool _g3244(string name, int genericCount, out _g4330 symbol)
	{
		symbol = _g3242(name, genericCount);
		return symbol != null;
	}

	/// <summary>
	/// True when user code declares a type of this name with any number of type parameters.
	/// </summary>
	public bool _g3244(string name)
	{
		return FindType(name, 0, true) != null;
	}

	private _g4330 FindType(string name, int genericCount, bool anyCount)
	{
		if (name.Length == 0)
		{
			return null;
		}
		int dot = name.LastIndexOf('.');
		string simpleName = dot > -1 ? name.Substring(dot + 1) : name;
		foreach (string key in new[] { name, simpleName })
		{
			if (typeSymbols.TryGetValue(key, out var list))
			{
				foreach (var symbol in list)
				{
					if ((anyCount || symbol._g293 == genericCount) && (key == name || symbol._g294 == name || symbol._g294.EndsWith("." + name)))
					{
						return symbol;
					}
				}
			}
			if (dot == -1)
			{
				break;
			}
		}
		return null;
	}

	/// <summary>
	/// Symbol of the type being converted, or null when it was not recorded.
	/// </summary>
	public _g4330 Copyright_LorriVik_g3241
	{
		get
		{
			return FindType(_g4249._g4050._g3204, 0, true);
		}
	}

	/// <summary>
	/// Links the base-type set of a class declaration to its name. Base types already known from
	/// another part of the same class (a partial class, or the same class seen again) are added to
	/// the set first, so the new part inherits them; whatever is added to the set later is seen
	/// through Copyright_LorriVik_g3246.
	/// </summary>
	public void _g3249(string qualifiedClassName, int typeParameterCount, HashSet<_g435> baseTypes)
	{
		if (!baseTypeSets.TryGetValue(qualifiedClassName, out var parts))
		{
			parts = new List<BaseTypeSet>();
			baseTypeSets.Add(qualifiedClassName, parts);
		}
		foreach (var part in parts)
		{
			if (part.TypeParameterCount == typeParameterCount && !ReferenceEquals(part.BaseTypes, baseTypes))
			{
				baseTypes.UnionWith(part.BaseTypes);
			}
		}
		parts.Add(new BaseTypeSet(typeParameterCount, baseTypes));
	}

	/// <summary>
	/// Base types recorded for a class with the given number of type parameters (the last part
	/// recorded under the name when none has that count). Null when the class has none.
	/// </summary>
	public IReadOnlyList<_g435> Copyright_LorriVik_g3246(string typeName, int typeParameterCount)
	{
		if (!baseTypeSets.TryGetValue(typeName, out var parts) || parts.Count == 0)
		{
			return null;
		}
		BaseTypeSet chosen = parts[parts.Count - 1];
		foreach (var part in parts)
		{
			if (part.TypeParameterCount == typeParameterCount)
			{
				chosen = part;
			}
		}
		if (chosen.BaseTypes.Count == 0)
		{
			return null;
		}
		return new List<_g435>(chosen.BaseTypes);
	}

	/// <summary>
	/// Names the member whose header is being converted; the type context calls it when a member
	/// header starts (_g4249._g4050._g3208), so _g3273 can give that member's Java name.
	/// </summary>
	public void _g3272(string memberName)
	{
		currentMemberName = memberName ?? "";
	}

	public bool _g3273(out string javaName)
	{
		return _g3273(out javaName, out _);
	}

	/// <summary>
	/// The Java name recorded for the method whose header is being converted, with the reason it
	/// was renamed. False when the method is unknown or keeps no converted name.
	/// </summary>
	public bool _g3273(out string javaName, out _g4428 renameKind)
	{
		javaName = "";
		renameKind = _g4428.None;
		if (currentMemberName.Length == 0 || !_g3230.TryGetValue(_g4249._g4050._g3204, out var list))
		{
			return false;
		}
		foreach (var method in list)
		{
			if (method.Declaration.Name == currentMemberName && !method.Declaration.IsConstructor && !method.Declaration.IsProperty && method.EventDelegateType.Length > 0)
			{
				javaName = method.EventDelegateType;
				renameKind = method.InvocationParameters;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The converted name of a local or of a field of the current type, with the reason for the
	/// rename. False when there is none.
	/// </summary>
	public bool _g3274(string name, out string convertedName, out _g4428 renameKind)
	{
		var variable = _g3305(name);
		if (variable != null)
		{
			convertedName = variable._g4307;
			renameKind = variable.Copyright_LorriVik_g4306;
			return convertedName.Length > 0;
		}
		convertedName = "";
		renameKind = _g4428.None;
		return false;
	}

	/// <summary>
	/// True when a local of this name is recorded.
	/// </summary>
	public bool _g3260(string name)
	{
		foreach (var local in _g3227)
		{
			if (local._g418 == name)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True when a local or a field of the current type already uses the name, so a member renamed
	/// to it must be qualified.
	/// </summary>
	public bool _g3262(string name)
	{
		if (_g3260(name))
		{
			return true;
		}
		if (_g3228.TryGetValue(_g4249._g4050._g3204, out var fields))
		{
			foreach (var field in fields)
			{
				if (field._g418 == name || field._g4307 == name)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// True when a local hides the member name, so an unqualified call needs its qualifier.
	/// </summary>
	public bool _g3263(string name)
	{
		return _g3260(name);
	}

	/// <summary>
	/// True when the member keeps name in C# but is renamed to newName, and a local now answers to
	/// newName (by its own name or by its converted name).
	/// </summary>
	public bool _g3264(string name, string newName)
	{
		if (name == newName)
		{
			return false;
		}
		foreach (var local in _g3227)
		{
			if (local._g418 == newName || local._g4307 == newName)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True when the expression names a known local or field.
	/// </summary>
	public bool _g3285(string expression)
	{
		return _g3305(expression) != null;
	}

	/// <summary>
	/// Type parts of a known variable; an indexed use ("a[i]") gives the element type. Empty parts
	/// when the variable is unknown.
	/// </summary>
	public void _g3292(string name, out string typeName, out string typeArguments, out string arrayPart)
	{
		var variable = _g3305(name, out bool isIndexed, out _);
		if (variable == null || isIndexed && variable._g4304._g434.Length == 0)
		{
			typeName = typeArguments = arrayPart = "";
			if (variable == null)
			{
				LibraryMemberType(name, out typeName, out typeArguments, out arrayPart);
			}
			// an element of a collection ("list[0]", "list.get(0)")
			string text = name.Trim();
			if (typeName.Length == 0 && (text.EndsWith("]") || text.EndsWith(")")))
			{
				_g3679._g143(text, out typeName, out typeArguments, out arrayPart, false, true);
			}
			typeName = _g4249._g4050.BoundOf(typeName);
			return;
		}
		// a value of a type parameter is typed by its bound
		typeName = _g4249._g4050.BoundOf(variable._g4304._g4407);
		typeArguments = variable._g4304._g4408;
		arrayPart = variable._g4304._g434;
		if (isIndexed)
		{
			int lastRank = arrayPart.LastIndexOf('[');
			arrayPart = lastRank > -1 ? arrayPart.Substring(0, lastRank) : "";
		}
	}

	/// <summary>
	/// Type parts of "q.Member" (or "q.Member[i]" for an array) when q's type is known and a
	/// referenced assembly declares a field or property Member on that type, so a chain such as
	/// "assembly.MainModule.Types" is typed link by link. Empty parts otherwise.
	/// </summary>
	private void LibraryMemberType(string name, out string typeName, out string typeArguments, out string arrayPart)
	{
		typeName = "";
		typeArguments = "";
		arrayPart = "";
		string text = name.Trim();
		bool isIndexed = text.EndsWith("]") && text.IndexOf('[') > 0;
		if (isIndexed)
		{
			text = text.Substring(0, text.IndexOf('[')).TrimEnd();
		}
		int dot = text.LastIndexOf('.');
		if (dot < 1 || !ExpressionHelper.IsIdentifierOrMemberAccess(text))
		{
			return;
		}
		_g3292(text.Substring(0, dot), out string qualifierType, out _, out string qualifierArray);
		if (qualifierType.Length == 0 || qualifierArray.Length > 0)
		{
			return;
		}
		string memberName = text.Substring(dot + 1);
		foreach (AssemblyTypeSet set in new[] { _g90.Copyright_LorriVik_g91, _g90._g92 })
		{
			foreach (_g4065 catalogue in set._g252)
			{
				foreach (_g4172 member in catalogue.MembersOf(qualifierType))
				{
					if (member._g149 != memberName || (member._g147 != _g402.Properties && member._g147 != _g402.Fields))
					{
						continue;
					}
					member._g165(out string memberType, out string memberArguments, out string memberArray, out bool isTypeParameter);
					if (isTypeParameter || (isIndexed && memberArray.Length == 0))
					{
						return;
					}
					typeName = memberType;
					typeArguments = memberArguments;
					arrayPart = isIndexed ? memberArray.Substring(0, memberArray.LastIndexOf('[')) : memberArray;
					return;
				}
			}
		}
	}

	/// <summary>
	/// True when the text names a method (a method group) of the current type, or "Type.Method"
	/// of another user type.
	/// </summary>
	public bool _g3299(string text)
	{
		string name = text.Trim();
		string qualifier = "";
		if (name.StartsWith("this."))
		{
			name = name.Substring("this.".Length);
		}
		int dot = name.LastIndexOf('.');
		if (dot > -1)
		{
			qualifier = name.Substring(0, dot);
			name = name.Substring(dot + 1);
		}
		if (!_g2734._g2739(name))
		{
			return false;
		}
		List<_g4295> candidates;
		if (qualifier.Length == 0)
		{
			_g3230.TryGetValue(_g4249._g4050._g3204, out candidates);
		}
		else
		{
			Copyright_LorriVik_g3231.TryGetValue(name, out candidates);
		}
		if (candidates != null)
		{
			foreach (var method in candidates)
			{
				if (method.Declaration.Name == name && !method.Declaration.IsConstructor && !method.Declaration.IsProperty && (qualifier.Length == 0 || IsSameType(method.NameOfParentClass, qualifier) || IsSameType(method.QualifierOfMethodCalled, qualifier)))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// True when a pattern after "is" is a constant: a static field or enum member, plain (of the
	/// current type) or qualified by its type.
	/// </summary>
	public bool _g714(string pattern)
	{
		string name = pattern.Trim();
		int dot = name.LastIndexOf('.');
		if (dot == -1)
		{
			if (_g3228.TryGetValue(_g4249._g4050._g3204, out var fields))
			{
				foreach (var field in fields)
				{
					if (field._g418 == name && field._g422)
					{
						return true;
					}
				}
			}
			return false;
		}
		string qualifier = name.Substring(0, dot);
		name = name.Substring(dot + 1);
		if (_g3229.TryGetValue(name, out var members))
		{
			foreach (var member in members)
			{
				if (member._g422 && (IsSameType(member._g152, qualifier) || IsSameType(member._g862, qualifier)))
				{
					return true;
				}
			}
		}
		if (_g3228.TryGetValue(qualifier, out var typeMembers))
		{
			foreach (var member in typeMembers)
			{
				if (member._g418 == name && member._g422)
				{
					return true;
				}
			}
		}
		return false;
	}

	public Copyright_LorriVik_g4336 _g3305(string name)
	{
		return _g3305(name, out _, out _);
	}

	/// <summary>
	/// Finds a variable by the text that names it: locals first (latest declaration first), then
	/// fields of the current type, then, for "Type.member", members of that type. An indexer after
	/// the name sets isIndexed; a "this." or type qualifier sets isQualified.
	/// </summary>
	public Copyright_LorriVik_g4336 _g3305(string name, out bool isIndexed, out bool isQualified)
	{
		isIndexed = false;
		isQualified = false;
		string text = name.Trim();
		if (text.EndsWith("]"))
		{
			int open = text.IndexOf('[');
			if (open > 0)
			{
				isIndexed = true;
				text = text.Substring(0, open).TrimEnd();
			}
		}
		if (text.StartsWith("this."))
		{
			isQualified = true;
			text = text.Substring("this.".Length);
		}
		int dot = text.LastIndexOf('.');
		string qualifier = "";
		if (dot > -1)
		{
			isQualified = true;
			qualifier = text.Substring(0, dot);
			text = text.Substring(dot + 1);
		}
		if (qualifier.Length == 0 && !isQualified)
		{
			for (int i = _g3227.Count - 1; i >= 0; i--)
			{
				if (_g3227[i]._g418 == text && _g3227[i]._g4340 != -1)
				{
					return _g3227[i];
				}
			}
		}
		if (qualifier.Length == 0)
		{
			if (_g3228.TryGetValue(_g4249._g4050._g3204, out var fields))
			{
				foreach (var field in fields)
				{
					if (field._g418 == text)
					{
						return field;
					}
				}
			}
			return null;
		}
		if (_g3228.TryGetValue(qualifier, out var typeMembers))
		{
			foreach (var member in typeMembers)
			{
				if (member._g418 == text)
				{
					return member;
				}
			}
		}
		if (_g3229.TryGetValue(text, out var byName))
		{
			foreach (var member in byName)
			{
				if (IsSameType(member._g152, qualifier) || IsSameType(member._g862, qualifier))
				{
					return member;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Type of a known variable as one text (name, type arguments, array part); the flag tells
	/// whether it is static. False with an empty type when the variable is unknown.
	/// </summary>
	public bool Copyright_LorriVik_g141(string expression, out bool isStatic, out string variableType)
	{
		var variable = _g3305(expression);
		if (variable == null)
		{
			isStatic = false;
			variableType = "";
			return false;
		}
		_g3292(expression, out string typeName, out string typeArguments, out string arrayPart);
		isStatic = variable._g422;
		variableType = typeName + typeArguments + arrayPart;
		return variableType.Length > 0;
	}

	/// <summary>
	/// Rewrites calls of extension methods, "receiver.Name(args)", as static calls on the class
	/// that declares them, "Declaring.Name(receiver, args)". In a local declaration only the part
	/// after '=' is searched, so the declared type is never taken for a receiver. A receiver whose
	/// type is known must match the extended type; an unknown one is accepted only when a single
	/// extension of that name fits the argument count.
	/// </summary>
	protected void _g717(ref string line, bool isLocalDeclaration, Dictionary<string, List<_g4295>> extensionMethods)
	{
		if (extensionMethods.Count == 0)
		{
			return;
		}
		int searchStart = 0;
		if (isLocalDeclaration)
		{
			int assignment = CodeText.IndexOfCode(line, '=', 0);
			if (assignment == -1)
			{
				return;
			}
			searchStart = assignment + 1;
		}
		foreach (var entry in extensionMethods)
		{
			string name = entry.Key;
			int position = searchStart - 1;
			while ((position = CodeText.IndexOfWord(line, name, position + 1, true)) > -1)
			{
				if (App.Copyright_LorriVik_g46)
				{
					return;
				}
				int dot = position - 1;
				while (dot >= 0 && char.IsWhiteSpace(line[dot]))
				{
					dot--;
				}
				if (dot < 1 || line[dot] != '.')
				{
					continue;
				}
				int open = position + name.Length;
				string typeArguments = "";
				if (open < line.Length && line[open] == '<')
				{
					int closeAngle = Brackets.FindClosingAngle(line, open);
					if (closeAngle == -1)
					{
						continue;
					}
					typeArguments = line.Substring(open, closeAngle + 1 - open);
					open = closeAngle + 1;
				}
				while (open < line.Length && char.IsWhiteSpace(line[open]))
				{
					open++;
				}
				if (open >= line.Length || line[open] != '(')
				{
					continue;
				}
				int close = Brackets.FindClosing(line, open);
				if (close == -1)
				{
					continue;
				}
				string receiver = ExpressionHelper.GetQualifierBefore(line, dot, QualifierOptions.None).Trim();
				if (receiver.Length == 0)
				{
					continue;
				}
				int receiverStart = line.LastIndexOf(receiver, dot, System.StringComparison.Ordinal);
				if (receiverStart == -1 || receiverStart < searchStart)
				{
					continue;
				}
				string arguments = Brackets.GetContents(line, open, close).Trim();
				int argumentCount = arguments.Length == 0 ? 0 : CodeText.SplitTopLevel(arguments, ',', false).Length;
				var method = FindExtension(entry.Value, receiver, argumentCount);
				if (method == null)
				{
					continue;
				}
				string call = method.EventToRaise + "." + name + typeArguments + "(" + receiver + (arguments.Length > 0 ? ", " + arguments : "") + ")";
				line = CodeText.ReplaceAt(line, receiverStart, close + 1 - receiverStart, call);
				// The scan goes on inside the new argument list, so nested calls are converted too.
				position = receiverStart + method.EventToRaise.Length + 1 + name.Length;
			}
		}
	}

	private _g4295 FindExtension(List<_g4295> candidates, string receiver, int argumentCount)
	{
		_g3292(receiver, out string receiverType, out _, out string receiverArrayPart);
		_g4295 only = null;
		int fitting = 0;
		foreach (var method in candidates)
		{
			var declaration = method.Declaration;
			if (argumentCount < declaration.ParamsIndex || (argumentCount > declaration.ParameterCount && !declaration.HasParamsParameter))
			{
				continue;
			}
			if (receiverType.Length > 0)
			{
				if ((IsSameType(receiverType, method.NameOfParentClass) || CalnoTia.ConverterCsToJava.TypeResolution.IsTypeMatch(receiverType, method.NameOfParentClass)) && receiverArrayPart == declaration._g423)
				{
					return method;
				}
				continue;
			}
			only = method;
			fitting++;
		}
		return fitting == 1 ? only : null;
	}

	/// <summary>
	/// Compares type names, ignoring namespaces and outer types on either side.
	/// </summary>
	private static bool IsSameType(string first, string second)
	{
		if (string.IsNullOrEmpty(first) || string.IsNullOrEmpty(second))
		{
			return false;
		}
		return first == second || first.EndsWith("." + second) || second.EndsWith("." + first);
	}

	/// <summary>
	/// One recorded part of a class with its base-type set.
	/// </summary>
	private sealed class BaseTypeSet
	{
		public readonly int TypeParameterCount;
		public readonly HashSet<_g435> BaseTypes;

		public BaseTypeSet(int typeParameterCount, HashSet<_g435> baseTypes)
		{
			TypeParameterCount = typeParameterCount;
			BaseTypes = baseTypes;
		}
	}
}
