using System.Collections.Generic;
using ProgramConverter;

/// <summary>
/// Passes 2 to 5: read the declarations of the first pass's output and register them in the user
/// symbol table (_g4429._g4050), so that the sixth pass can rewrite references across files. The
/// text is only read; the result of these passes is what they register. The passes run over all
/// files in turn, each scope after the one before:
/// types, indexers, statics and the members of library base classes; then base classes and the
/// events of library delegate types; then members (methods, indexers, operators, events of user
/// delegate types); then the members and events user types inherit from user base classes.
/// </summary>
internal static class IdentifierNames
{
	/// <summary>
	/// A member declaration kept for the types that inherit it.
	/// </summary>
	private sealed class MemberDeclaration
	{
		public string Text;
		public List<string> Lines;
		public int Index;
		public bool IsPrivate;
	}

	/// <summary>
	/// What the passes learned about one user type, by type path.
	/// </summary>
	private sealed class TypeRecord
	{
		public string BaseType = "";
		public readonly List<MemberDeclaration> Methods = new List<MemberDeclaration>();
	}

	private static readonly Dictionary<string, TypeRecord> types = new Dictionary<string, TypeRecord>();

	/// <summary>
	/// A type name registered in the symbol table. When the table no longer knows it, a new
	/// conversion has reset the table, and the records of the last one are dropped.
	/// </summary>
	private static string registeredTypeName = "";

	/// <summary>
	/// Properties registered from their accessors in the current members pass, by type path and name.
	/// </summary>
	private static readonly HashSet<string> registeredProperties = new HashSet<string>();

	/// <summary>
	/// True when the text is a compilation unit: a namespace, package or type declaration at top
	/// level, rather than bare statements or members.
	/// </summary>
	public static bool _RequiresCompilableCode(string code)
	{
		int depth = 0;
		foreach (string line in CodeText.SplitLines(code))
		{
			string text = line.Trim();
			if (depth == 0 && text.Length > 0 && !text.StartsWith("//"))
			{
				if (text.StartsWith("package ") || text.StartsWith("namespace "))
				{
					return true;
				}
				switch (_g1215._g1227(text, text.EndsWith("{"), "", out _))
				{
					case _g1213.ClassHeader:
					case _g1213.StructureHeader:
					case _g1213.InterfaceHeader:
					case _g1213.EnumHeader:
					case _g1213.RecordHeader:
					case _g1213.DelegateDeclaration:
					case _g1213.NamespaceStatement:
						return true;
				}
			}
			bool[] mask = CodeText.CodeMask(line);
			for (int i = 0; i < line.Length; i++)
			{
				if (mask[i] && line[i] == '{')
				{
					depth++;
				}
				else if (mask[i] && line[i] == '}' && depth > 0)
				{
					depth--;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Registers the declarations of one scope found in code. requiresCompilableCode is true for
	/// a compilation unit, whose top level holds only types (and delegates); otherwise members
	/// written outside any type, as a snippet may have them, are registered too. path names the
	/// file. The last argument is empty at every call and is not read.
	/// </summary>
	public static void ExecuteIdentifiersPass(string code, IdentifierType scope, bool requiresCompilableCode, string path, string unused)
	{
		if (scope == IdentifierType.TypesIndexersStaticsAndAssemblyBaseClassMembers && types.Count > 0 && !_g4429._g4050._g3244(registeredTypeName))
		{
			types.Clear();
		}

		registeredProperties.Clear();
		var lines = new List<string>(CodeText.SplitLines(code));
		var walker = new TypeWalker(lines, path);
		TypeDeclaration awaitingBody = null;
		for (int index = 0; index < lines.Count; index++)
		{
			if (App.Cancelled)
			{
				break;
			}
			walker.Classify(index);
			if (walker.Header != null)
			{
				RegisterType(walker.Header, scope);
				awaitingBody = walker.Header;
			}
			else if (walker.Kind != _g1213.Other && (walker.AtMemberLevel || walker.CurrentType == null && (!requiresCompilableCode || walker.Kind == _g1213.DelegateDeclaration || walker.Kind == _g1213.UsingDirective)))
			{
				RegisterMember(walker, lines, index, scope);
			}
			walker.Advance(index);
			// The type is open once its body starts: members of library base classes and
			// inherited members are filed under it.
			if (awaitingBody != null && walker.CurrentType == awaitingBody)
			{
				TypeOpened(awaitingBody, scope);
				awaitingBody = null;
			}
		}
		walker.Finish(path);
	}

	/// <summary>
	/// The first pass registers the type (kind and static flag, and its symbol); the others note
	/// its base class.
	/// </summary>
	private static void RegisterType(TypeDeclaration type, IdentifierType scope)
	{
		if (type.Name.Length == 0)
		{
			return;
		}
		if (scope == IdentifierType.TypesIndexersStaticsAndAssemblyBaseClassMembers)
		{
			bool isStatic = type.OuterPath.Length == 0 && CodeText.IndexOfWord(type.Modifiers, "static", 0, true) > -1;
			_g4429._g4050._g219(type.Name, BuiltInType.Object, isStatic);
			_g4429._g4050._g453(type.Name, new Java_Converter_Lib._g4330(type.Name, type.Path, type.Kind, "", type.TypeParameters));
			registeredTypeName = type.Name;
			if (!types.ContainsKey(type.Path))
			{
				types.Add(type.Path, new TypeRecord());
			}
		}
		else if (scope == IdentifierType.BaseClasses && types.TryGetValue(type.Path, out TypeRecord record) && type.BaseType.Length > 0)
		{
			record.BaseType = type.BaseType;
		}
	}

	private static void TypeOpened(TypeDeclaration type, IdentifierType scope)
	{
		if (type.BaseType.Length == 0)
		{
			return;
		}
		if (scope == IdentifierType.TypesIndexersStaticsAndAssemblyBaseClassMembers && FindRecord(type.BaseType) == null)
		{
			RegisterLibraryBaseMembers(type.BaseType);
		}
		else if (scope == IdentifierType.UserBaseClassMembers)
		{
			RegisterInheritedMembers(type);
		}
	}

	/// <summary>
	/// The members of a library base class become members of the type that extends it, reached
	/// unqualified: methods, properties and fields.
	/// </summary>
	private static void RegisterLibraryBaseMembers(string baseType)
	{
		foreach (AssemblyTypeSet set in new[] { _g90.Copyright_LorriVik_g91, _g90._g92 })
		{
			foreach (_g4065 catalogue in set._g252)
			{
				if (catalogue._g210(baseType, 0) == null)
				{
					continue;
				}
				foreach (_g4172 member in catalogue.MembersOf(baseType))
				{
					switch (member._g147)
					{
						case _g402.Methods:
							_g4429._g4050._g4457(member, baseType, true);
							break;
						case _g402.Properties:
							_g4429._g4050._g4458(member, baseType, true);
							break;
						case _g402.Fields:
							_g4429._g4050._g4459(member, baseType, true);
							break;
					}
				}
				return;
			}
		}
	}

	/// <summary>
	/// The last pass: the type inherits the events and the non-private methods and properties of
	/// each user base class up its chain.
	/// </summary>
	private static void RegisterInheritedMembers(TypeDeclaration type)
	{
		var seen = new HashSet<string>();
		string baseType = type.BaseType;
		TypeRecord record = FindRecord(baseType);
		while (record != null && seen.Add(baseType))
		{
			_g4429._g4050._g4438(baseType, type.OuterPath, "", type.Name);
			foreach (MemberDeclaration method in record.Methods)
			{
				if (!method.IsPrivate && _g1215._g1269(method.Text) != TypeWalker.WithoutTypeArguments(baseType))
				{
					_g4429._g4050.Copyright_LorriVik_g4451(method.Text, method.Lines, method.Index, baseType, true, false);
				}
			}
			baseType = record.BaseType;
			record = FindRecord(baseType);
		}
	}

	private static TypeRecord FindRecord(string typeName)
	{
		if (typeName.Length == 0)
		{
			return null;
		}
		if (types.TryGetValue(typeName, out TypeRecord record))
		{
			return record;
		}
		foreach (KeyValuePair<string, TypeRecord> entry in types)
		{
			if (entry.Key.EndsWith("." + typeName))
			{
				return entry.Value;
			}
		}
		return null;
	}

	private static void RegisterMember(TypeWalker walker, List<string> lines, int index, IdentifierType scope)
	{
		string declaration = walker.Declaration;
		switch (scope)
		{
			case IdentifierType.TypesIndexersStaticsAndAssemblyBaseClassMembers:
				if (walker.Kind == _g1213.DelegateDeclaration)
				{
					string name = _g1215._g1257(declaration);
					if (name.Length > 0)
					{
						_g4429._g4050._g4443(declaration, name, lines, index);
					}
				}
				else if (walker.Kind == _g1213.UsingDirective)
				{
					RegisterUsingDelegate(declaration);
				}
				break;

			case IdentifierType.BaseClasses:
				if (ReadEvent(walker, out string eventName, out string delegateType, out string modifiers) && !IsUserDelegate(delegateType))
				{
					_g3309._g3345(delegateType, out string typeName, out string typeArguments);
					_g4429._g4050._g4460(new _g757(eventName, typeName, typeArguments, modifiers));
				}
				break;

			case IdentifierType.Members:
				if (ReadEvent(walker, out eventName, out delegateType, out modifiers))
				{
					// the main pass registered the events it converted
					if (IsUserDelegate(delegateType) && !MainPassRegistrations.IsEventRegistered(eventName))
					{
						_g4429._g4050._g4444(eventName, delegateType, _g4249._g4050._g3204, CodeText.IndexOfWord(modifiers, "static", 0, true) > -1,
							CodeText.IndexOfWord(modifiers, "private", 0, true) > -1, CodeText.IndexOfWord(modifiers, "protected", 0, true) > -1);
					}
				}
				else if (walker.Kind == _g1213.MethodHeader || walker.Kind == _g1213.AbstractMethodHeader || walker.Kind == _g1213.PartialMethodDefinition || walker.Kind == _g1213.AutomaticProperty && declaration.IndexOf('[') > -1)
				{
					if (CodeText.IndexOfWord(declaration, "operator", 0, true) > -1)
					{
						_g4429._g4050.Copyright_LorriVik_g3241?._g4335(declaration);
						break;
					}
					_g4429._g4050.Copyright_LorriVik_g4451(declaration, lines, index, "", false, false);
					types.TryGetValue(walker.CurrentType?.Path ?? "", out TypeRecord record);
					RegisterProperty(walker, lines, index, record);
					if (record != null)
					{
						record.Methods.Add(new MemberDeclaration { Text = declaration, Lines = lines, Index = index, IsPrivate = CodeText.IndexOfWord(declaration.Substring(0, System.Math.Max(0, declaration.IndexOf('('))), "private", 0, true) > -1 });
					}
				}
				else if (walker.Kind == _g1213.FieldDeclaration && walker.AtMemberLevel)
				{
					// The field is registered as the first pass converts a field declaration in
					// registration mode; the converted text and its notes are dropped.
					string field = lines[index];
					Copyright_LorriVik_g816.ConvertFieldDeclaration(ref field, true, lines, index, new _g4114());
					ConversionNotes.Clear();
				}
				break;
		}
	}

	/// <summary>
	/// A getter or setter the first pass wrote for a property stands for the property: it is
	/// registered once per type as the C# declaration ("public String Name { get; set; }"), so
	/// that the sixth pass turns reads and assignments of the property into accessor calls; record,
	/// when given, keeps it for the types that inherit it.
	/// </summary>
	private static void RegisterProperty(TypeWalker walker, List<string> lines, int index, TypeRecord record)
	{
		string declaration = walker.Declaration;
		string typeName = _g4249._g4050._g3195();
		int open = declaration.IndexOf('(');
		int nameStart = open;
		while (nameStart > 0 && CodeText.IsWordChar(declaration[nameStart - 1]))
		{
			nameStart--;
		}
		string method = open > -1 ? declaration.Substring(nameStart, open - nameStart) : "";
		if (method.Length < 4 || (!method.StartsWith("get") && !method.StartsWith("set")))
		{
			return;
		}
		string property = method.Substring(3);
		bool hasGetter = PropertyNaming.IsAccessor(typeName, property, "get");
		bool hasSetter = PropertyNaming.IsAccessor(typeName, property, "set");
		bool isGetter = method.StartsWith("get");
		// a property with both accessors is registered at its getter
		if (!(isGetter ? hasGetter : hasSetter && !hasGetter) || !registeredProperties.Add(_g4249._g4050._g3204 + "." + property))
		{
			return;
		}
		string head = declaration.Substring(0, nameStart).TrimEnd();
		if (!isGetter)
		{
			// the type of a setter-only property is that of the value parameter
			int close = Brackets.FindClosing(declaration, open);
			string parameter = close > open ? declaration.Substring(open + 1, close - open - 1).Trim() : "";
			int space = parameter.LastIndexOf(' ');
			int voidIndex = CodeText.IndexOfWord(head, "void", 0, true);
			if (space == -1 || voidIndex == -1)
			{
				return;
			}
			head = head.Substring(0, voidIndex) + parameter.Substring(0, space).Trim();
		}
		string accessors = (hasGetter ? " get;" : "") + (hasSetter ? " set;" : "");
		string text = head + " " + property + " {" + accessors + " }";
		_g4429._g4050.Copyright_LorriVik_g4451(text, lines, index, "", false, false);
		record?.Methods.Add(new MemberDeclaration { Text = text, Lines = lines, Index = index, IsPrivate = CodeText.IndexOfWord(head, "private", 0, true) > -1 });
	}

	/// <summary>
	/// An event declaration: the C# form the first pass leaves ("public event D Name;") or the
	/// field of the event helper class it writes ("public Event&lt;D&gt; Name = new ...").
	/// </summary>
	private static bool ReadEvent(TypeWalker walker, out string name, out string delegateType, out string modifiers)
	{
		name = "";
		delegateType = "";
		modifiers = "";
		string declaration = walker.Declaration;
		if (walker.Kind == _g1213.EventDeclaration)
		{
			_g1215._g1280(declaration, out name, out delegateType);
			name = name.TrimEnd(';');
			int eventIndex = CodeText.IndexOfWord(declaration, "event", 0, true);
			modifiers = eventIndex > -1 ? declaration.Substring(0, eventIndex).Trim() : "";
		}
		else if (walker.Kind == _g1213.FieldDeclaration)
		{
			string eventClass = HelperClasses.EventSimulationClassName + "<";
			int start = declaration.IndexOf(eventClass);
			if (start == -1 || start > 0 && declaration[start - 1] != ' ' && declaration[start - 1] != '.')
			{
				return false;
			}
			int open = start + eventClass.Length - 1;
			int close = Brackets.FindClosingAngle(declaration, open);
			if (close == -1)
			{
				return false;
			}
			delegateType = declaration.Substring(open + 1, close - open - 1).Trim();
			string rest = declaration.Substring(close + 1).Trim();
			int end = 0;
			while (end < rest.Length && CodeText.IsWordChar(rest[end]))
			{
				end++;
			}
			name = rest.Substring(0, end);
			int typeStart = declaration.LastIndexOf(' ', start);
			modifiers = typeStart > -1 ? declaration.Substring(0, typeStart).Trim() : "";
		}
		return name.Length > 0 && delegateType.Length > 0;
	}

	private static bool IsUserDelegate(string delegateType)
	{
		_g3309._g3345(delegateType, out string typeName, out string typeArguments);
		return _g4429._g4050._g4470(typeName, typeArguments.Length > 0 ? Copyright_LorriVik_g2716._g2725(typeArguments) : 0) != null;
	}

	/// <summary>
	/// "using Handler = Action&lt;int&gt;;" names a delegate under another name; the name is
	/// registered as a functional interface of the delegate's signature.
	/// </summary>
	private static void RegisterUsingDelegate(string declaration)
	{
		int equals = CodeText.IndexOfCode(declaration, '=', 0);
		if (equals == -1)
		{
			return;
		}
		string alias = declaration.Substring(0, equals).Trim();
		alias = alias.Substring(alias.LastIndexOf(' ') + 1);
		string target = declaration.Substring(equals + 1).Trim().TrimEnd(';').Trim();
		_g3309._g3345(target, out string typeName, out string typeArguments);
		var arguments = new List<string>();
		if (typeArguments.Length > 0)
		{
			foreach (string argument in CodeText.SplitTopLevel(typeArguments.Trim().TrimStart('<').TrimEnd('>'), ',', true))
			{
				arguments.Add(argument.Trim());
			}
		}
		_g4043 delegateData = _g4429._g4050._g4470(typeName, arguments.Count) ?? LibraryMethods.Instance.FindMethodData(typeName, arguments.Count);
		if (delegateData != null && _g2734._g2739(alias))
		{
			_g4429._g4050._g4447(alias, typeName, arguments.Count, delegateData.Comment, arguments.Count > 0 ? arguments : null);
		}
	}
}
