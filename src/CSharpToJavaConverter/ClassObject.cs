/*
 * Rewrites the text of references to one known type, whether declared in the project or mapped to
 * a replacement, while a C# program string is being turned into Java. The public entry points each
 * find a candidate occurrence (the type's name, this, base or a given identifier) and confirm it
 * with ReferenceMatcher.IsTypeReference. They then hand it to ConvertReference, which runs a fixed
 * chain of edits: inner qualification, type argument conversion through ConvertTypeArgumentList,
 * default type arguments, the replacement's own conversion, mapped renaming, delegate invocation
 * and qualification recording. Positions passed by ref are shifted as text is inserted or removed,
 * so callers can keep scanning from the right place. A returnFromCaller flag carries a stop
 * request back up the chain. Shared state comes from ProjectTypes.Instance,
 * ConversionState.Instance and this object's FileFilter.
 */
namespace CSharpToJavaConverter
{

using System.Collections.Generic;
using System.Text;


/// <summary>
/// Adds per-type conversion settings to TypeObject: an optional replacement, the source file and
/// scope, the declared modifiers and, for mapped types, whether references need type or constructor
/// arguments inserted.
/// </summary>
internal class ClassObject : TypeObject
{
	/// <summary>
	/// When true, ConvertReferences returns at once, ConvertGlobalReference never matches and
	/// ConvertReference skips the mapped-renaming step; the other steps of ConvertReference still
	/// run if it is called directly.
	/// </summary>
	private readonly bool suppressConversion;

	/// <summary>
	/// Null means the type has no replacement, and HasReplacement reports exactly that.
	/// TryGetReplacement and TryGetGenericReplacement forward to it directly, so they need
	/// HasReplacement to be true.
	/// </summary>
	public TypeReplacement Replacement { get; private set; }
	public SourceScope Scope { get; private set; }
	/// <summary>
	/// An empty value turns off the qualification step at the end of ConvertReference. The
	/// constructor sets it through SetScope, and ClearFileName empties it.
	/// </summary>
	public string FileName { get; private set; }
	public bool DeclaredAbstract { get; private set; }
	public bool DeclaredSealed { get; private set; }
	public bool DeclaredStatic { get; private set; }
	/// <summary>
	/// Stays false unless the type is mapped, because the constructor assigns it only in that case.
	/// </summary>
	public bool UsesTypeArguments { get; private set; }
	public bool UsesConstructorArguments { get; private set; }
	/// <summary>
	/// Holds the trimmed App.DefaultPackage, or an empty string when the constructor is told to
	/// omit it.
	/// </summary>
	public string DefaultPackage { get; private set; }
	/// <summary>
	/// Keeps the ParentName that the latest SetParent call replaced; it starts empty, so no call
	/// has happened while it is still empty.
	/// </summary>
	public string PreviousParentName { get; private set; } = "";

	public ClassObject(string name, string qualifiedName, bool suppressConversion, TypeReplacement replacement, bool isStruct, bool isMethodLevel, bool isMapped, bool isNestedType, bool isGlobal, bool isNamespaceLevel, bool usesTypeArguments, bool usesConstructorArguments, int typeArgumentCount, int firstInternalTypeArgument, List<TypeArgumentInfo> typeArguments, bool isPartial, string fileName, SourceScope scope, bool declaredAbstract, bool declaredSealed, bool declaredStatic, bool omitDefaultPackage) : base(name, isNamespaceLevel, isStruct, isMethodLevel, qualifiedName, isNestedType, isGlobal, isMapped, typeArgumentCount, firstInternalTypeArgument, typeArguments, isPartial)
	{
		this.DefaultPackage = omitDefaultPackage ? "" : App.DefaultPackage.Trim();

		// For user types both flags keep their default of false, so the mapped-type constructor
		// handling and type-argument insertion in ConvertReference never apply to them.
		if (isMapped)
		{
			this.UsesConstructorArguments = usesConstructorArguments;
			this.UsesTypeArguments = usesTypeArguments;
		}

		// A qualified type takes its parent from the namespace being parsed at the moment it is
		// built; an unqualified one gets an empty parent. SetParent can overwrite this later.
		if (this.QualifiedName.Length > 0)
		{
			this.ParentName = ProjectTypes.Instance.CurrentNamespace;
		}
		else
		{
			this.ParentName = "";
		}

		this.suppressConversion = suppressConversion;
		// SetScope assigns both Scope and FileName, so the fileName argument is stored here too.
		this.SetScope(scope, fileName);
		this.DeclaredAbstract = declaredAbstract;
		this.DeclaredSealed = declaredSealed;
		this.DeclaredStatic = declaredStatic;
		this.Replacement = replacement;
	}

	/// <summary>
	/// Gives callers the base clone already cast to ClassObject.
	/// </summary>
	public new ClassObject Clone
	{
		get
		{
			return (ClassObject) base.Clone;
		}
	}

	public void ClearFileName()
	{
		this.FileName = "";
	}

	public void SetFileName(string value)
	{
		this.FileName = value;
	}

	public override bool HasReplacement
	{
		get
		{
			return this.Replacement != null;
		}
	}

	/// <summary>
	/// Forwards to Replacement without a null check, so this needs HasReplacement to be true.
	/// </summary>
	public override bool TryGetReplacement(string name, bool isTypeName, out string referencedClassName, out string namespaceName, out string className, bool checkForSpecialTypeNames = false)
	{
		return this.Replacement.TryGetReplacement(name, isTypeName, out referencedClassName, out namespaceName, out className, checkForSpecialTypeNames);
	}

	public override bool TryGetGenericReplacement(string name, out string genericReplacement, out string namespaceName, out string className, bool checkForSpecialTypeNames = false)
	{
		return this.Replacement.TryGetGenericReplacement(name, out genericReplacement, out namespaceName, out className, checkForSpecialTypeNames);
	}

	/// <summary>
	/// Sets scope and file together; passing an empty fileName has the same effect as
	/// ClearFileName.
	/// </summary>
	public void SetScope(SourceScope scope, string fileName)
	{
		this.Scope = scope;
		this.FileName = fileName;
	}

	/// <summary>
	/// Records the enclosing type and the base class, and decides which files the FileFilter
	/// covers. The old parent is kept in PreviousParentName, and the base class name is taken from
	/// the inheritance text. The declaring file is always added to the filter. If the new parent is
	/// a user type, every file is included. Otherwise, if the first base type listed is a user
	/// type, only the current file is included. With neither condition, only the added file
	/// applies.
	/// </summary>
	public void SetParent(string classParentName, string classDeclarationPartOfFileName, string inheritance)
	{
		this.PreviousParentName = this.ParentName;
		this.ParentName = classParentName;
		this.BaseClassName = InheritanceHelper.GetBaseClassName(inheritance);
		this.FileFilter.AddFile(classDeclarationPartOfFileName);

		if (ProjectTypes.Instance.IsUserType(classParentName))
		{
			this.FileFilter.IncludeAllFiles();
		}
		else if (inheritance.Length > 0)
		{
			if (ProjectTypes.Instance.IsUserType(InheritanceHelper.GetFirstBaseType(inheritance)))
			{
				this.FileFilter.IncludeCurrentFile();
			}
		}
	}

	/// <summary>
	/// Scans every identifier occurrence of name in program and converts each one that the matcher
	/// confirms as a type reference. ConvertReference takes index by ref and may move it past text
	/// it inserted, so each later search resumes one character after the adjusted position.
	/// Scanning stops early on cancellation or when returnFromCaller is set. After the scan, mapped
	/// types with constructor arguments get their constructor initialization inserted once.
	/// </summary>
	public void ConvertReferences(ref string program, string name, ReferenceScope referenceScope, string qualifiedClassName, bool isInterface, bool isStaticClass, StringBuilder javaCode, List<string> usingAliasesList, int currentParsePosition, ref int modifiedLength, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, out bool returnFromCaller, bool isDelegateInvocation, List<QualificationEntry> qualifications, ConditionalBlocks.BlockContext blockContext)
	{
		returnFromCaller = false;

		if (this.suppressConversion)
		{
			return;
		}

		// An interface whose name equals CodeConstants.MainTypeName is left untouched.
		if (isInterface && name == CodeConstants.MainTypeName)
		{
			return;
		}

		int index = -1;
		// Starting at -1 makes the first search begin at position 0.
		while ((index = TextSearch.FindIdentifier(program, name, index + 1, false, true)) > -1)
		{
			if (App.IsCancelled)
			{
				return;
			}

			string referenceTypeName;
			string referenceTypeQualificationForInnerReference;
			int referenceTypeArgStartPos, endPos;
			if (ReferenceMatcher.IsTypeReference(program, name, index, referenceScope, this.IsNestedType, this.ParentName, this.BaseClassName, this.Interfaces, out referenceTypeName, out referenceTypeQualificationForInnerReference, qualifiedClassName, out referenceTypeArgStartPos, out endPos, this.FileFilter, isStaticClass, CodeOrigin.UserCode, this.TypeArguments, this.TypeArgumentConstraints, this.MethodTypeArguments))
			{
				this.ConvertReference(ref program, name, referenceTypeName, referenceTypeQualificationForInnerReference, referenceScope, javaCode, usingAliasesList, ref modifiedLength, preClassAliasDict, preClassAliasNestingLevelDict, ref referenceTypeArgStartPos, ref index, ref endPos, isDelegateInvocation, out returnFromCaller, qualifications, blockContext);

				if (returnFromCaller)
				{
					return;
				}

				// At class level, when the matcher found no reference type name and a type
				// argument list still follows the name, the generic instantiation goes to
				// ConversionState. The nesting depth passed is the number of open blocks, or 0
				// when there is no block context.
				if (referenceTypeName.Length == 0 && referenceScope == ReferenceScope.ClassLevel && index < program.Length && TextSearch.HasTypeArgumentsAt(program, index, name, false, true, true))
				{
					ConversionState.Instance.ConvertGenericInstantiation(ref program, index, qualifiedClassName, isInterface, javaCode, usingAliasesList, currentParsePosition, ref modifiedLength, isStaticClass, preClassAliasDict, preClassAliasNestingLevelDict, (blockContext == null ? 0 : blockContext.Blocks.Count));
				}
			}
		}

		// Runs even when no occurrence matched, because InsertConstructorInitialization does its
		// own search.
		if (this.IsMapped && this.UsesConstructorArguments)
		{
			this.InsertConstructorInitialization(ref program, name);
		}
	}

	/// <summary>
	/// Works on the first occurrence of the bare name (type arguments stripped) followed by '('.
	/// Only one branch applies, in priority order: instance constructor, then static constructor,
	/// then static members. If the occurrence is preceded by an attribute, the insertion point
	/// moves back to that attribute's line, so the inserted statements come before the attribute.
	/// If no occurrence or no closing parenthesis is found in the chosen branch, nothing is
	/// changed.
	/// </summary>
	private void InsertConstructorInitialization(ref string program, string name)
	{
		if (this.Replacement != null)
		{
			string baseClass = ClassNameHelper.GetNameWithoutTypeArguments(name);
			if (this.Replacement.HasInstanceConstructor)
			{
				int index = TextSearch.FindIdentifier(program, baseClass + "(", 0, false, true);
				if (index > -1)
				{
					string tempString;
					if (AttributeHelper.IsPrecededByAttribute(program, index))
					{
						// The trimmed previous line is the attribute text; it is searched for
						// backward from index below.
						tempString = StatementHelper.GetPreviousLine(program, index - 1, LineCommentOption.None).Trim();
					}
					else
					{
						tempString = "";
					}
					int parameterListStart = program.IndexOf('(', index);
					int parameterListEnd = BracketMatcher.FindClosingBracket(program, parameterListStart);
					if (parameterListEnd > -1)
					{
						int insertStatementsPos;
						if (tempString.Length == 0)
						{
							insertStatementsPos = index;
						}
						else
						{
							// Finds the last place that attribute text occurs before the
							// reference, so insertion starts at the attribute.
							insertStatementsPos = StringHelper.LastIndexOfBefore(program, tempString, index);
						}
						// Points one character past the closing parenthesis of the argument list.
						int endParenthesisPos = parameterListEnd + 1;

						ConstructorConverter.InsertInstanceInitialization(ref program, baseClass, true, ref insertStatementsPos, ref endParenthesisPos);
						return;
					}
				}
			}
			else if (this.Replacement.HasStaticConstructor)
			{
				int index = TextSearch.FindIdentifier(program, baseClass + "(", 0, false, true);
				if (index > -1)
				{
					string tempString;
					if (AttributeHelper.IsPrecededByAttribute(program, index))
					{
						tempString = StatementHelper.GetPreviousLine(program, index - 1, LineCommentOption.None).Trim();
					}
					else
					{
						tempString = "";
					}
					int parameterListStart = program.IndexOf('(', index);
					int parameterListEnd = BracketMatcher.FindClosingBracket(program, parameterListStart);
					if (parameterListEnd > -1)
					{
						int insertStatementsPos;
						if (tempString.Length == 0)
						{
							insertStatementsPos = index;
						}
						else
						{
							insertStatementsPos = StringHelper.LastIndexOfBefore(program, tempString, index);
						}
						int endParenthesisPos = parameterListEnd + 1;

						ConstructorConverter.InsertStaticInitialization(ref program, baseClass, true, ref insertStatementsPos, ref endParenthesisPos);
						return;
					}
				}
			}
			else if (this.Replacement.HasStaticMembers)
			{
				// A type with only static members gets its member accesses qualified with the
				// replacement type name instead of having initialization inserted.
				StaticMemberConverter.QualifyStaticMembers(ref program, baseClass, this.Replacement.TypeName);
			}
		}
	}

	/// <summary>
	/// Splits the bracket contents at top-level commas, converts each argument and joins the
	/// results with ", ". It returns an empty string when PrepareArguments reports that variable
	/// declarations must move to the method body; ConvertReference treats that as failure.
	/// TypeArguments is indexed by argument position, so it needs an entry for each argument that
	/// reaches those lookups. The out flags report whether an inserted declaration needs an if
	/// block and whether a struct argument was converted.
	/// </summary>
	private string ConvertTypeArgumentList(ref string program, string parameterList, StringBuilder javaCode, List<string> usingAliasesList, ref int currentParsePosition, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, string referenceTypeName, string fileName, out bool requiresIfBlock, out bool isStructArgument, out bool variableDeclarationsNeedMovedToMethodBody, bool convertInternally, ConditionalBlocks.BlockContext blockContext)
	{
		requiresIfBlock = false;
		isStructArgument = false;

		List<int> argStartPositions;
		ArgumentConverter.PrepareArguments(ref parameterList, this.TypeArgumentCount, this.TypeArguments, out argStartPositions, out variableDeclarationsNeedMovedToMethodBody);
		if (variableDeclarationsNeedMovedToMethodBody)
		{
			return "";
		}

		string[] originalArgs = TextSearch.SplitTopLevel(parameterList, ',', false);

		string param = "";
		for (int i = 0; i < originalArgs.Length; i++)
		{
			if (i > 0)
			{
				param += ", ";
			}

			originalArgs[i] = originalArgs[i].Trim();

			// With internal conversion, every argument at or after FirstInternalTypeArgument uses
			// the first internal type argument's mapping and skips the ref/out handling below.
			if (convertInternally)
			{
				bool isReturnType = false;
				string paramType;
				string paramNamespace;
				string paramClassName;
				// Treated as a return type only when the first internal position is also the last
				// argument and it parses as a type with a class name. For example, with
				// FirstInternalTypeArgument 2 and three arguments, a third argument "Foo" that
				// parses this way is kept as written.
				if (i == this.FirstInternalTypeArgument && i == originalArgs.Length - 1 && TypeParser.TryParse(originalArgs[i], out paramType, out paramNamespace, out paramClassName, false, false) && paramClassName.Length > 0)
				{
					isReturnType = true;
				}

				if (i >= this.FirstInternalTypeArgument)
				{
					if (!isReturnType)
					{
						// Every internal position uses the mapping of the first internal type
						// argument, not its own entry.
						TypeMapping mapping = new TypeMapping(this.TypeArguments[this.FirstInternalTypeArgument].TypeName, this.TypeArguments[this.FirstInternalTypeArgument].ArrayDimensions, "");
						mapping.Apply(ref originalArgs[i], fileName, true, false);
					}
					param += originalArgs[i];
					continue;
				}
			}

			string origArg = originalArgs[i];

			if (this.TypeArguments[i].IsRef || this.TypeArguments[i].IsOut)
			{
				// Arguments already renamed to tempRef_ or tempOut_ temporaries skip this block
				// and fall through to the ordinary mapping further down.
				if (!StringHelper.StartsWith(originalArgs[i], "tempRef_") && !StringHelper.StartsWith(originalArgs[i], "tempOut_"))
				{
					// Handles an inline "out Type name" declaration, which splits into exactly
					// three top-level parts. For example, "out var count" takes its type from
					// TypeArguments[i] because var carries no type. The variable is registered as
					// a member variable, and a "Type name;" declaration is inserted before the
					// current statement. This only happens when both javaCode and blockContext are
					// present.
					if (javaCode != null && StringHelper.StartsWith(originalArgs[i], CodeConstants.OutKeyword + " "))
					{
						string[] localToClassVariable = TextSearch.SplitTopLevel(originalArgs[i], ' ', false);
						if (localToClassVariable.Length == 3 && blockContext != null)
						{
							string javaType = localToClassVariable[1].Trim();
							string valueJavaType;
							string valueArrayDimensions;
							string valueGeneric;

							if (javaType == "var")
							{
								javaType = this.TypeArguments[i].TypeName + this.TypeArguments[i].ArrayDimensions + this.TypeArguments[i].Generic;
								valueJavaType = this.TypeArguments[i].TypeName;
								valueArrayDimensions = this.TypeArguments[i].ArrayDimensions;
								valueGeneric = this.TypeArguments[i].Generic;
							}
							else
							{
								StatementHelper.SplitTypeName(javaType, out valueJavaType, out valueArrayDimensions, out valueGeneric);
							}

							string valueName = localToClassVariable[2].Trim();

							int parameterIndex;
							// Inside an enum constant list the variable is registered one block
							// level lower than the current block count.
							if (EnumHelper.IsInEnumConstantList(program))
							{
								parameterIndex = blockContext.Blocks.Count - 1;
							}
							else
							{
								parameterIndex = blockContext.Blocks.Count;
							}
							MemberVariable refVariableElement = ConversionState.Instance.AddMemberVariable(valueName, valueArrayDimensions, valueGeneric, false, valueJavaType, false, parameterIndex, false, DeclarationModifiers.None);

							// Uses the name assigned by the conversion state when there is one, so
							// the argument and the hoisted declaration agree.
							string refReplacementVariableName = refVariableElement.ReplacementName.Length > 0 ? refVariableElement.ReplacementName : valueName;
							originalArgs[i] = CodeConstants.OutKeyword + " " + refReplacementVariableName;
							StatementPosition statementStartPos = StatementHelper.FindStatementStart(program);
							string tempDeclaration = javaType + " " + refReplacementVariableName + ";";
							StatementHelper.InsertDeclarationBefore(ref program, statementStartPos, javaCode, tempDeclaration, usingAliasesList, currentParsePosition, ref requiresIfBlock, "", "");
						}
					}

					// Remove the "ref" or "out" modifier:
					bool found;
					// Strips the modifier and its trailing space, so "ref total" becomes "total";
					// found records whether either modifier was present.
					if (StringHelper.StartsWith(originalArgs[i], CodeConstants.RefKeyword + " "))
					{
						originalArgs[i] = originalArgs[i].Substring(CodeConstants.RefKeyword.Length + 1);
						found = true;
					}
					else if (StringHelper.StartsWith(originalArgs[i], CodeConstants.OutKeyword + " "))
					{
						originalArgs[i] = originalArgs[i].Substring(CodeConstants.OutKeyword.Length + 1);
						found = true;
					}
					else
					{
						found = false;
					}

					if (found)
					{
						string csTypeNameString = this.TypeArguments[i].TypeName;
						string arrayDimensions = this.TypeArguments[i].ArrayDimensions;
						string genericWithNoArrayDimensions = this.TypeArguments[i].Generic;

						// Adjusts the type name, array dimensions and generic part using the
						// declared array dimensions before they are joined into the type string
						// for the converter.
						InheritanceHelper.RestoreArrayDimensions(fileName, this.TypeArguments[i].DeclaredArrayDimensions, referenceTypeName, ref csTypeNameString, ref arrayDimensions, ref genericWithNoArrayDimensions, false);

						// May set requiresIfBlock or isStructArgument, which makes
						// ConvertReference search the program again because the text before the
						// reference changed.
						RefArgumentConverter.ConvertRefArgument(ref originalArgs[i], origArg, csTypeNameString + arrayDimensions + genericWithNoArrayDimensions, ref program, javaCode, usingAliasesList, ref currentParsePosition, this.TypeArguments[i].IsRef, this.TypeArguments[i].IsOut, preClassAliasDict, preClassAliasNestingLevelDict, ref requiresIfBlock, ref isStructArgument);
					}

					// Ref and out parameters are appended here and never reach the per-argument
					// mapping below, even when no modifier was found.
					param += originalArgs[i];
					continue;
				}
			}
			if (StringHelper.StartsWith(originalArgs[i], "in "))
			{ // Remove the "in" modifier.
				originalArgs[i] = originalArgs[i].Substring("in ".Length);
			}

			// GetMapping may return null, in which case the argument is kept as written.
			TypeMapping lineLevelInfoParam = this.TypeArguments[i].GetMapping(referenceTypeName, fileName);
			if (lineLevelInfoParam != null)
			{
				lineLevelInfoParam.Apply(ref originalArgs[i], fileName, true, false);
			}

			param += originalArgs[i];
		}

		return param;
	}

	/// <summary>
	/// Applies every rewrite for one confirmed reference, in order, and keeps index,
	/// referenceTypeArgStartPos and secondPassEndPos in step with the edits. It returns false when
	/// the type argument brackets cannot be located or matched, or when argument conversion yields
	/// nothing or needs declarations moved. It returns true otherwise, including when the
	/// replacement asks the caller to return.
	/// </summary>
	public bool ConvertReference(ref string program, string name, string referenceTypeName, string referenceTypeQualificationForInnerReference, ReferenceScope referenceScope, StringBuilder javaCode, List<string> usingAliasesList, ref int currentParsePosition, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, ref int referenceTypeArgStartPos, ref int index, ref int secondPassEndPos, bool isDelegateInvocation, out bool returnFromCaller, List<QualificationEntry> qualifications, ConditionalBlocks.BlockContext blockContext)
	{
		returnFromCaller = false;

		// Only class-level references to unmapped types that are not method level get inner
		// qualification, which can move every position passed in.
		if (referenceScope == ReferenceScope.ClassLevel && !this.IsMapped && !this.IsMethodLevel)
		{
			StaticMemberConverter.QualifyInnerReference(ref program, name, this.IsNestedType, this.ParentName, ref referenceTypeName, ref referenceTypeArgStartPos, ref index, ref secondPassEndPos);
		}

		// Handle generic type arguments:
		if (this.TypeArguments != null && index < program.Length && TextSearch.HasTypeArgumentsAt(program, index, name, false, true, true))
		{
			int referenceTypeArgStartPosition;
			string referenceTypeArg;
			referenceTypeArgStartPosition = StatementHelper.FindTypeArgumentStart(program, index, name, out referenceTypeArg);
			if (referenceTypeArgStartPosition == -1)
			{
				return false;
			}
			int referenceTypeArgEndPosition = BracketMatcher.FindClosingBracket(program, referenceTypeArgStartPosition);
			if (referenceTypeArgEndPosition == -1)
			{
				return false;
			}

			string parameterList = BracketMatcher.GetBracketContents(program, referenceTypeArgStartPosition, referenceTypeArgEndPosition);
			// Empty brackets skip conversion but still get default arguments below.
			if (parameterList.Length > 0)
			{
				int originalParameterListLength = parameterList.Length;

				bool requiresIfBlock;
				bool isStructArgument;
				bool variableDeclarationsNeedMovedToMethodBody;
				parameterList = this.ConvertTypeArgumentList(ref program, parameterList, javaCode, usingAliasesList, ref currentParsePosition, preClassAliasDict, preClassAliasNestingLevelDict, referenceTypeName, referenceTypeQualificationForInnerReference, out requiresIfBlock, out isStructArgument, out variableDeclarationsNeedMovedToMethodBody, this.FileFilter.ConvertTypeArgumentsInternally, blockContext);

				// An inserted declaration needs its own if block: the current block is closed and
				// marked continued, and a new IfBlock is opened at the current line count. This
				// step uses blockContext directly.
				if (requiresIfBlock)
				{
					blockContext.Blocks.Peek().Close();
					blockContext.Blocks.Peek().MarkContinued();
					blockContext.Blocks.Push(new BlockInfo(BlockKind.IfBlock, TextSearch.GetLineCount(program)));
				}

				if (parameterList.Length == 0)
				{
					return false;
				}

				if (variableDeclarationsNeedMovedToMethodBody)
				{
					return false;
				}
				else if (requiresIfBlock || isStructArgument)
				{
					index = TextSearch.FindIdentifier(program, name, 0, false, true);
					if (index == -1)
					{
						return false;
					}
					referenceTypeArgStartPosition = StatementHelper.FindTypeArgumentStart(program, index, name, out referenceTypeArg);
					secondPassEndPos = BracketMatcher.FindClosingBracket(program, referenceTypeArgStartPosition) + 1;
				}

				// Replaces exactly the original contents, measured before conversion, and moves
				// the end position by the change in length. For example, contents "in a" (4
				// characters) become "a" (1 character), so secondPassEndPos moves back by 3.
				program = TextSearch.ReplaceRange(program, referenceTypeArgStartPosition + 1, originalParameterListLength, parameterList);
				secondPassEndPos = secondPassEndPos + (parameterList.Length - originalParameterListLength);
			}

			// Missing trailing type arguments are filled in from each TypeArgumentInfo's
			// DefaultArgument unless the skip-defaults option is set.
			if (!Options.TypeArguments.SkipDefaults)
			{
				referenceTypeArgEndPosition = BracketMatcher.FindClosingBracket(program, referenceTypeArgStartPosition);
				string tempString = BracketMatcher.GetTrimmedBracketContents(program, referenceTypeArgStartPosition, referenceTypeArgEndPosition);

				// Despite its name, this holds the number of arguments present, not the number of
				// commas.
				int commaCount;
				if (tempString.Length == 0)
				{
					commaCount = 0;
				}
				else
				{
					commaCount = TextSearch.SplitTopLevel(tempString, ',', false).Length;
				}

				// For example, with TypeArgumentCount 3 and "<A>" present, ", d1, d2" is inserted
				// before '>'. When the brackets are empty the first default gets no leading comma.
				if (commaCount < this.TypeArgumentCount)
				{
					string paramTypeParameterList = "";
					for (int paramIndex = commaCount; paramIndex < this.TypeArgumentCount; paramIndex++)
					{
						if (paramIndex > 0)
						{
							paramTypeParameterList += ", ";
						}

						paramTypeParameterList += this.TypeArguments[paramIndex].DefaultArgument;
					}

					program = program.Insert(referenceTypeArgEndPosition, paramTypeParameterList);
					secondPassEndPos = secondPassEndPos + paramTypeParameterList.Length;
				}
			}
		}

		if (this.Replacement != null)
		{
			// Structs, and mapped types that use type arguments, hand a reference followed by a
			// type argument list to the replacement's own conversion.
			if ((this.IsStruct || this.IsMapped && this.UsesTypeArguments) && index < program.Length && TextSearch.HasTypeArgumentsAt(program, index, name, false, true, true))
			{
				if (this.IsStruct && referenceTypeQualificationForInnerReference.Length == 0 && this.TypeArgumentCount > 0)
				{
					// A struct with type arguments but no qualification gets one derived from the
					// type argument text between index and secondPassEndPos.
					referenceTypeQualificationForInnerReference = InheritanceHelper.GetTypeArgumentQualification(program, index, secondPassEndPos, this.TypeArguments);
				}

				int prevPos = referenceTypeArgStartPos;
				this.Replacement.ConvertReference(ref program, referenceTypeName, this.IsStruct, ref referenceTypeArgStartPos, ref secondPassEndPos, referenceTypeQualificationForInnerReference, this.IsNestedType, usingAliasesList, ref currentParsePosition, javaCode, out returnFromCaller);

				if (returnFromCaller)
				{
					return true;
				}

				// Moves index by the same amount the replacement moved the type argument start.
				index = index + (referenceTypeArgStartPos - prevPos);

				// Once no type argument list follows the name, the reference is finished and the
				// later steps are skipped.
				if (index < program.Length && !TextSearch.HasTypeArgumentsAt(program, index, name, false, true, true))
				{
					return true;
				}
			}
		}

		if (this.IsMapped && !this.suppressConversion)
		{
			// The full replacement name joins the type name, array dimensions and generic part;
			// this step reads Replacement, so a mapped type needs one.
			string currentName = this.Replacement.TypeName + this.Replacement.ArrayDimensions + this.Replacement.Generic;
			RefArgumentConverter.RenameMappedType(ref program, name, ref referenceTypeArgStartPos, ref index, ref secondPassEndPos, referenceTypeName, this.Replacement.ImportName, this.Replacement.PackageName, usingAliasesList, ref currentParsePosition, javaCode, currentName);
			// Static replacement classes are only given instance arguments when the option to
			// convert static classes is on.
			if (!this.Replacement.IsStaticClass || Options.Conversion.ConvertStaticClasses)
			{
				// Instance and type arguments are inserted when the replacement has no static
				// members, or when this occurrence is a static access.
				if (!this.Replacement.HasStaticMembers || StaticMemberConverter.IsStaticAccess(program, name, index))
				{
					string argsList;
					if (this.UsesTypeArguments)
					{
						argsList = ClassNameHelper.GetTypeArgumentList(name);
					}
					else
					{
						argsList = "";
					}

					string constructorName;
					if (this.UsesConstructorArguments)
					{
						constructorName = ClassNameHelper.GetNameWithoutTypeArguments(name);
					}
					else
					{
						constructorName = "";
					}

					StaticClassConverter.InsertInstanceArguments(ref program, name, constructorName, argsList, index);
				}

				// A constructor-argument type that still has a type argument list after its bare
				// name loses the original arguments that match ConstructorSignature.
				if (this.UsesConstructorArguments && TextSearch.HasTypeArgumentsAt(program, index, ClassNameHelper.GetNameWithoutTypeArguments(name), false, true, true))
				{
					ConstructorConverter.RemoveArguments(ref program, this.Replacement.ConstructorSignature, index, ref secondPassEndPos);
				}
			}
		}

		// Delegate calls become Java functional calls: a ".Invoke" suffix is replaced, and
		// otherwise the method is appended after the name. For example, "handler.Invoke(x)"
		// becomes "handler.invoke(x)", and "isValid(x)" with a predicate replacement becomes
		// "isValid.test(x)".
		if (isDelegateInvocation)
		{
			if (StringHelper.EndsWith(name, ".Invoke"))
			{
				int insertPos = StringHelper.IndexOfFrom(program, ".Invoke", index);

				if (this.Replacement != null && this.Replacement.IsPredicate)
				{
					program = TextSearch.ReplaceRange(program, insertPos, ".Invoke".Length, ".test");
				}
				else
				{
					program = TextSearch.ReplaceRange(program, insertPos, ".Invoke".Length, ".invoke");
				}
			}
			else if (this.Replacement != null && this.Replacement.IsPredicate)
			{
				program = program.Insert(index + name.Length, ".test");
			}
			else
			{
				program = program.Insert(index + name.Length, ".invoke");
			}
		}

		// References to user types that come from a known file and are still followed by type
		// arguments are recorded in the qualification list.
		if (!this.IsMethodLevel && this.FileName.Length > 0 && !this.IsMapped)
		{
			if (index < program.Length && TextSearch.HasTypeArgumentsAt(program, index, name, false, true, true))
			{
				string qualificationName = "";
				if (this.FileName.Length > 0)
				{
					// Unqualified references in a conditional file or type are qualified with the
					// qualified name for nested types or the this keyword otherwise. Earlier
					// entries for this name are removed first, so the list holds one entry per
					// qualifier. In every other case only an entry naming referenceTypeName is
					// added, and qualificationName stays empty so nothing is inserted.
					if (referenceTypeName.Length == 0 && (ConversionState.Instance.IsConditionalFile(this.FileName) || ConversionState.Instance.IsConditionalType(this.Name, this.FileName)))
					{
						if (this.IsNestedType)
						{
							qualificationName = this.QualifiedName;
						}
						else
						{
							qualificationName = CodeConstants.ThisKeyword;
						}
						QualificationList.RemoveEntries(this.Name, qualificationName, qualifications);
						qualifications.Add(new QualificationEntry(qualificationName, this.Name, this.FileName, !this.IsMapped));
					}
					else
					{
						qualifications.Add(new QualificationEntry(referenceTypeName, this.Name, this.FileName, !this.IsMapped));
					}
				}

				if (qualificationName.Length > 0)
				{
					// Inserts "qualifier." before the reference and advances index past it, so the
					// next search does not find the same occurrence again.
					program = program.Insert(index, qualificationName + ".");
					index = index + (qualificationName + ".").Length;
				}
			}
		}

		return true;
	}

	/// <summary>
	/// Converts only a reference that sits exactly at currentParsePosition, and only for types that
	/// are qualified, not method level and not suppressed. Since the position is passed as
	/// ConvertReference's index, it is shifted past the converted text. Mapped types with
	/// constructor arguments then get constructor initialization. The return value is true only
	/// when a reference matched and was converted.
	/// </summary>
	public bool ConvertGlobalReference(ref string program, ref int currentParsePosition, StringBuilder javaCode, string className, List<string> usingAliasesList, ref int modifiedLength, bool isInterface, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, out bool returnFromCaller, List<QualificationEntry> qualifications, ConditionalBlocks.BlockContext blockContext)
	{
		returnFromCaller = false;

		string referenceTypeName;
		string referenceTypeQualificationForInnerReference;
		int referenceTypeArgStartPos, endPos;
		if (!this.IsMethodLevel && !this.suppressConversion && this.QualifiedName.Length > 0 && ReferenceMatcher.IsTypeReference(program, this.Name, currentParsePosition, ReferenceScope.Global, this.IsNestedType, this.ParentName, this.BaseClassName, this.Interfaces, out referenceTypeName, out referenceTypeQualificationForInnerReference, className, out referenceTypeArgStartPos, out endPos, this.FileFilter, isInterface, CodeOrigin.UserCode, this.TypeArguments, this.TypeArgumentConstraints, this.MethodTypeArguments))
		{
			if (this.ConvertReference(ref program, this.Name, referenceTypeName, referenceTypeQualificationForInnerReference, ReferenceScope.Global, javaCode, usingAliasesList, ref modifiedLength, preClassAliasDict, preClassAliasNestingLevelDict, ref referenceTypeArgStartPos, ref currentParsePosition, ref endPos, false, out returnFromCaller, qualifications, blockContext))
			{
				if (returnFromCaller)
				{
					return true;
				}

				if (this.IsMapped && this.UsesConstructorArguments)
				{
					this.InsertConstructorInitialization(ref program, this.Name);
				}

				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The cheap identifier search avoids the full scan when the name does not occur at all.
	/// </summary>
	public void ConvertClassLevelReferences(ref string program, StringBuilder javaCode, string className, bool isInterface, List<string> usingAliasesList, int currentParsePosition, ref int modifiedLength, bool isStaticClass, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, out bool returnFromCaller, List<QualificationEntry> qualifications, ConditionalBlocks.BlockContext blockContext)
	{
		returnFromCaller = false;

		if (TextSearch.FindIdentifier(program, this.Name, 0, false, true) > -1)
		{
			this.ConvertReferences(ref program, this.Name, ReferenceScope.ClassLevel, className, isInterface, isStaticClass, javaCode, usingAliasesList, currentParsePosition, ref modifiedLength, preClassAliasDict, preClassAliasNestingLevelDict, out returnFromCaller, false, qualifications, blockContext);
		}
	}

	/// <summary>
	/// Chooses the scan scope from where the type is declared. Method-level types are skipped.
	/// Nested types are scanned at class level against className. Global and namespace-level types
	/// are scanned at global scope against newClassName. Any other type is left unchanged.
	/// </summary>
	public void ConvertAllReferences(ref string program, StringBuilder javaCode, string className, string newClassName, bool isInterface, List<string> usingAliasesList, int currentParsePosition, ref int modifiedLength, bool isStaticClass, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, out bool returnFromCaller, List<QualificationEntry> qualifications, ConditionalBlocks.BlockContext blockContext)
	{
		returnFromCaller = false;

		if (this.IsMethodLevel)
		{
			return;
		}

		if (this.IsNestedType)
		{
			if (TextSearch.FindIdentifier(program, this.Name, 0, false, true) > -1)
			{
				this.ConvertReferences(ref program, this.Name, ReferenceScope.ClassLevel, className, isInterface, isStaticClass, javaCode, usingAliasesList, currentParsePosition, ref modifiedLength, preClassAliasDict, preClassAliasNestingLevelDict, out returnFromCaller, false, qualifications, blockContext);
			}
		}
		else if (this.IsGlobal || this.IsNamespaceLevel)
		{
			if (TextSearch.FindIdentifier(program, this.Name, 0, false, true) > -1)
			{
				this.ConvertReferences(ref program, this.Name, ReferenceScope.Global, newClassName, isInterface, isStaticClass, javaCode, usingAliasesList, currentParsePosition, ref modifiedLength, preClassAliasDict, preClassAliasNestingLevelDict, out returnFromCaller, false, qualifications, blockContext);
			}
		}
	}

	/// <summary>
	/// Looks only at the first occurrence of the this keyword directly followed by '('. It returns
	/// true when that occurrence is confirmed and converted.
	/// </summary>
	public bool ConvertThisReference(ref string program, StringBuilder javaCode, string className, List<string> usingAliasesList, ref int currentParsePosition, bool isInterface, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, out bool returnFromCaller, List<QualificationEntry> qualifications, ConditionalBlocks.BlockContext blockContext)
	{
		returnFromCaller = false;

		int pos = TextSearch.FindText(program, CodeConstants.ThisKeyword + "(", 0, true);
		if (pos > -1)
		{
			string referenceTypeName;
			string referenceTypeQualificationForInnerReference;
			int referenceTypeArgStartPos, endPos;
			if (ReferenceMatcher.IsTypeReference(program, CodeConstants.ThisKeyword, pos, ReferenceScope.ClassLevel, this.IsNestedType, this.ParentName, this.BaseClassName, this.Interfaces, out referenceTypeName, out referenceTypeQualificationForInnerReference, className, out referenceTypeArgStartPos, out endPos, this.FileFilter, isInterface, CodeOrigin.UserCode, this.TypeArguments, this.TypeArgumentConstraints, this.MethodTypeArguments))
			{
				if (this.ConvertReference(ref program, CodeConstants.ThisKeyword, referenceTypeName, referenceTypeQualificationForInnerReference, ReferenceScope.ClassLevel, javaCode, usingAliasesList, ref currentParsePosition, preClassAliasDict, preClassAliasNestingLevelDict, ref referenceTypeArgStartPos, ref pos, ref endPos, false, out returnFromCaller, qualifications, blockContext))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Applies only to method-level types whose parent equals className, and checks the base
	/// keyword at the current parse position. A successful conversion shifts currentParsePosition
	/// past the edit.
	/// </summary>
	public bool ConvertBaseReference(ref string program, ref int currentParsePosition, StringBuilder javaCode, string className, string unmodifiedClassName, List<string> usingAliasesList, ref int modifiedLength, bool partialsDone, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, out bool returnFromCaller, List<QualificationEntry> qualifications, ConditionalBlocks.BlockContext blockContext)
	{
		returnFromCaller = false;

		string referenceTypeName;
		string referenceTypeQualificationForInnerReference;
		int referenceTypeArgStartPos, endPos;
		if (this.IsMethodLevel && this.ParentName == className && ReferenceMatcher.IsTypeReference(program, CodeConstants.BaseKeyword, currentParsePosition, ReferenceScope.ClassLevel, this.IsNestedType, this.ParentName, this.BaseClassName, this.Interfaces, out referenceTypeName, out referenceTypeQualificationForInnerReference, unmodifiedClassName, out referenceTypeArgStartPos, out endPos, this.FileFilter, partialsDone, CodeOrigin.UserCode, this.TypeArguments, this.TypeArgumentConstraints, this.MethodTypeArguments))
		{
			if (this.ConvertReference(ref program, CodeConstants.BaseKeyword, referenceTypeName, referenceTypeQualificationForInnerReference, ReferenceScope.ClassLevel, javaCode, usingAliasesList, ref modifiedLength, preClassAliasDict, preClassAliasNestingLevelDict, ref referenceTypeArgStartPos, ref currentParsePosition, ref endPos, false, out returnFromCaller, qualifications, blockContext))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Method-level, qualified types only: the identifier is searched again from the given position
	/// before matching, and the found position is what ConvertReference adjusts.
	/// </summary>
	public bool ConvertMethodLevelReference(ref string program, string identifier, int identifierPosition, StringBuilder javaCode, string className, List<string> usingAliasesList, ref int modifiedLength, bool partialsDone, Dictionary<string, int> preClassAliasDict, Dictionary<string, int> preClassAliasNestingLevelDict, out bool returnFromCaller, List<QualificationEntry> qualifications, ConditionalBlocks.BlockContext blockContext)
	{
		returnFromCaller = false;

		if (this.IsMethodLevel && this.QualifiedName.Length > 0)
		{
			identifierPosition = TextSearch.FindIdentifier(program, identifier, identifierPosition, false, true);

			string referenceTypeName;
			string referenceTypeQualificationForInnerReference;
			int referenceTypeArgStartPos, endPos;
			if (ReferenceMatcher.IsTypeReference(program, identifier, identifierPosition, ReferenceScope.ClassLevel, this.IsNestedType, this.ParentName, this.BaseClassName, this.Interfaces, out referenceTypeName, out referenceTypeQualificationForInnerReference, className, out referenceTypeArgStartPos, out endPos, this.FileFilter, partialsDone, CodeOrigin.UserCode, this.TypeArguments, this.TypeArgumentConstraints, this.MethodTypeArguments))
			{
				if (this.ConvertReference(ref program, identifier, referenceTypeName, referenceTypeQualificationForInnerReference, ReferenceScope.ClassLevel, javaCode, usingAliasesList, ref modifiedLength, preClassAliasDict, preClassAliasNestingLevelDict, ref referenceTypeArgStartPos, ref identifierPosition, ref endPos, false, out returnFromCaller, qualifications, blockContext))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Replaces the type argument list with clones in which any argument named after a class
	/// generic parameter takes that parameter's constraint type, converted by
	/// TypeNameConverter.ToJava, together with its array dimensions and generic part. The first
	/// matching parameter wins. Nothing changes if either list is null or their counts differ.
	/// </summary>
	public void ApplyClassTypeConstraints(List<string> classGenericParameterList, List<string> classGenericParameterConstraintList)
	{
		if (this.TypeArguments == null || this.TypeArguments.Count == 0)
		{
			return;
		}

		if (classGenericParameterList != null && classGenericParameterConstraintList != null && classGenericParameterList.Count == classGenericParameterConstraintList.Count)
		{
			List<TypeArgumentInfo> replacementTypeArgs = new List<TypeArgumentInfo>();
			for (int i = 0; i < this.TypeArguments.Count; i++)
			{
				TypeArgumentInfo newElement = this.TypeArguments[i].Clone;
				replacementTypeArgs.Add(newElement);

				for (int j = 0; j < classGenericParameterList.Count; j++)
				{
					if (this.TypeArguments[i].TypeName == classGenericParameterList[j])
					{
						string classGenericParameterConstraintJavaType;
						string constraintArrayDimensions;
						string constraintGeneric;
						StatementHelper.SplitTypeName(classGenericParameterConstraintList[j], out classGenericParameterConstraintJavaType, out constraintArrayDimensions, out constraintGeneric);
						string constraintArrayDimensions2;
						if (constraintArrayDimensions.Length > 0)
						{
							constraintArrayDimensions2 = constraintArrayDimensions;
						}
						else
						{
							constraintArrayDimensions2 = "";
						}
						string constraintGeneric2 = constraintGeneric;

						newElement.SetType(TypeNameConverter.ToJava(classGenericParameterConstraintJavaType), constraintArrayDimensions2, constraintGeneric2);
						break;
					}
				}
			}
			this.TypeArguments = replacementTypeArgs;
		}
	}

	/// <summary>
	/// If the replacement's type name is one of the method's generic parameters, the replacement
	/// becomes a new TypeReplacement built from the matching constraint, with empty member
	/// mappings. Only the first match is used, and unlike the class version the constraint is not
	/// passed through ToJava. Replacement is read directly here.
	/// </summary>
	public void ApplyMethodTypeConstraints(List<string> genericParameterList, List<string> genericParameterConstraintList)
	{
		if (genericParameterList != null && genericParameterConstraintList != null && genericParameterList.Count == genericParameterConstraintList.Count)
		{
			for (int i = 0; i < genericParameterList.Count; i++)
			{
				if (this.Replacement.TypeName == genericParameterList[i])
				{
					string replacementGenericConstraintJavaType;
					string replacementGenericArrayDimensions;
					string replacementGenericGeneric;
					StatementHelper.SplitTypeName(genericParameterConstraintList[i], out replacementGenericConstraintJavaType, out replacementGenericArrayDimensions, out replacementGenericGeneric);

					this.Replacement = new TypeReplacement(replacementGenericConstraintJavaType, replacementGenericArrayDimensions, replacementGenericGeneric, new MemberMappings(), false, DeclarationModifiers.None);
					return;
				}
			}
		}
	}
}
}
