/*
 * Stores what the converter knows about user-declared code, and uses it to rewrite C# lines into
 * Java. This covers delegates, events, interfaces, explicit interface implementations, extension
 * methods, type kinds and enum values, alongside the methods, fields and local variables held in
 * the inherited MethodsByType, MethodsByName, FieldsByType, FieldsByName and LocalVariables
 * collections. The Add methods register declarations while the source is scanned. Most of them key
 * their entries by TypeContext.Instance.CurrentTypeName at the moment of the call, so the type
 * context must already name the declaring type. The Convert methods take a line by ref and hand it
 * to each candidate MethodSymbol, VariableSymbol or EventDeclaration in turn, usually stopping as
 * soon as one reports done. All of this state lives in the single shared Instance until Reset is
 * called.
 */
using System.Collections.Generic;
using System.Text;

namespace CSharpToJavaConverter
{
	/// <summary>
	/// Single table of user symbols. Its dictionaries grow across calls and are emptied only by
	/// Reset, so every symbol registered for one input stays visible to lookups until then.
	/// </summary>
	internal sealed class UserSymbolTable : SymbolTableBase
	{
		/// <summary>
		/// Maps the simple delegate name given to AddDelegate to every delegate declared with that
		/// name. The list can hold entries from different enclosing types or with different type
		/// parameter counts, and FindDelegate chooses among them.
		/// </summary>
		private readonly Dictionary<string, List<DelegateDeclaration>> delegates = new Dictionary<string, List<DelegateDeclaration>>();
		/// <summary>
		/// Maps the type name that was current when an event was added to that type's events. The
		/// key is not the declaring type argument stored inside each EventDeclaration.
		/// </summary>
		private readonly Dictionary<string, List<EventDeclaration>> events = new Dictionary<string, List<EventDeclaration>>();
		/// <summary>
		/// Maps a simple interface name to its declarations, each carrying the full name and type
		/// parameter count (0 for non-generic interfaces).
		/// </summary>
		private readonly Dictionary<string, List<InterfaceDeclaration>> interfaces = new Dictionary<string, List<InterfaceDeclaration>>();
		/// <summary>
		/// Maps a type name to a second dictionary. Its key comes from
		/// ExplicitImplementation.GetKey(name, parameters), and each list holds the
		/// interface-qualified implementations sharing that key within the type.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, List<ExplicitImplementation>>> explicitImplementations = new Dictionary<string, Dictionary<string, List<ExplicitImplementation>>>();
		/// <summary>
		/// Maps a method name to extension-method symbols. In each symbol the receiver parameter
		/// has been removed and its type is recorded as the extended type.
		/// </summary>
		private readonly Dictionary<string, List<MethodSymbol>> extensionMethods = new Dictionary<string, List<MethodSymbol>>();
		/// <summary>
		/// Maps the type's nested name (current type name, a dot, then the declared name) to its
		/// kind and static flag. Only the first registration of a name is kept.
		/// </summary>
		private readonly Dictionary<string, TypeEntry> types = new Dictionary<string, TypeEntry>();
		/// <summary>
		/// Per enum type, maps the value text of a member to the names of members declared with
		/// exactly that text. Values are compared as strings, so 1 and 0x1 count as different
		/// values.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, List<string>>> enumMembersByValue = new Dictionary<string, Dictionary<string, List<string>>>();
		/// <summary>
		/// Per enum type, maps each member name to the other members that share its value text.
		/// AddEnumMember fills both directions.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, List<string>>> enumMemberAliases = new Dictionary<string, Dictionary<string, List<string>>>();

		/// <summary>
		/// The one shared table. The private constructor below prevents any other instance.
		/// </summary>
		public static readonly UserSymbolTable Instance = new UserSymbolTable();

		private UserSymbolTable()
		{
		}

		/// <summary>
		/// Drops every local marked with scope level -1. Decrementing i after RemoveAt keeps the
		/// index on the element that slid into the freed slot; without it, two dead entries in a
		/// row would leave the second one behind.
		/// </summary>
		public void RemoveDeadLocalVariables()
		{
			for (int i = 0; i < LocalVariables.Count; i++)
			{
				if (LocalVariables[i].ScopeLevel == -1)
				{
					LocalVariables.RemoveAt(i);
					i--;
				}
			}
		}

		/// <summary>
		/// Removal of the locals at the given level is done by LocalScope, which works directly on
		/// the shared LocalVariables list.
		/// </summary>
		public void RemoveLocalVariablesAtLevel(int level)
		{
			LocalScope.RemoveLevel(level, LocalVariables);
		}

		public void ClearLocalVariables()
		{
			LocalVariables.Clear();
		}

		/// <summary>
		/// Empties every dictionary owned by this class and then calls ResetBase. Because Instance
		/// lives for the whole process, this is what stops symbols from one conversion leaking into
		/// the next.
		/// </summary>
		public void Reset()
		{
			delegates.Clear();
			events.Clear();
			interfaces.Clear();
			explicitImplementations.Clear();
			extensionMethods.Clear();
			types.Clear();
			enumMembersByValue.Clear();
			enumMemberAliases.Clear();
			ResetBase();
		}

		/// <summary>
		/// Copies each non-private event registered under baseTypeName into the current type's
		/// list. Each copy is a clone whose declaring type is rebuilt from the name parts, with
		/// empty parts skipped. For example, namespace App, no outer type and type Form1 give
		/// App.Form1. baseTypeName must match the key used when the base type's events were added,
		/// because that key was the current type name at that time.
		/// </summary>
		public void InheritEvents(string baseTypeName, string namespaceName, string outerTypeName, string typeName)
		{
			List<EventDeclaration> baseEvents;
			if (events.TryGetValue(baseTypeName, out baseEvents))
			{
				string currentType = TypeContext.Instance.CurrentTypeName;
				foreach (EventDeclaration baseEvent in baseEvents)
				{
					if (!baseEvent.IsPrivate)
					{
						EventDeclaration inherited = baseEvent.Clone();
						string fullName = (namespaceName.Length > 0 ? namespaceName + "." : "") + (outerTypeName.Length > 0 ? outerTypeName + "." : "") + typeName;
						inherited.SetDeclaringType(fullName, baseTypeName);
						if (!events.ContainsKey(currentType))
						{
							events.Add(currentType, new List<EventDeclaration>());
						}
						// The Contains test skips a clone already in the list, so inheriting from
						// the same base twice does not have to append duplicates.
						if (!events[currentType].Contains(inherited))
						{
							events[currentType].Add(inherited);
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets at most one of the three flags. Built-in and string type names win first. A plain
		/// identifier is marked as wrapped only when it is a variable whose last identifier names a
		/// wrapped local. Anything that is not an identifier and ends in ] is marked as indexed.
		/// For example, int is built-in, items[0] is indexed, and a + b sets nothing.
		/// </summary>
		public void ClassifyExpression(string expression, out bool isBuiltInType, out bool isWrappedVariable, out bool isIndexed)
		{
			isBuiltInType = false;
			isWrappedVariable = false;
			isIndexed = false;
			isBuiltInType = TypeNames.IsBuiltInType(expression) || TypeNames.IsStringType(expression);
			if (isBuiltInType)
			{
				return;
			}
			if (Identifiers.IsIdentifier(expression))
			{
				if (IsVariable(expression))
				{
					string name = Identifiers.GetLastIdentifier(expression, -1);
					if (IsWrappedLocalVariable(name))
					{
						isWrappedVariable = true;
						return;
					}
				}
			}
			else if (StringChecks.EndsWith(expression, ']'))
			{
				isIndexed = true;
			}
		}

		/// <summary>
		/// Offers the line to every non-constructor method of the current type in registration
		/// order. Each call overwrites done, so the method returns at the first one that reports
		/// done; otherwise done holds whatever the last call left.
		/// </summary>
		public void ConvertUnqualifiedMethodCalls(ref string line, StringBuilder output, string baseTypeName, bool isStaticContext, List<string> lines, int lineIndex, ref int skipToLine, bool inLambda, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, out bool done, List<ConversionNote> notes, BlockTracker.BlockState blockState)
		{
			done = false;
			// An empty method table means nothing can match, so the per-type lookup is skipped.
			if (MethodsByType.Count == 0)
			{
				return;
			}
			List<MethodSymbol> methods;
			if (MethodsByType.TryGetValue(TypeContext.Instance.CurrentTypeName, out methods))
			{
				foreach (MethodSymbol method in methods)
				{
					if (!method.IsConstructor)
					{
						method.ConvertUnqualifiedCall(ref line, output, baseTypeName, isStaticContext, lines, lineIndex, ref skipToLine, inLambda, localCounts, memberCounts, out done, notes, blockState);
						if (done)
						{
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles calls from a nested type to methods of its enclosing type. This runs only when
		/// both the current type name and the nested type name contain a dot. The outer type is the
		/// current name without its last segment, so Ns.Outer.Inner looks up Ns.Outer. Unlike the
		/// unqualified version, constructors are not filtered out here.
		/// </summary>
		public void ConvertOuterTypeMethodCalls(ref string line, StringBuilder output, string baseTypeName, bool isStaticContext, List<string> lines, int lineIndex, ref int skipToLine, bool inLambda, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, out bool done, List<ConversionNote> notes, BlockTracker.BlockState blockState)
		{
			done = false;
			if (MethodsByType.Count == 0)
			{
				return;
			}
			string currentType = TypeContext.Instance.CurrentTypeName;
			if (currentType.IndexOf('.') > -1 && TypeContext.Instance.NestedTypeName.IndexOf('.') > -1)
			{
				int lastDot = currentType.LastIndexOf('.');
				string outerType = currentType.Substring(0, lastDot);
				List<MethodSymbol> methods;
				if (MethodsByType.TryGetValue(outerType, out methods))
				{
					foreach (MethodSymbol method in methods)
					{
						method.ConvertOuterTypeCall(ref line, output, outerType, baseTypeName, isStaticContext, lines, lineIndex, ref skipToLine, inLambda, localCounts, memberCounts, out done, notes, blockState);
						if (done)
						{
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Works in three stages, and each stage can end the method. First, the current type's
		/// constructors may rewrite a constructor declaration. Second, a base( call may be
		/// rewritten against constructors found under the base type's name. Third, each new
		/// expression may be rewritten against the created type's constructors. A symbol that
		/// converts but leaves done false ends only its own stage, and the next stage then runs on
		/// the rewritten line.
		/// </summary>
		public void ConvertConstructorCalls(ref string line, StringBuilder output, string baseTypeName, string baseTypeFullName, string className, List<string> lines, ref int skipToLine, bool inLambda, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, out bool done, List<ConversionNote> notes, BlockTracker.BlockState blockState)
		{
			done = false;
			int index;
			List<MethodSymbol> currentTypeMethods;
			if (MethodsByType.Count > 0 && MethodsByType.TryGetValue(TypeContext.Instance.CurrentTypeName, out currentTypeMethods))
			{
				foreach (MethodSymbol method in currentTypeMethods)
				{
					if (method.IsConstructor && method.ConvertConstructorDeclaration(ref line, output, className, lines, ref skipToLine, inLambda, localCounts, memberCounts, out done, notes, blockState))
					{
						return;
					}
				}
			}

			List<MethodSymbol> baseTypeMethods;
			// Constructors are registered in MethodsByName under their own name, which equals the
			// class name. Looking up baseTypeName therefore finds the base class's non-private
			// constructors.
			if (MethodsByName.Count > 0 && baseTypeName.Length > 0 && MethodsByName.TryGetValue(baseTypeName, out baseTypeMethods))
			{
				int baseCallIndex = CodeSearch.IndexOfWord(line, Keywords.Base + "(", 0, true);
				if (baseCallIndex > -1)
				{
					foreach (MethodSymbol method in baseTypeMethods)
					{
						if (method.ConvertBaseConstructorCall(ref line, ref baseCallIndex, output, baseTypeFullName, className, lines, ref skipToLine, inLambda, localCounts, memberCounts, out done, notes, blockState))
						{
							if (!done)
							{
								break;
							}
							return;
						}
					}
				}
			}

			// Starting at -1 makes the first search begin at position 0. Each later search starts
			// one past the previous new, measured on the line as it stands after any rewrite.
			index = -1;
			while ((index = CodeSearch.IndexOfWord(line, Keywords.New, index + 1, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				int typeStart = index + Keywords.New.Length;
				string typeName = Identifiers.GetQualifiedIdentifierAt(line, typeStart);
				if (typeName.Length > 0)
				{
					// MethodsByType is tried first with the simple name, so it matches only a type
					// whose registration key is that simple name. When one of its constructors
					// converts the expression, the loop moves on to the next new without
					// consulting MethodsByName.
					string simpleName = TypeNames.GetSimpleName(typeName);
					List<MethodSymbol> typeMethods, namedMethods;
					if (MethodsByType.TryGetValue(simpleName, out typeMethods))
					{
						bool converted = false;
						foreach (MethodSymbol method in typeMethods)
						{
							if (method.ConvertObjectCreation(ref line, simpleName, typeStart, output, className, lines, ref skipToLine, inLambda, localCounts, memberCounts, out done, notes, blockState))
							{
								converted = true;
								if (!done)
								{
									break;
								}
								return;
							}
						}
						if (converted)
						{
							continue;
						}
					}
					if (MethodsByName.TryGetValue(simpleName, out namedMethods))
					{
						foreach (MethodSymbol method in namedMethods)
						{
							if (method.ConvertObjectCreation(ref line, simpleName, typeStart, output, className, lines, ref skipToLine, inLambda, localCounts, memberCounts, out done, notes, blockState))
							{
								if (!done)
								{
									break;
								}
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks every dot outside string literals and takes the identifier right after it as a
		/// candidate member name. Names preceded by this or base are skipped, since those are
		/// handled elsewhere. When a candidate converts the call without finishing the line, the
		/// rewritten position is returned through nameStart and scanning resumes from there, so the
		/// new text is not examined again.
		/// </summary>
		public void ConvertMemberMethodCalls(ref string line, StringBuilder output, string baseTypeName, List<string> lines, ref int skipToLine, bool inLambda, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, out bool done, List<ConversionNote> notes, BlockTracker.BlockState blockState)
		{
			done = false;
			if (MethodsByName.Count == 0)
			{
				return;
			}
			int dotIndex = -1;
			while ((dotIndex = CodeSearch.IndexOfOutsideStrings(line, '.', dotIndex + 1)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				int nameStart = dotIndex + 1;
				string name = Identifiers.GetIdentifierAt(line, nameStart);
				List<MethodSymbol> methods;
				if (name.Length != 0 && !CodeSearch.MatchesBefore(line, dotIndex - 1, Keywords.This, false, false, true) && !CodeSearch.MatchesBefore(line, dotIndex - 1, Keywords.Base, false, false, true) && MethodsByName.TryGetValue(name, out methods))
				{
					foreach (MethodSymbol method in methods)
					{
						if (method.ConvertMemberCall(ref line, ref nameStart, output, baseTypeName, lines, ref skipToLine, inLambda, localCounts, memberCounts, out done, notes, blockState))
						{
							if (done)
							{
								return;
							}
							dotIndex = nameStart;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Extension calls are rewritten by ExtensionMethods, using this table's extension methods
		/// grouped by name.
		/// </summary>
		public void ConvertExtensionMethodCalls(ref string line, bool isStaticContext)
		{
			ExtensionMethods.ConvertCalls(ref line, isStaticContext, extensionMethods);
		}

		/// <summary>
		/// Records a declared type under the current type name joined to the name with a dot. For
		/// example, current Ns.Outer and name Inner give Ns.Outer.Inner, and at top level the name
		/// is used alone. A second registration of the same key is ignored.
		/// </summary>
		public void AddTypeKind(string name, TypeKind kind, bool isStatic)
		{
			string currentType = TypeContext.Instance.CurrentTypeName;
			string fullName;
			if (currentType.Length > 0)
			{
				fullName = currentType + "." + name;
			}
			else
			{
				fullName = name;
			}
			if (!types.ContainsKey(fullName))
			{
				types.Add(fullName, new TypeEntry(kind, isStatic));
			}
		}

		/// <summary>
		/// Resolves the name through Lookup.FindInScope over the recorded types and returns
		/// TypeKind.None when nothing matches.
		/// </summary>
		public TypeKind GetTypeKind(string name)
		{
			TypeEntry entry = Lookup.FindInScope<TypeEntry>(name, types);
			if (entry != null)
			{
				return entry.Kind;
			}
			return TypeKind.None;
		}

		/// <summary>
		/// Reads a declaration's parameter list: the bracket contents after this[ for an indexer,
		/// or the first parenthesis pair otherwise. An empty list leaves both counts at 0 and
		/// parameters null. A parameter is required only if it is neither params nor defaulted. For
		/// example, (int a, ref string b, int c = 5, params object[] d) yields 4 parameters, 2
		/// required, hasParamsArray true, b marked ref and c carrying default 5.
		/// </summary>
		public void ParseParameters(string declaration, bool isIndexer, out int parameterCount, out int requiredParameterCount, out bool hasParamsArray, out List<ParameterInfo> parameters)
		{
			parameterCount = 0;
			requiredParameterCount = 0;
			hasParamsArray = false;
			parameters = null;
			string parameterList = "";
			if (isIndexer)
			{
				int thisIndex = StringChecks.IndexOf(declaration, "this[");
				if (thisIndex > -1)
				{
					// Adding the length of this to the match position points at the opening [ that
					// Brackets.GetContents expects.
					int bracketIndex = thisIndex + "this".Length;
					if (bracketIndex > -1)
					{
						parameterList = Brackets.GetContents(declaration, bracketIndex);
					}
				}
			}
			else
			{
				int parenthesisIndex = declaration.IndexOf('(');
				if (parenthesisIndex > -1)
				{
					parameterList = Brackets.GetContents(declaration, parenthesisIndex);
				}
			}
			if (parameterList.Length > 0)
			{
				// A variadic __arglist list is recorded as one required parameter named and typed
				// __arglist, and parsing stops there.
				if (parameterList == "__arglist")
				{
					parameterCount = 1;
					requiredParameterCount = 1;
					parameters = new List<ParameterInfo>();
					parameters.Add(new ParameterInfo("__arglist", "__arglist", "", "", "", false, false, new TypeDetails(), false));
					return;
				}
				string[] parts = CodeSearch.SplitOutsideBrackets(parameterList, ',', false);
				parameterCount = parts.Length;
				parameters = new List<ParameterInfo>();
				for (int i = 0; i < parts.Length; i++)
				{
					// A leading [ means the parameter carries an attribute, which is stripped
					// before parsing so it is not mistaken for part of the type.
					if (CodeSearch.MatchesAt(parts[i], 0, '[', true))
					{
						Attributes.Remove(ref parts[i]);
					}
					string modifier, name, type, arrayPart;
					bool isParams;
					string typeArguments;
					bool hasDefault;
					ParseParameter(parts[i], out modifier, out name, out type, out arrayPart, out isParams, out typeArguments, out hasDefault);
					if (isParams)
					{
						hasParamsArray = true;
					}
					string defaultValue = "";
					bool isRef, isOut;
					TypeDetails details;
					if (hasDefault)
					{
						// The default is everything after the first = in the original part,
						// trimmed. For example, int c = 5 gives 5.
						int equalsIndex = parts[i].IndexOf('=');
						defaultValue = parts[i].Substring(equalsIndex + 1).Trim();
					}
					if (!isParams && !hasDefault)
					{
						requiredParameterCount = requiredParameterCount + 1;
					}
					isRef = false;
					isOut = false;
					if (modifier == Keywords.Ref)
					{
						isRef = true;
					}
					else if (modifier == Keywords.Out)
					{
						isOut = true;
					}
					details = new TypeDetails(type, typeArguments);
					// The stored parameter type goes through TypeMapper.MapType, while the
					// TypeDetails built just above keep the unmapped C# type.
					parameters.Add(new ParameterInfo(name, TypeMapper.MapType(type), arrayPart, typeArguments, defaultValue, isRef, isOut, details, isParams));
				}
			}
		}

		/// <summary>
		/// Chooses the owner and constructor status before calling AddMethod. Interface members are
		/// filed under the typeName argument. Abstract method headers go under the current class
		/// and are never constructors. Other members count as constructors when inside a class
		/// their name equals the class name, or, when there is no class name, when the declaration
		/// starts with the access modifier or static followed directly by name(.
		/// </summary>
		public void AddMethodDeclaration(string declaration, bool isInterfaceMember, string typeName, List<string> lines, int lineIndex, DeclarationKind kind)
		{
			string name;
			bool hasTypeParameters;
			string explicitInterface;
			name = Declarations.GetMethodName(declaration, out hasTypeParameters, out explicitInterface);
			if (name.Length > 0)
			{
				bool isIndexer = Declarations.IsIndexer(declaration);
				if (isInterfaceMember)
				{
					AddMethod(Declarations.GetAccessModifier(declaration), name, typeName, declaration, false, isIndexer, lines, lineIndex, explicitInterface, isInterfaceMember);
					return;
				}
				string className = TypeContext.Instance.CurrentClassName();
				if (kind == DeclarationKind.AbstractMethodHeader)
				{
					AddMethod(Declarations.GetAccessModifier(declaration), name, className, declaration, false, isIndexer, lines, lineIndex, explicitInterface, isInterfaceMember);
					return;
				}
				string accessModifier = Declarations.GetAccessModifier(declaration);
				bool isConstructor = false;
				if (TypeContext.Instance.ClassDepth > 0 && name == className)
				{
					isConstructor = true;
				}
				else if (className.Length == 0)
				{
					if (CodeSearch.MatchesAt(declaration, 0, accessModifier + " " + name + "(", true, true, true) || CodeSearch.MatchesAt(declaration, 0, Keywords.Static + " " + name + "(", true, true, true))
					{
						isConstructor = true;
					}
				}
				AddMethod(accessModifier, name, className, declaration, isConstructor, isIndexer, lines, lineIndex, explicitInterface, isInterfaceMember);
			}
		}

		/// <summary>
		/// Registers a header under the current class. It is never treated as a constructor or
		/// indexer and carries no explicit interface.
		/// </summary>
		public void AddMethodHeader(string declaration, List<string> lines, int lineIndex, bool isInterfaceMember)
		{
			string name = Declarations.GetMethodName(declaration);
			if (name.Length > 0)
			{
				AddMethod(Declarations.GetAccessModifier(declaration), name, TypeContext.Instance.CurrentClassName(), declaration, false, false, lines, lineIndex, "", isInterfaceMember);
			}
		}

		/// <summary>
		/// Builds a delegate entry from its declaration. The text after the delegate keyword loses
		/// its type parameters and is converted like a declaration statement. The delegate's name
		/// is then replaced by invoke. For example, public delegate int Op&lt;in T&gt;(T a, T b);
		/// gives type parameters &lt;in T&gt;, Java type parameters &lt;T&gt;, a signature that
		/// starts as int Op(T a, T b); before conversion, and a ReturnsValue of true because no
		/// void word appears.
		/// </summary>
		public void AddDelegate(string declaration, string name, List<string> lines, int lineIndex)
		{
			int keywordIndex = CodeSearch.IndexOfWord(declaration, Keywords.Delegate, 0, true);
			string afterKeyword = declaration.Substring(keywordIndex + Keywords.Delegate.Length).Trim();
			string signature;
			string typeParameters = Declarations.GetTypeParameters(declaration);
			if (typeParameters.Length > 0)
			{
				// Replace removes every occurrence of the exact type parameter text, leaving a
				// plain method-like signature to convert.
				signature = afterKeyword.Replace(typeParameters, "");
			}
			else
			{
				signature = afterKeyword;
			}
			string javaTypeParameters;
			if (typeParameters.Length > 0)
			{
				javaTypeParameters = typeParameters;
				// Java has no declaration-site in/out variance. Each variance keyword right after
				// < or a comma, with or without a space, is removed, and the ,in and ,out forms
				// are normalised to a comma and one space.
				javaTypeParameters = javaTypeParameters.Replace("<in ", "<");
				javaTypeParameters = javaTypeParameters.Replace("< in ", "<");
				javaTypeParameters = javaTypeParameters.Replace(", in ", ", ");
				javaTypeParameters = javaTypeParameters.Replace(",in ", ", ");
				javaTypeParameters = javaTypeParameters.Replace("<out ", "<");
				javaTypeParameters = javaTypeParameters.Replace("< out ", "<");
				javaTypeParameters = javaTypeParameters.Replace(", out ", ", ");
				javaTypeParameters = javaTypeParameters.Replace(",out ", ", ");
			}
			else
			{
				javaTypeParameters = "";
			}
			List<string> declaredNames = new List<string>();
			List<string> declaredTypes = new List<string>();
			StatementKind statementKind;
			bool handled, changed;
			string suffix;
			ExpressionInfo expressionInfo;
			StatementConverter.Convert(ref signature, name, "", true, false, false, false, declaredNames, declaredTypes, out statementKind, null, lines, lineIndex, false, out handled, new ConversionSettings(), out changed, out suffix, false, out expressionInfo, false);
			// ReplaceWord replaces the name only as a whole word, so the delegate becomes a method
			// called invoke.
			signature = CodeSearch.ReplaceWord(signature, name, "invoke", false, true);
			int typeParameterCount;
			if (typeParameters.Length > 0)
			{
				typeParameterCount = Generics.CountTypeParameters(typeParameters);
			}
			else
			{
				typeParameterCount = 0;
			}
			string arguments = "";
			// The parameter text here comes from the converted signature, while the
			// ParseParameters call below reads the original C# declaration.
			int parenthesisIndex = signature.IndexOf('(');
			string parameterList = Brackets.GetContents(signature, parenthesisIndex);
			string currentType, fullName;
			int parameterCount, requiredParameterCount;
			bool hasParamsArray;
			List<ParameterInfo> parameters;
			DelegateDeclaration delegateDeclaration;
			if (parameterList.Length > 0)
			{
				string[] parts = CodeSearch.SplitOutsideBrackets(parameterList, ',', false);
				for (int i = 0; i < parts.Length; i++)
				{
					if (i > 0)
					{
						arguments += ", ";
					}
					// The argument list keeps only each parameter's last identifier, so int a, T b
					// becomes a, b and is stored in the form (a, b).
					arguments += Identifiers.GetLastIdentifier(parts[i].Trim(), -1);
				}
			}
			currentType = TypeContext.Instance.CurrentTypeName;
			if (currentType.Length > 0)
			{
				fullName = currentType + "." + name;
			}
			else
			{
				fullName = name;
			}
			ParseParameters(declaration, false, out parameterCount, out requiredParameterCount, out hasParamsArray, out parameters);
			// The delegate counts as returning a value when void does not appear as a whole word
			// in the signature.
			delegateDeclaration = new DelegateDeclaration(fullName, typeParameterCount, CodeSearch.IndexOfWord(signature, "void", 0, true) == -1, javaTypeParameters, "(" + parameterList + ")", "(" + arguments + ")", signature.TrimEnd(';'), parameterCount, requiredParameterCount, parameters);
			// Entries are keyed by simple name with the full name kept inside, so delegates with
			// the same name in different types share one list.
			if (!delegates.ContainsKey(name))
			{
				delegates.Add(name, new List<DelegateDeclaration>());
			}
			delegates[name].Add(delegateDeclaration);
		}

		/// <summary>
		/// Registers an event only when its delegate type can be resolved. A user delegate is tried
		/// first, then a library delegate, each matched by name and type parameter count. If
		/// neither exists, the event is not recorded at all. The return details and call signature
		/// come from the delegate, while the static, private and protected flags come from the
		/// arguments.
		/// </summary>
		public void AddEvent(string name, string delegateType, string declaringType, bool isStatic, bool isPrivate, bool isProtected)
		{
			string delegateName, typeArguments;
			TypeNames.SplitGenericName(delegateType, out delegateName, out typeArguments);
			int typeParameterCount;
			// The generic part of the delegate type supplies the type parameter count, so
			// Handler<string> looks for a one-parameter Handler.
			if (typeArguments.Length > 0)
			{
				typeParameterCount = Generics.CountTypeParameters(typeArguments);
			}
			else
			{
				typeParameterCount = 0;
			}
			CallSignature signature;
			string returnType, returnTypeArguments, arrayPart;
			bool returnsValue;
			DelegateDeclaration userDelegate = GetDelegate(delegateName, typeParameterCount);
			EventDeclaration eventDeclaration;
			string currentType;
			if (userDelegate != null)
			{
				returnType = userDelegate.ReturnType;
				returnTypeArguments = userDelegate.TypeArguments;
				arrayPart = userDelegate.ArrayPart;
				returnsValue = userDelegate.ReturnsValue;
				signature = new CallSignature(userDelegate.ReturnsValue, false, false, (userDelegate.ParameterCount > 0), userDelegate.ParameterCount, userDelegate.RequiredParameterCount, false, isStatic);
			}
			else
			{
				DelegateDeclaration libraryDelegate = LibraryDelegates.Instance.Find(delegateName, typeParameterCount);
				if (libraryDelegate != null)
				{
					returnType = libraryDelegate.ReturnType;
					returnTypeArguments = libraryDelegate.TypeArguments;
					arrayPart = libraryDelegate.ArrayPart;
					returnsValue = libraryDelegate.ReturnsValue;
					signature = new CallSignature(libraryDelegate.ReturnsValue, false, false, (libraryDelegate.ParameterCount > 0), libraryDelegate.ParameterCount, libraryDelegate.RequiredParameterCount, false, isStatic);
				}
				else
				{
					return;
				}
			}
			eventDeclaration = new EventDeclaration(name, delegateType, declaringType, isStatic, isPrivate, isProtected, returnType, returnTypeArguments, arrayPart, returnsValue, signature);
			currentType = TypeContext.Instance.CurrentTypeName;
			if (!events.ContainsKey(currentType))
			{
				events.Add(currentType, new List<EventDeclaration>());
			}
			// The list is keyed by the current type name; the declaringType argument is stored
			// only inside the EventDeclaration.
			events[currentType].Add(eventDeclaration);
		}

		/// <summary>
		/// Nothing is rewritten unless event conversion is enabled in the options. Every event of
		/// every type is offered the line. Events declared by the current type are treated at class
		/// level, so bare invocations can match; all others are treated as global references.
		/// </summary>
		public void ConvertEventUsages(ref string line, StringBuilder output)
		{
			if (!Options.Events.ConvertEvents)
			{
				return;
			}
			foreach (string typeName in events.Keys)
			{
				foreach (EventDeclaration eventDeclaration in events[typeName])
				{
					if (eventDeclaration.DeclaringType == TypeContext.Instance.CurrentTypeName)
					{
						ConvertEventUsage(ref line, eventDeclaration, ReferenceScope.ClassLevel, output);
					}
					else
					{
						ConvertEventUsage(ref line, eventDeclaration, ReferenceScope.Global, output);
					}
				}
			}
		}

		/// <summary>
		/// Runs two passes. The first, for class-level events only, turns an invocation into a loop
		/// over the event's listeners and replaces the line. The second turns += and -= into
		/// addListener and removeListener calls. Listeners are identified by a string, which is the
		/// handler's name or target text. Because of this, a -= only matches an earlier += that
		/// used the same text.
		/// </summary>
		private void ConvertEventUsage(ref string line, EventDeclaration eventDeclaration, ReferenceScope scope, StringBuilder output)
		{
			int index = -1;
			if (scope == ReferenceScope.ClassLevel)
			{
				while ((index = CodeSearch.IndexOfOutsideStrings(line, eventDeclaration.Name, index + 1, false, true)) > -1)
				{
					int afterName = index + eventDeclaration.Name.Length;
					// Removing just the .Invoke part keeps the opening parenthesis, so
					// Changed.Invoke(x) is handled exactly like Changed(x).
					if (CodeSearch.MatchesAt(line, afterName, ".Invoke(", false, false, true))
					{
						line = line.Remove(afterName, ".Invoke".Length);
					}
					string qualifier, suffix;
					int start, end;
					// end is the position after the found invocation. Requiring a ) just before it
					// makes sure the match ends with its argument list, which is then taken from
					// the matching parentheses.
					if (MemberReferences.FindInvocation(line, eventDeclaration.Name, index, scope, eventDeclaration.IsStatic, eventDeclaration.DeclaringType, 0, null, out qualifier, out suffix, TypeContext.Instance.CurrentClassName(), out start, out end, eventDeclaration.Signature, false, CodeOrigin.UserCode, null, false, false) && line[end - 1] == ')')
					{
						int closeIndex = end - 1;
						int openIndex = Brackets.FindOpening(line, closeIndex);
						if (openIndex > -1)
						{
							string arguments = Brackets.GetContents(line, openIndex, closeIndex);
							string indent = CodeSearch.GetIndentation(line);
							string listenerType;
							if (eventDeclaration.DelegateType == "EventHandler" || eventDeclaration.DelegateType == "System.EventHandler")
							{
								// A non-generic EventHandler gets the helper package's EventArgs as its
								// type argument, so the loop variable has a generic listener type.
								listenerType = eventDeclaration.DelegateType + "<" + App.HelperClassPackageName + ".EventArgs>";
							}
							else
							{
								listenerType = eventDeclaration.DelegateType;
							}
							// For example, Changed(this, e) on an EventHandler event emits a for
							// loop over Changed.listeners() whose body calls listener.invoke(this,
							// e). The line is set to the marker text ignore and the method
							// returns, leaving the generated loop in output.
							output.Append("\r\n" + indent + "for (" + listenerType + " listener : " + eventDeclaration.Name + ".listeners())");
							output.Append("\r\n" + indent + "{");
							output.Append("\r\n" + indent + Indentation.Unit + "listener.invoke(" + arguments + ");");
							output.Append("\r\n" + indent + "}");
							line = "ignore";
							return;
						}
					}
				}
			}
			// The second pass restarts from the beginning of the line, which the first pass may
			// already have shortened by removing .Invoke.
			index = -1;
			while ((index = CodeSearch.IndexOfOutsideStrings(line, eventDeclaration.Name, index + 1, false, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				string qualifier;
				int start, end;
				if (MemberReferences.FindReference(line, eventDeclaration.Name, index, scope, eventDeclaration.IsStatic, eventDeclaration.DeclaringType, 0, null, out qualifier, TypeContext.Instance.CurrentClassName(), out start, out end, false, CodeOrigin.UserCode, false))
				{
					if (CodeSearch.MatchesAt(line, end, "+=", true, false, true))
					{
						string lambdaParameters = eventDeclaration.LambdaParameters;
						int valueStart;
						string handler;
						// For a generic delegate type, each type parameter word in
						// LambdaParameters is replaced by the matching type argument, so T becomes
						// string for Handler<string>. This happens only when both lists have the
						// same number of entries.
						if (eventDeclaration.TypeParameters.Length > 0 && StringChecks.EndsWith(eventDeclaration.DelegateType, '>'))
						{
							// The bounds 0 and the last index select what lies between the outer
							// angle brackets of TypeParameters.
							string typeParameterList = Brackets.GetContents(eventDeclaration.TypeParameters, 0, eventDeclaration.TypeParameters.Length - 1);
							int closeAngle = eventDeclaration.DelegateType.Length - 1;
							int openAngle = Brackets.FindOpeningAngle(eventDeclaration.DelegateType, closeAngle);
							if (openAngle > -1)
							{
								string[] typeArguments = CodeSearch.SplitOutsideBrackets(Brackets.GetContents(eventDeclaration.DelegateType, openAngle, closeAngle), ',', false);
								string[] typeParameters = CodeSearch.SplitOutsideBrackets(typeParameterList, ',', false);
								if (typeArguments.Length == typeParameters.Length)
								{
									for (int i = 0; i < typeParameters.Length; i++)
									{
										lambdaParameters = CodeSearch.ReplaceWord(lambdaParameters, typeParameters[i], typeArguments[i], false, true);
									}
								}
							}
						}
						// The value begins after the first = found at or after the reference end,
						// which is the = of the +=.
						valueStart = line.IndexOf('=', end) + 1;
						handler = line.Substring(valueStart).Trim().TrimEnd(';');
						if (Identifiers.IsIdentifier(handler))
						{
							// For a named handler, Changed += OnChanged; becomes
							// Changed.addListener("OnChanged", params -> OnChanged(args));. Here
							// params and args are the event's lambda parameters and argument list,
							// return is added for delegates that return a value, and any qualifier
							// before the event is kept.
							line = CodeSearch.GetIndentation(line) + (qualifier.Length > 0 ? qualifier + "." : "") + eventDeclaration.Name + ".addListener(\"" + handler + "\", " + lambdaParameters + " -> " + (eventDeclaration.ReturnsValue ? "return " : "") + handler + eventDeclaration.ArgumentList + ");";
						}
						else if (CodeSearch.MatchesAt(handler, 0, Keywords.New, false, false, true))
						{
							// For a handler written as new Handler(OnChanged), the text inside the
							// final parentheses of the line becomes both the listener key and the
							// called target.
							if (StringChecks.EndsWith(line, ");"))
							{
								int closeIndex = line.Length - 2;
								int openIndex = Brackets.FindOpening(line, closeIndex);
								if (openIndex > -1)
								{
									string target = Brackets.GetContents(line, openIndex, closeIndex);
									line = CodeSearch.GetIndentation(line) + (qualifier.Length > 0 ? qualifier + "." : "") + eventDeclaration.Name + ".addListener(\"" + target + "\", " + lambdaParameters + " -> " + (eventDeclaration.ReturnsValue ? "return " : "") + target + eventDeclaration.ArgumentList + ");";
								}
							}
						}
						else if (CodeSearch.MatchesAt(handler, 0, "(", false, false, true))
						{
							int closeIndex = Brackets.FindClosing(handler, 0);
							if (closeIndex > -1 && closeIndex < handler.Length - 1)
							{
								string afterParenthesis = handler.Substring(closeIndex + 1);
								if (CodeSearch.MatchesAt(afterParenthesis, 0, "=>", true, true, true))
								{
									// For a lambda handler, the text from the first ( after the =
									// to the end of the line, without its semicolon, is passed to
									// addListener unchanged.
									int lambdaStart = line.IndexOf('(', valueStart);
									line = CodeSearch.GetIndentation(line) + (qualifier.Length > 0 ? qualifier + "." : "") + eventDeclaration.Name + ".addListener(" + line.Substring(lambdaStart).TrimEnd(';') + ");";
								}
								else if (Identifiers.IsIdentifier(afterParenthesis))
								{
									// For a cast handler such as (Handler)OnChanged, the
									// identifier after the closing parenthesis is used like a
									// named handler.
									line = CodeSearch.GetIndentation(line) + (qualifier.Length > 0 ? qualifier + "." : "") + eventDeclaration.Name + ".addListener(\"" + afterParenthesis + "\", " + lambdaParameters + " -> " + (eventDeclaration.ReturnsValue ? "return " : "") + afterParenthesis + eventDeclaration.ArgumentList + ");";
								}
							}
						}
					}
					else if (CodeSearch.MatchesAt(line, end, "-=", true, false, true))
					{
						// Removal follows the same handler forms as adding, but passes only the
						// listener key string to removeListener.
						int valueStart = line.IndexOf('=', end) + 1;
						string handler = line.Substring(valueStart).Trim().TrimEnd(';');
						if (Identifiers.IsIdentifier(handler))
						{
							line = CodeSearch.GetIndentation(line) + (qualifier.Length > 0 ? qualifier + "." : "") + eventDeclaration.Name + ".removeListener(\"" + handler + "\");";
						}
						else if (CodeSearch.MatchesAt(handler, 0, Keywords.New, false, false, true))
						{
							if (StringChecks.EndsWith(line, ");"))
							{
								int closeIndex = line.Length - 2;
								int openIndex = Brackets.FindOpening(line, closeIndex);
								if (openIndex > -1)
								{
									string target = Brackets.GetContents(line, openIndex, closeIndex);
									line = CodeSearch.GetIndentation(line) + (qualifier.Length > 0 ? qualifier + "." : "") + eventDeclaration.Name + ".removeListener(\"" + target + "\");";
								}
							}
						}
						else if (CodeSearch.MatchesAt(handler, 0, "(", false, false, true) && !StringChecks.EndsWith(line, "=>"))
						{
							int closeIndex = Brackets.FindClosing(handler, 0);
							if (closeIndex > -1 && closeIndex < handler.Length - 1)
							{
								string afterParenthesis = handler.Substring(closeIndex + 1);
								if (Identifiers.IsIdentifier(afterParenthesis))
								{
									line = CodeSearch.GetIndentation(line) + (qualifier.Length > 0 ? qualifier + "." : "") + eventDeclaration.Name + ".removeListener(\"" + afterParenthesis + "\");";
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Records an interface three ways: under its simple name with its type parameter count (0
		/// unless generic), as an interface TypeSymbol, and in TypeRegistry under the current
		/// namespace.
		/// </summary>
		public void AddInterface(string declaration, string name, string fullName, bool isGeneric, List<string> typeParameters)
		{
			TypeSymbol typeSymbol;
			InterfaceDeclaration interfaceDeclaration = new InterfaceDeclaration(fullName, isGeneric ? typeParameters.Count : 0);
			if (!interfaces.ContainsKey(name))
			{
				interfaces.Add(name, new List<InterfaceDeclaration>());
			}
			interfaces[name].Add(interfaceDeclaration);
			typeSymbol = new TypeSymbol(name, fullName, TypeCategory.InterfaceType, typeParameters);
			RegisterTypeSymbol(name, typeSymbol);
			TypeRegistry.AddType(TypeContext.Instance.CurrentNamespace, name, "");
		}

		/// <summary>
		/// Returns null for an empty name. Otherwise the Java name is derived in steps:
		/// NameConverter converts it, NameConflicts adjusts it, and the options' name mappings have
		/// the final say. Any existing local with the same name is handed to
		/// LocalScope.RemoveShadowed before the new symbol is appended, so a redeclared name is not
		/// left with two plain entries.
		/// </summary>
		public VariableSymbol AddLocalVariable(string name, string typeArguments, string arrayPart, bool isParameter, string typeName, bool isConstant, int scopeLevel, bool isTypeParameter, SpecialMember special)
		{
			if (name.Length == 0)
			{
				return null;
			}
			NameFlags flags = NameFlags.None;
			string javaName = NameConverter.ConvertLocalName(name, isConstant);
			NameConflicts.AdjustLocalName(name, ref javaName);
			string mappedName = Options.NameMappings.MapLocalName(name, javaName, flags != NameFlags.None);
			if (flags != NameFlags.None)
			{
				SetLocalVariableFlags(name, flags);
			}
			VariableSymbol variable = new VariableSymbol(name, false, "", false, typeName, typeArguments, arrayPart, false, isParameter, false, isConstant, scopeLevel, isTypeParameter, mappedName, false, flags, special);
			if (LocalVariableExists(name))
			{
				LocalScope.RemoveShadowed(name, LocalVariables);
			}
			LocalVariables.Add(variable);
			return variable;
		}

		/// <summary>
		/// Returns null for an empty name. The field is always added to the current type's list. It
		/// goes into FieldsByName only when it is neither private nor protected, so lookups by
		/// member name after a dot can find only those fields.
		/// </summary>
		public VariableSymbol AddField(string name, string declaringType, string accessModifier, string typeArguments, bool isStatic, bool isReadOnly, string arrayPart, bool isProtected, string typeName, bool isConstant, bool isTypeParameter, SpecialMember special)
		{
			if (name.Length == 0)
			{
				return null;
			}
			bool isPrivate = accessModifier == Keywords.Private;
			NameFlags flags = NameFlags.None;
			string javaName = NameConverter.ConvertFieldName(name, isConstant, isPrivate);
			NameConflicts.AdjustFieldName(name, ref javaName, isPrivate, isReadOnly);
			string mappedName = Options.NameMappings.MapFieldName(name, javaName, isPrivate, flags != NameFlags.None);
			VariableSymbol field = new VariableSymbol(name, true, declaringType, isPrivate, typeName, typeArguments, arrayPart, isStatic, false, isProtected, isConstant, 0, isTypeParameter, mappedName, false, flags, special);
			string currentType = TypeContext.Instance.CurrentTypeName;
			if (!FieldsByType.ContainsKey(currentType))
			{
				FieldsByType.Add(currentType, new List<VariableSymbol>());
			}
			FieldsByType[currentType].Add(field);
			if (!isPrivate && !isProtected)
			{
				List<VariableSymbol> sameName;
				if (FieldsByName.TryGetValue(name, out sameName))
				{
					sameName.Add(field);
				}
				else
				{
					FieldsByName.Add(name, new List<VariableSymbol>() { field });
				}
			}
			return field;
		}

		/// <summary>
		/// Registers an enum member as a static constant field under the enum type. It is also
		/// added to the enum's TypeSymbol when one is found, and to FieldsByName whatever its name.
		/// A null value skips alias tracking. For example, with Red = 1, Crimson = 1 and Scarlet =
		/// 1, the third member ends with aliases Red and Crimson, Red with Crimson and Scarlet, and
		/// Crimson with Red and Scarlet.
		/// </summary>
		public void AddEnumMember(string name, string value, string enumType)
		{
			if (name.Length == 0)
			{
				return;
			}
			string javaName;
			NameConverter.ConvertEnumMemberName(name, out javaName);
			TypeSymbol enumSymbol = FindDeclaredType(enumType, 0);
			if (enumSymbol != null)
			{
				enumSymbol.AddField(name, false, CodeOrigin.UserCode);
			}
			VariableSymbol member = new VariableSymbol(name, true, enumType, false, enumType, "", "", true, false, false, true, 0, false, javaName, true, NameFlags.None, SpecialMember.None);
			if (!FieldsByType.ContainsKey(enumType))
			{
				FieldsByType.Add(enumType, new List<VariableSymbol>());
			}
			FieldsByType[enumType].Add(member);
			List<VariableSymbol> sameName;
			if (FieldsByName.TryGetValue(name, out sameName))
			{
				sameName.Add(member);
			}
			else
			{
				FieldsByName.Add(name, new List<VariableSymbol>() { member });
			}
			if (value != null)
			{
				if (!enumMembersByValue.ContainsKey(enumType))
				{
					enumMembersByValue.Add(enumType, new Dictionary<string, List<string>>());
				}
				// A value seen before means the new member aliases every earlier member with that
				// value text, and the link is recorded in both directions.
				if (enumMembersByValue[enumType].ContainsKey(value))
				{
					if (!enumMemberAliases.ContainsKey(enumType))
					{
						enumMemberAliases.Add(enumType, new Dictionary<string, List<string>>());
					}
					if (!enumMemberAliases[enumType].ContainsKey(name))
					{
						enumMemberAliases[enumType].Add(name, new List<string>());
					}
					foreach (string alias in enumMembersByValue[enumType][value])
					{
						enumMemberAliases[enumType][name].Add(alias);
						if (!enumMemberAliases[enumType].ContainsKey(alias))
						{
							enumMemberAliases[enumType].Add(alias, new List<string>());
						}
						enumMemberAliases[enumType][alias].Add(name);
					}
				}
				else
				{
					enumMembersByValue[enumType].Add(value, new List<string>());
				}
				enumMembersByValue[enumType][value].Add(name);
			}
		}

		/// <summary>
		/// Tries the enum type as an exact key first, then falls back to Lookup.FindInScope. It
		/// returns a fresh copy of the alias list, so callers may change it without touching the
		/// table, or null when the member has no aliases.
		/// </summary>
		public List<string> GetEnumMemberAliases(string enumType, string memberName)
		{
			Dictionary<string, List<string>> aliases = null;
			if (enumMemberAliases.ContainsKey(enumType))
			{
				aliases = enumMemberAliases[enumType];
			}
			else
			{
				aliases = Lookup.FindInScope<Dictionary<string, List<string>>>(enumType, enumMemberAliases);
			}
			if (aliases != null && aliases.ContainsKey(memberName))
			{
				List<string> result = new List<string>();
				foreach (string alias in aliases[memberName])
				{
					result.Add(alias);
				}
				return result;
			}
			return null;
		}

		/// <summary>
		/// Builds and files a MethodSymbol. Static constructors are not registered at all. When a
		/// member is not a constructor and has no void word, it is an operator if it contains
		/// operator, a value-returning method if it has a parameter list, and otherwise a property.
		/// The symbol is stored under the current type name. It also goes into MethodsByName unless
		/// it is private or hidden, and a static method with a this receiver is additionally stored
		/// as an extension method.
		/// </summary>
		private void AddMethod(string accessModifier, string name, string className, string declaration, bool isConstructor, bool isIndexer, List<string> lines, int lineIndex, string explicitInterface, bool isInterfaceMember)
		{
			if (name.Length == 0)
			{
				return;
			}
			bool isStatic = Declarations.IsStatic(declaration);
			if (isConstructor & isStatic)
			{
				return;
			}
			bool isPrivate = accessModifier == Keywords.Private;
			bool isProtected = !isPrivate && accessModifier == "protected";
			bool returnsValue = false;
			bool isProperty = false;
			bool isOperator = false;
			if (!isConstructor && CodeSearch.IndexOfWord(declaration, Keywords.Void, 0, true) == -1)
			{
				if (CodeSearch.IndexOfWord(declaration, Keywords.Operator, 0, true) > -1)
				{
					isOperator = true;
				}
				else if (Declarations.IndexOfParameterList(declaration) > -1)
				{
					returnsValue = true;
					isProperty = false;
				}
				else
				{
					returnsValue = false;
					isProperty = true;
				}
			}
			string typeName, arrayPart, typeArguments;
			// Return type text is read for value-returning methods, properties and operators, but
			// only the first two get a ReturnType object; void methods, constructors and operators
			// keep null.
			if (returnsValue | isProperty | isOperator)
			{
				TypeNames.SplitTypeName(Declarations.GetReturnType(declaration), out typeName, out typeArguments, out arrayPart);
			}
			else
			{
				typeName = "";
				arrayPart = "";
				typeArguments = "";
			}
			TypeDetails details = new TypeDetails(typeName, typeArguments);
			ReturnType returnType;
			if (returnsValue | isProperty)
			{
				returnType = new ReturnType(typeName, typeArguments, arrayPart, details, false, SpecialMember.None);
			}
			else
			{
				returnType = null;
			}
			bool hasGetter = false;
			bool hasSetter = false;
			int parameterCount, requiredParameterCount;
			bool hasParamsArray;
			List<ParameterInfo> parameters;
			NameFlags flags;
			bool isOverride, isAbstract, isVirtual, isNew, isInterfaceImplementation;
			string javaName, mappedName, currentType;
			MethodSymbol method;
			if (isProperty)
			{
				// Accessors are found in the braces of the declaration itself when it has any.
				// Otherwise the following source lines are examined from lineIndex.
				int braceIndex = declaration.IndexOf('{');
				if (braceIndex > -1)
				{
					int closingIndex = Brackets.FindClosing(declaration, braceIndex);
					Declarations.GetAccessors(declaration.Substring(braceIndex, 1 + closingIndex - braceIndex), out hasGetter, out hasSetter);
				}
				else
				{
					int firstLine, lastLine;
					Declarations.GetAccessorsFromLines(lines, lineIndex, out hasGetter, out hasSetter, out firstLine, out lastLine);
				}
			}
			parameterCount = 0;
			requiredParameterCount = 0;
			hasParamsArray = false;
			parameters = null;
			// Plain properties have no parameters; indexers are properties whose bracket list is
			// parsed.
			if (declaration.Length > 0 && (!isProperty || isIndexer))
			{
				ParseParameters(declaration, isIndexer, out parameterCount, out requiredParameterCount, out hasParamsArray, out parameters);
			}
			flags = NameFlags.None;
			// The modifiers are checked in a fixed order: override, then abstract, then virtual,
			// then new. Each flag is set only when none before it was. Private members are never
			// marked override, abstract or virtual, and static members are never marked virtual.
			isOverride = !isPrivate && CodeSearch.IndexOfWord(declaration, Keywords.Override, 0, true) > -1;
			isAbstract = !isPrivate && !isOverride && CodeSearch.IndexOfWord(declaration, Keywords.Abstract, 0, true) > -1;
			isVirtual = !isPrivate && !isStatic && !isOverride && !isAbstract && CodeSearch.IndexOfWord(declaration, Keywords.Virtual, 0, true) > -1;
			isNew = !isOverride && !isAbstract && !isVirtual && CodeSearch.IndexOfWord(declaration, Keywords.New, 0, true) > -1;
			isInterfaceImplementation = !isPrivate && !isConstructor && !isAbstract && NameConflicts.IsInterfaceImplementation(name, parameterCount, parameters, (explicitInterface.Length > 0), isOverride, isNew);
			// Only ordinary methods get a converted Java name. Properties, constructors and names
			// ExtensionMethods reserves keep an empty name before the mapping step.
			if (!isProperty && !isConstructor && !ExtensionMethods.IsReservedMethodName(name))
			{
				javaName = NameConverter.ConvertMethodName(name);
				NameConflicts.AdjustMethodName(name, ref javaName, isPrivate, isInterfaceImplementation, isAbstract, isVirtual, isInterfaceMember, parameterCount, parameters);
			}
			else
			{
				javaName = "";
			}
			mappedName = Options.NameMappings.MapMethodName(name, javaName, flags != NameFlags.None);
			currentType = TypeContext.Instance.CurrentTypeName;
			// An explicit implementation is recorded under a key made from the name and parameter
			// list. This lets HasMultipleExplicitImplementations detect one method implemented for
			// more than one interface.
			if (explicitInterface.Length > 0 && flags == NameFlags.None && !isConstructor && !isIndexer && !isProperty)
			{
				if (!explicitImplementations.ContainsKey(currentType))
				{
					explicitImplementations.Add(currentType, new Dictionary<string, List<ExplicitImplementation>>());
				}
				string key = ExplicitImplementation.GetKey(name, parameters);
				if (!explicitImplementations[currentType].ContainsKey(key))
				{
					explicitImplementations[currentType].Add(key, new List<ExplicitImplementation>());
				}
				explicitImplementations[currentType][key].Add(new ExplicitImplementation(name, explicitInterface));
			}
			method = new MethodSymbol(name, className, isIndexer, returnType, isPrivate, isProtected, isProperty, returnsValue, isConstructor, isStatic, hasGetter, hasSetter, parameterCount, requiredParameterCount, parameters, hasParamsArray, mappedName, flags, isInterfaceImplementation, isAbstract, isVirtual, false);
			// The new symbol is passed to MethodOverrides.Register before it is added to
			// MethodsByType, so the current type's own list does not yet contain it.
			MethodOverrides.Register(method, MethodsByType);
			// A static method whose declaration contains the this keyword after an opening
			// parenthesis is an extension method. The copy made for extension lookup drops the
			// receiver parameter, lowers both counts by one, and records the receiver's type,
			// array part and type arguments as the extended type.
			if (isStatic && CodeSearch.IndexOfWord(declaration, "(" + Keywords.This + " ", 0, true) > -1)
			{
				List<ParameterInfo> remainingParameters = new List<ParameterInfo>();
				remainingParameters.AddRange(parameters);
				remainingParameters.RemoveAt(0);
				MethodSymbol extensionMethod = new MethodSymbol(name, parameters[0].Type, isIndexer, returnType, isPrivate, isProtected, isProperty, returnsValue, false, false, hasGetter, hasSetter, parameterCount - 1, requiredParameterCount - 1, remainingParameters, false, mappedName, flags, false, false, false, false);
				extensionMethod.SetExtendedType(parameters[0].Type, parameters[0].ArrayPart, parameters[0].TypeArguments);
				List<MethodSymbol> sameNameExtensions;
				if (extensionMethods.TryGetValue(name, out sameNameExtensions))
				{
					sameNameExtensions.Add(extensionMethod);
				}
				else
				{
					extensionMethods.Add(name, new List<MethodSymbol>() { extensionMethod });
				}
			}
			if (!MethodsByType.ContainsKey(currentType))
			{
				MethodsByType.Add(currentType, new List<MethodSymbol>());
			}
			MethodsByType[currentType].Add(method);
			if (!isPrivate && !method.IsHidden)
			{
				List<MethodSymbol> sameName;
				if (MethodsByName.TryGetValue(name, out sameName))
				{
					sameName.Add(method);
				}
				else
				{
					MethodsByName.Add(name, new List<MethodSymbol>() { method });
				}
			}
		}

		/// <summary>
		/// Offers the line to each field of the current type in turn, returning as soon as one
		/// reports done.
		/// </summary>
		public void ConvertUnqualifiedFieldReferences(ref string line, bool isStaticContext, string baseTypeName, StringBuilder output, List<string> lines, int lineIndex, ref int skipToLine, bool inLambda, out bool done, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, List<ConversionNote> notes, int blockDepth)
		{
			done = false;
			if (FieldsByType.Count == 0)
			{
				return;
			}
			List<VariableSymbol> fields;
			if (FieldsByType.TryGetValue(TypeContext.Instance.CurrentTypeName, out fields))
			{
				foreach (VariableSymbol field in fields)
				{
					field.ConvertUnqualifiedReference(ref line, isStaticContext, baseTypeName, output, lines, lineIndex, ref skipToLine, inLambda, out done, localCounts, memberCounts, notes, blockDepth);
					if (done)
					{
						return;
					}
				}
			}
		}

		/// <summary>
		/// Rewrites references to the fields of a nested type named typeName inside the current
		/// type. It does nothing when field naming is set to NamingStyle.None. Every field is
		/// tried, with no output buffer, no source lines and a private skip index, and each done
		/// result is ignored.
		/// </summary>
		public void ConvertTypeFieldReferences(ref string line, string typeName, BlockTracker.BlockState blockState, List<ConversionNote> notes)
		{
			if (FieldsByType.Count == 0)
			{
				return;
			}
			if (NameConverter.FieldNaming == NamingStyle.None)
			{
				return;
			}
			string fullName;
			string currentType = TypeContext.Instance.CurrentTypeName;
			if (currentType.Length == 0)
			{
				fullName = typeName;
			}
			else
			{
				fullName = currentType + "." + typeName;
			}
			List<VariableSymbol> fields;
			if (FieldsByType.TryGetValue(fullName, out fields))
			{
				foreach (VariableSymbol field in fields)
				{
					int skipToLine = -1;
					bool done;
					field.ConvertUnqualifiedReference(ref line, false, "", null, null, -1, ref skipToLine, false, out done, null, null, notes, blockState.OpenBlocks.Count);
				}
			}
		}

		/// <summary>
		/// Handles a field literally named this. The qualifier this. is inserted at position, the
		/// field converts the line, and the inserted qualifier is removed again if it is still in
		/// place, followed by a return. If the conversion changed that spot, the loop stops and the
		/// converted line is kept as it is.
		/// </summary>
		public void ConvertThisFieldReference(ref string line, int position, string baseTypeName, bool isStaticContext, StringBuilder output, List<string> lines, int lineIndex, ref int skipToLine, bool inLambda, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, int blockDepth)
		{
			if (FieldsByType.Count == 0)
			{
				return;
			}
			List<VariableSymbol> fields;
			if (FieldsByType.TryGetValue(TypeContext.Instance.CurrentTypeName, out fields))
			{
				foreach (VariableSymbol field in fields)
				{
					if (field.Name == "this")
					{
						line = line.Insert(position, "this.");
						bool done;
						field.ConvertUnqualifiedReference(ref line, isStaticContext, baseTypeName, output, lines, lineIndex, ref skipToLine, inLambda, out done, localCounts, memberCounts, null, blockDepth);
						if (position >= line.Length || !CodeSearch.MatchesAt(line, position, "this.", false, true, true))
						{
							break;
						}
						line = line.Remove(position, "this.".Length);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Same outer-type rule as ConvertOuterTypeMethodCalls, applied to fields: both type names
		/// must contain a dot, and the outer type is the current name without its last segment.
		/// </summary>
		public void ConvertOuterTypeFieldReferences(ref string line, bool isStaticContext, string baseTypeName, StringBuilder output, List<string> lines, int lineIndex, ref int skipToLine, bool inLambda, out bool done, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, List<ConversionNote> notes, int blockDepth)
		{
			done = false;
			if (FieldsByType.Count == 0)
			{
				return;
			}
			string currentType = TypeContext.Instance.CurrentTypeName;
			if (currentType.IndexOf('.') > -1 && TypeContext.Instance.NestedTypeName.IndexOf('.') > -1)
			{
				int lastDot = currentType.LastIndexOf('.');
				string outerType = currentType.Substring(0, lastDot);
				List<VariableSymbol> fields;
				if (FieldsByType.TryGetValue(outerType, out fields))
				{
					foreach (VariableSymbol field in fields)
					{
						field.ConvertOuterTypeReference(ref line, isStaticContext, outerType, baseTypeName, output, lines, lineIndex, ref skipToLine, inLambda, out done, localCounts, memberCounts, notes, blockDepth);
						if (done)
						{
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Every local in the shared list is offered the line in insertion order until one reports
		/// done. An empty list simply leaves done false.
		/// </summary>
		public void ConvertLocalVariableReferences(ref string line, bool isStaticContext, string baseTypeName, StringBuilder output, List<string> lines, int lineIndex, ref int skipToLine, bool inLambda, out bool done, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, List<ConversionNote> notes, int blockDepth)
		{
			done = false;
			foreach (VariableSymbol variable in LocalVariables)
			{
				variable.ConvertLocalReference(ref line, isStaticContext, baseTypeName, output, lines, lineIndex, ref skipToLine, inLambda, out done, localCounts, memberCounts, notes, blockDepth);
				if (done)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Same dot-by-dot scan as ConvertMemberMethodCalls, using FieldsByName. In an array
		/// context a Length after a dot is skipped, so an array's length is not mistaken for a user
		/// field of that name.
		/// </summary>
		public void ConvertMemberFieldReferences(ref string line, bool isArrayContext, string baseTypeName, StringBuilder output, List<string> lines, ref int skipToLine, bool inLambda, out bool done, Dictionary<string, int> localCounts, Dictionary<string, int> memberCounts, List<ConversionNote> notes, int blockDepth)
		{
			done = false;
			if (FieldsByName.Count == 0)
			{
				return;
			}
			int dotIndex = -1;
			while ((dotIndex = CodeSearch.IndexOfOutsideStrings(line, '.', dotIndex + 1)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				int nameStart = dotIndex + 1;
				string name = Identifiers.GetIdentifierAt(line, nameStart);
				if (name.Length != 0 && !CodeSearch.MatchesBefore(line, dotIndex - 1, Keywords.This, false, false, true) && !CodeSearch.MatchesBefore(line, dotIndex - 1, Keywords.Base, false, false, true))
				{
					if (!isArrayContext || name != Keywords.Length)
					{
						List<VariableSymbol> fields;
						if (FieldsByName.TryGetValue(name, out fields))
						{
							foreach (VariableSymbol field in fields)
							{
								if (field.ConvertMemberReference(ref line, ref nameStart, baseTypeName, output, lines, ref skipToLine, inLambda, out done, localCounts, memberCounts, notes, blockDepth))
								{
									if (done)
									{
										return;
									}
									dotIndex = nameStart;
									break;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// InterfaceLookup does the matching by name and type parameter count against the recorded
		/// interfaces.
		/// </summary>
		public bool IsInterface(string name, int typeParameterCount)
		{
			return InterfaceLookup.Contains(name, typeParameterCount, interfaces);
		}

		/// <summary>
		/// An unknown type gives null with isComplete false. Otherwise the TypeSymbol supplies both
		/// the members and the completeness flag.
		/// </summary>
		public List<TypeMember> GetTypeMembers(string name, int typeParameterCount, out bool isComplete)
		{
			TypeSymbol typeSymbol = FindType(name, typeParameterCount);
			if (typeSymbol != null)
			{
				return typeSymbol.GetMembers(out isComplete);
			}
			isComplete = false;
			return null;
		}

		/// <summary>
		/// Registers a method read from an assembly under the current type. A return type given as
		/// a type argument index is resolved through TypeContext. A resolved type is split into
		/// type name, type arguments and array part and is no longer a type parameter; an
		/// unresolved one keeps the member's type name with no arguments or array. Parameters are
		/// cloned before any type argument is substituted, so the member's own parameter list is
		/// not changed. Static members are also added to the current TypeSymbol as assembly code.
		/// </summary>
		public void AddAssemblyMethod(AssemblyMember member, string declaringType, bool isTypeParameter)
		{
			string typeName, typeArguments, arrayPart;
			ReturnType returnType;
			List<ParameterInfo> parameters;
			MethodSymbol method;
			string currentType;
			if (member.ReturnsValue)
			{
				if (member.ReturnTypeArgumentIndex > -1)
				{
					string resolvedType = TypeContext.Instance.GetTypeArgument(member.ReturnTypeArgumentIndex);
					if (resolvedType.Length > 0)
					{
						TypeNames.SplitTypeName(resolvedType, out typeName, out typeArguments, out arrayPart);
						isTypeParameter = false;
					}
					else
					{
						typeName = member.ReturnType.TypeName;
						typeArguments = "";
						arrayPart = "";
					}
				}
				else
				{
					typeName = member.ReturnType.TypeName;
					typeArguments = member.ReturnType.TypeArguments;
					arrayPart = member.ReturnType.ArrayPart;
				}
			}
			else
			{
				typeName = "";
				typeArguments = "";
				arrayPart = "";
			}
			if (member.ReturnsValue)
			{
				int typeIndex, argumentIndex;
				TypeContext.Instance.GetTypeIndices(typeName, typeArguments, out typeIndex, out argumentIndex);
				TypeDetails details = new TypeDetails(typeIndex, argumentIndex);
				returnType = new ReturnType(typeName, typeArguments, arrayPart, details, isTypeParameter, SpecialMember.None);
			}
			else
			{
				returnType = null;
			}
			if (member.Parameters == null)
			{
				parameters = null;
			}
			else
			{
				parameters = new List<ParameterInfo>();
				foreach (ParameterInfo original in member.Parameters)
				{
					ParameterInfo parameter = original.Clone();
					if (parameter.Details.TypeArgumentIndex > -1)
					{
						string resolvedType = TypeContext.Instance.GetTypeArgument(parameter.Details.TypeArgumentIndex);
						if (resolvedType.Length > 0)
						{
							string parameterType, parameterTypeArguments, parameterArrayPart;
							TypeNames.SplitTypeName(resolvedType, out parameterType, out parameterTypeArguments, out parameterArrayPart);
							parameter.SetType(TypeMapper.MapType(parameterType), parameterTypeArguments, parameterArrayPart);
						}
					}
					parameters.Add(parameter);
				}
			}
			// Assembly methods are never private here, so only IsHidden can keep one out of
			// MethodsByName.
			method = new MethodSymbol(member.Name, declaringType, false, returnType, false, member.IsProtected, false, member.ReturnsValue, false, member.IsStatic, false, false, member.ParameterCount, member.RequiredParameterCount, parameters, false, "", NameFlags.None, true, false, false, true);
			method.SetDeclaringType(member.DeclaringType);
			currentType = TypeContext.Instance.CurrentTypeName;
			if (!MethodsByType.ContainsKey(currentType))
			{
				MethodsByType.Add(currentType, new List<MethodSymbol>());
			}
			MethodsByType[currentType].Add(method);
			if (!method.IsHidden)
			{
				List<MethodSymbol> sameName;
				if (MethodsByName.TryGetValue(member.Name, out sameName))
				{
					sameName.Add(method);
				}
				else
				{
					MethodsByName.Add(member.Name, new List<MethodSymbol>() { method });
				}
			}
			if (member.IsStatic)
			{
				TypeSymbol typeSymbol = CurrentTypeSymbol;
				if (typeSymbol != null)
				{
					typeSymbol.AddMethod(member.Name, member.ReturnsValue, member.ParameterCount, member.RequiredParameterCount, member.ReturnsValue && member.ReturnType.IsValueType, CodeOrigin.CustomAssemblyCode);
				}
			}
		}

		/// <summary>
		/// Registers an assembly property with the same type argument resolution as
		/// AddAssemblyMethod. A property always gets a ReturnType and takes no parameters, and its
		/// getter and setter flags come from the member.
		/// </summary>
		public void AddAssemblyProperty(AssemblyMember member, string declaringType, bool isTypeParameter)
		{
			string typeName, typeArguments, arrayPart;
			int typeIndex, argumentIndex;
			TypeDetails details;
			ReturnType returnType;
			MethodSymbol property;
			string currentType;
			if (member.ReturnTypeArgumentIndex > -1)
			{
				string resolvedType = TypeContext.Instance.GetTypeArgument(member.ReturnTypeArgumentIndex);
				if (resolvedType.Length > 0)
				{
					TypeNames.SplitTypeName(resolvedType, out typeName, out typeArguments, out arrayPart);
					isTypeParameter = false;
				}
				else
				{
					typeName = member.ReturnType.TypeName;
					typeArguments = "";
					arrayPart = "";
				}
			}
			else
			{
				typeName = member.ReturnType.TypeName;
				typeArguments = member.ReturnType.TypeArguments;
				arrayPart = member.ReturnType.ArrayPart;
			}
			TypeContext.Instance.GetTypeIndices(typeName, typeArguments, out typeIndex, out argumentIndex);
			details = new TypeDetails(typeIndex, argumentIndex);
			returnType = new ReturnType(typeName, typeArguments, arrayPart, details, isTypeParameter, SpecialMember.None);
			property = new MethodSymbol(member.Name, declaringType, false, returnType, false, member.IsProtected, true, false, false, member.IsStatic, member.HasGetter, member.HasSetter, 0, 0, null, false, "", NameFlags.None, true, false, false, true);
			property.SetDeclaringType(member.DeclaringType);
			currentType = TypeContext.Instance.CurrentTypeName;
			if (!MethodsByType.ContainsKey(currentType))
			{
				MethodsByType.Add(currentType, new List<MethodSymbol>());
			}
			MethodsByType[currentType].Add(property);
			if (!property.IsHidden)
			{
				List<MethodSymbol> sameName;
				if (MethodsByName.TryGetValue(property.Name, out sameName))
				{
					sameName.Add(property);
				}
				else
				{
					MethodsByName.Add(property.Name, new List<MethodSymbol>() { property });
				}
			}
			if (member.IsStatic)
			{
				TypeSymbol typeSymbol = CurrentTypeSymbol;
				if (typeSymbol != null)
				{
					typeSymbol.AddProperty(member.Name, member.ReturnType.IsValueType, CodeOrigin.CustomAssemblyCode);
				}
			}
		}

		/// <summary>
		/// Registers an assembly field through AddField, resolving its type argument index as
		/// AddAssemblyMethod does. The access modifier is protected or public to match the member,
		/// and the declaring type is then set from the member.
		/// </summary>
		public void AddAssemblyField(AssemblyMember member, string declaringType, bool isTypeParameter)
		{
			string typeName, typeArguments, arrayPart;
			VariableSymbol field;
			string currentType;
			List<VariableSymbol> currentTypeFields;
			if (member.ReturnTypeArgumentIndex > -1)
			{
				string resolvedType = TypeContext.Instance.GetTypeArgument(member.ReturnTypeArgumentIndex);
				if (resolvedType.Length > 0)
				{
					TypeNames.SplitTypeName(resolvedType, out typeName, out typeArguments, out arrayPart);
					isTypeParameter = false;
				}
				else
				{
					typeName = member.ReturnType.TypeName;
					typeArguments = "";
					arrayPart = "";
				}
			}
			else
			{
				typeName = member.ReturnType.TypeName;
				typeArguments = member.ReturnType.TypeArguments;
				arrayPart = member.ReturnType.ArrayPart;
			}
			field = AddField(member.Name, declaringType, member.IsProtected ? "protected" : "public", typeArguments, member.IsStatic, false, arrayPart, member.IsProtected, typeName, false, isTypeParameter, SpecialMember.None);
			field.SetDeclaringType(member.DeclaringType);
			currentType = TypeContext.Instance.CurrentTypeName;
			if (FieldsByType.TryGetValue(currentType, out currentTypeFields))
			{
				currentTypeFields.Add(field);
			}
			else
			{
				FieldsByType.Add(currentType, new List<VariableSymbol>() { field });
			}
			if (!field.IsHidden)
			{
				List<VariableSymbol> sameName;
				if (FieldsByName.TryGetValue(member.Name, out sameName))
				{
					sameName.Add(field);
				}
				else
				{
					FieldsByName.Add(member.Name, new List<VariableSymbol>() { field });
				}
			}
			if (member.IsStatic)
			{
				TypeSymbol typeSymbol = CurrentTypeSymbol;
				if (typeSymbol != null)
				{
					typeSymbol.AddField(member.Name, member.ReturnType.IsValueType, CodeOrigin.CustomAssemblyCode);
				}
			}
		}

		/// <summary>
		/// Registers an event declared in a form whose delegate type must be a library delegate.
		/// When no library delegate matches by name and type parameter count, nothing is recorded.
		/// The event is owned by the current type. It is created as non-static and with no private
		/// or protected flag, and its real modifiers are applied afterwards through SetModifiers.
		/// </summary>
		public void AddEventFromDeclaration(EventDeclarationLine declaration)
		{
			CallSignature signature;
			string returnType, typeArguments, arrayPart;
			bool returnsValue;
			int typeParameterCount = Generics.CountTypeParameters(declaration.TypeArguments);
			DelegateDeclaration libraryDelegate = LibraryDelegates.Instance.Find(declaration.TypeName, typeParameterCount);
			if (libraryDelegate != null)
			{
				returnType = libraryDelegate.ReturnType;
				typeArguments = libraryDelegate.TypeArguments;
				arrayPart = libraryDelegate.ArrayPart;
				returnsValue = libraryDelegate.ReturnsValue;
				signature = new CallSignature(libraryDelegate.ReturnsValue, false, false, (libraryDelegate.ParameterCount > 0), libraryDelegate.ParameterCount, libraryDelegate.RequiredParameterCount, false, false);
			}
			else
			{
				return;
			}
			string currentType = TypeContext.Instance.CurrentTypeName;
			EventDeclaration eventDeclaration = new EventDeclaration(declaration.Name, declaration.TypeName + declaration.TypeArguments, currentType, false, false, false, returnType, typeArguments, arrayPart, returnsValue, signature);
			eventDeclaration.SetModifiers(declaration.Modifiers);
			if (!events.ContainsKey(currentType))
			{
				events.Add(currentType, new List<EventDeclaration>());
			}
			events[currentType].Add(eventDeclaration);
		}

		/// <summary>
		/// Returns the current type's live field list rather than a copy, or null when the type has
		/// no fields recorded.
		/// </summary>
		public List<VariableSymbol> CurrentTypeFields
		{
			get
			{
				if (FieldsByType.Count > 0)
				{
					string currentType = TypeContext.Instance.CurrentTypeName;
					if (FieldsByType.ContainsKey(currentType))
					{
						return FieldsByType[currentType];
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Compares simple names of the extended type, first among methods found by name in
		/// MethodsByName, which holds non-private ones. It then checks the current type's own
		/// methods, which also covers private extension methods declared there.
		/// </summary>
		public bool IsExtensionMethod(string name, string typeName)
		{
			if (Identifiers.IsIdentifier(name))
			{
				string simpleTypeName = TypeNames.GetSimpleName(typeName);
				List<MethodSymbol> methods;
				if (MethodsByName.TryGetValue(name, out methods))
				{
					foreach (MethodSymbol method in methods)
					{
						if (method.IsExtensionMethod && simpleTypeName == TypeNames.GetSimpleName(method.ExtendedType))
						{
							return true;
						}
					}
				}
				if (MethodsByType.Count > 0)
				{
					string currentType = TypeContext.Instance.CurrentTypeName;
					if (MethodsByType.ContainsKey(currentType))
					{
						List<MethodSymbol> typeMethods = MethodsByType[currentType];
						for (int i = 0; i < typeMethods.Count; i++)
						{
							if (typeMethods[i].IsExtensionMethod && simpleTypeName == TypeNames.GetSimpleName(typeMethods[i].ExtendedType) && typeMethods[i].Name == name)
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True when any local entry with that name is wrapped, whatever its scope level.
		/// </summary>
		public bool IsWrappedLocalVariable(string name)
		{
			if (LocalVariables.Count > 0 && Identifiers.IsIdentifier(name))
			{
				for (int i = 0; i < LocalVariables.Count; i++)
				{
					if (LocalVariables[i].Name == name && LocalVariables[i].IsWrapped)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the live method list stored under the interface's full name. It returns null
		/// when the name does not resolve to a type of interface category, or when no methods are
		/// stored for it.
		/// </summary>
		public List<MethodSymbol> GetInterfaceMethods(string name, int typeParameterCount)
		{
			TypeSymbol typeSymbol;
			if (TryFindType(name, typeParameterCount, out typeSymbol) && typeSymbol.Category == TypeCategory.InterfaceType && MethodsByType.ContainsKey(typeSymbol.FullName))
			{
				return MethodsByType[typeSymbol.FullName];
			}
			return null;
		}

		public void SetLocalVariableFlags(string name, NameFlags flags)
		{
		}

		/// <summary>
		/// implementations is set whenever the key exists, even if it holds a single entry. The
		/// result is true only for two or more entries.
		/// </summary>
		public bool HasMultipleExplicitImplementations(string name, List<ParameterInfo> parameters, out List<ExplicitImplementation> implementations)
		{
			string currentType = TypeContext.Instance.CurrentTypeName;
			if (explicitImplementations.ContainsKey(currentType))
			{
				string key = ExplicitImplementation.GetKey(name, parameters);
				if (explicitImplementations[currentType].ContainsKey(key))
				{
					implementations = explicitImplementations[currentType][key];
					return explicitImplementations[currentType][key].Count > 1;
				}
			}
			implementations = null;
			return false;
		}

		/// <summary>
		/// Non-identifiers are rejected first; otherwise the type is found by scope lookup and its
		/// recorded static flag is returned.
		/// </summary>
		public bool IsStaticType(string name)
		{
			if (!Identifiers.IsIdentifier(name))
			{
				return false;
			}
			TypeEntry entry = Lookup.FindInScope<TypeEntry>(name, types);
			return entry != null && entry.IsStatic;
		}

		/// <summary>
		/// Splits one parameter into its parts. Any default is cut at the first =, the name is the
		/// trailing identifier, and the remaining prefix holds modifiers and type. For example, ref
		/// List&lt;int&gt; items = null gives hasDefault true, name items, type arguments
		/// &lt;int&gt;, type List and modifier ref. The type is finally replaced by the full name
		/// of any matching declared type.
		/// </summary>
		private void ParseParameter(string parameter, out string modifier, out string name, out string type, out string arrayPart, out bool isParams, out string typeArguments, out bool hasDefault)
		{
			int equalsIndex = parameter.IndexOf('=');
			if (equalsIndex > -1)
			{
				hasDefault = true;
				parameter = parameter.Substring(0, equalsIndex).TrimEnd();
			}
			else
			{
				hasDefault = false;
			}
			name = Identifiers.GetTrailingIdentifier(parameter, -1);
			string prefix = parameter.Substring(0, parameter.Length - name.Length).Trim();
			int openAngle = CodeSearch.IndexOfOutsideStrings(prefix, '<', 0);
			string modifiers;
			int typeParameterCount;
			TypeSymbol typeSymbol;
			if (openAngle > -1)
			{
				int closeAngle = Brackets.FindClosingAngle(prefix, openAngle);
				// Angle brackets followed by a dot belong to an enclosing generic type, as in
				// Outer<int>.Inner. In that case no type arguments are kept and the prefix is cut
				// at the <.
				if (closeAngle > -1 && (closeAngle + 1 >= prefix.Length || CodeSearch.NextNonWhitespaceChar(prefix, closeAngle + 1) != '.'))
				{
					typeArguments = prefix.Substring(openAngle, 1 + closeAngle - openAngle);
					prefix = prefix.Substring(0, openAngle) + prefix.Substring(closeAngle + 1);
				}
				else
				{
					typeArguments = "";
					prefix = prefix.Substring(0, openAngle);
				}
			}
			else
			{
				typeArguments = "";
			}
			// An untyped pointer, void*, has no Java counterpart and is recorded as object with no
			// array part.
			if (StringChecks.RemoveWhitespace(prefix) == Keywords.Void + "*")
			{
				type = "object";
				prefix = "object";
				arrayPart = "";
			}
			else
			{
				string typePart = LocalScope.GetParameterType(prefix);
				// Array brackets are split from the element type, so object[] gives type object
				// and array part [].
				int bracketIndex = typePart.IndexOf('[');
				if (bracketIndex > -1)
				{
					type = typePart.Substring(0, bracketIndex).Trim();
					arrayPart = typePart.Substring(bracketIndex).Trim();
				}
				else
				{
					type = typePart;
					arrayPart = "";
				}
			}
			modifiers = prefix.Substring(0, prefix.Length - type.Length).Trim();
			if (CodeSearch.IndexOfWord(modifiers, Keywords.Ref, 0, true) > -1)
			{
				modifier = Keywords.Ref;
			}
			else if (CodeSearch.IndexOfWord(modifiers, Keywords.Out, 0, true) > -1)
			{
				modifier = Keywords.Out;
			}
			else
			{
				modifier = "";
			}
			isParams = CodeSearch.IndexOfWord(modifiers, Keywords.Params, 0, true) > -1;
			typeParameterCount = Generics.CountTypeParameters(typeArguments);
			if (TryFindType(type, typeParameterCount, out typeSymbol))
			{
				type = typeSymbol.FullName;
			}
		}

		/// <summary>
		/// Looks for a variable first, then a method. For an indexed name the element type is
		/// checked; otherwise the result is true only for an array whose type is not a value type.
		/// </summary>
		public bool IsObjectArray(string name)
		{
			bool isIndexed, isQualified;
			VariableSymbol variable = FindVariable(name, out isIndexed, out isQualified);
			if (variable != null)
			{
				if (isIndexed)
				{
					return variable.ReturnType.ElementIsObjectArray;
				}
				return variable.ReturnType.IsArray && !variable.ReturnType.IsValueType;
			}
			MethodSymbol method = FindMethod(name, true, out isIndexed, out isQualified);
			if (method != null && method.ReturnType != null)
			{
				if (isIndexed)
				{
					return method.ReturnType.ElementIsObjectArray;
				}
				return method.ReturnType.IsArray && !method.ReturnType.IsValueType;
			}
			return false;
		}

		/// <summary>
		/// Delegates are stored under their simple name. The bucket for that name is then narrowed
		/// by Lookup.FindInScope using the name as given and the type parameter count.
		/// </summary>
		public DelegateDeclaration FindDelegate(string name, int typeParameterCount)
		{
			string simpleName = TypeNames.GetSimpleName(name);
			if (delegates.ContainsKey(simpleName))
			{
				DelegateDeclaration found = Lookup.FindInScope<DelegateDeclaration>(name, typeParameterCount, delegates[simpleName]);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		public bool IsDelegate(string name, int typeParameterCount)
		{
			string fullName;
			return IsDelegate(name, typeParameterCount, out fullName);
		}

		/// <summary>
		/// fullName is the empty string when no delegate matches.
		/// </summary>
		public bool IsDelegate(string name, int typeParameterCount, out string fullName)
		{
			DelegateDeclaration found = FindDelegate(name, typeParameterCount);
			if (found != null)
			{
				fullName = found.FullName;
				return true;
			}
			fullName = "";
			return false;
		}

		public DelegateDeclaration GetDelegate(string name, int typeParameterCount)
		{
			return FindDelegate(name, typeParameterCount);
		}

		/// <summary>
		/// Copies the matching delegate's return and parameter details. When none is found it
		/// returns false with every string empty and returnsValue false.
		/// </summary>
		public bool TryGetDelegateSignature(string name, int typeParameterCount, out string returnType, out bool returnsValue, out string typeArguments, out string parameterList, out string arrayPart)
		{
			DelegateDeclaration found = FindDelegate(name, typeParameterCount);
			if (found != null)
			{
				returnType = found.ReturnType;
				returnsValue = found.ReturnsValue;
				typeArguments = found.TypeArguments;
				parameterList = found.ParameterList;
				arrayPart = found.ArrayPart;
				return true;
			}
			returnType = "";
			returnsValue = false;
			typeArguments = "";
			parameterList = "";
			arrayPart = "";
			return false;
		}

		/// <summary>
		/// For an indexed name the element is checked for being an array; unknown names give false.
		/// </summary>
		public bool IsArrayVariable(string name)
		{
			VariableSymbol variable;
			bool isIndexed, isQualified;
			variable = FindVariable(name, out isIndexed, out isQualified);
			if (variable != null)
			{
				if (isIndexed)
				{
					return variable.ReturnType.ElementIsArray;
				}
				return variable.ReturnType.IsArray;
			}
			return false;
		}

		/// <summary>
		/// Returns true only when the variable exists and its converted name is not empty, though
		/// the flags are copied whenever the variable is found.
		/// </summary>
		public bool TryGetConvertedVariableName(string name, out string convertedName, out NameFlags flags)
		{
			VariableSymbol variable = FindVariableByName(name);
			if (variable != null)
			{
				flags = variable.Flags;
				convertedName = variable.ConvertedName;
				return convertedName.Length > 0;
			}
			flags = NameFlags.None;
			convertedName = "";
			return false;
		}

		/// <summary>
		/// Succeeds only when a current method exists and has a non-empty converted name.
		/// </summary>
		public bool TryGetCurrentMethodName(out string convertedName, out NameFlags flags)
		{
			MethodSymbol method = CurrentMethod;
			if (method != null && method.ConvertedName.Length > 0)
			{
				convertedName = method.ConvertedName;
				flags = method.Flags;
				return true;
			}
			convertedName = "";
			flags = NameFlags.None;
			return false;
		}

		/// <summary>
		/// Kind and static flag recorded for a type by AddTypeKind; both are fixed at construction.
		/// </summary>
		private class TypeEntry
		{
			public TypeKind Kind
			{
				get;
				private set;
			}

			public bool IsStatic
			{
				get;
				private set;
			}

			public TypeEntry(TypeKind kind, bool isStatic)
			{
				Kind = kind;
				IsStatic = isStatic;
			}
		}
	}
}
