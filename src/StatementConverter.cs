/*
 * Rewrites a single C# declaration line for a method, constructor, operator, property or indexer
 * into Java form. It edits the line in place and inserts generated lines into the shared list of
 * converted lines. ConvertMethodOrPropertyDeclaration first classifies the line. Properties and
 * indexers become getter and setter methods, and multi-line property blocks are handed to
 * ConvertPropertyBlock. Every other declaration gets a rebuilt header with converted modifiers,
 * return type, generic parameters and a parameter list produced by ConvertParameterList.
 * Parameters with default values lead to extra overloads, appended to a separate StringBuilder,
 * that forward to the full method; constructs that cannot be converted are reported through
 * program.NotConvertedCS2JCodeComments.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal static class StatementConverter
{
    /// <summary>
    /// Converts tempLine in place and reports through ModifierPhase which kind of block follows:
    /// MethodBlock, PropertyBlock or OperatorBlock. Every path assigns it before returning.
    /// Generated lines are inserted into ConvertedLines directly after AutomaticPropertyIndex, and
    /// optional-parameter overloads are appended to OverloadedMethods. returnTypeParts is filled
    /// only when an ordinary method with a non-void return type is rebuilt, and stays null
    /// otherwise.
    /// </summary>
    public static void ConvertMethodOrPropertyDeclaration(ref string tempLine, string methodName, string CurrentType, bool isInterfaceMember, bool isAbstract,
        bool isAutoProperty, bool isExtern, bool suppressOverloads, out _g4077 ModifierPhase, StringBuilder OverloadedMethods, List<string> ConvertedLines,
        int AutomaticPropertyIndex, bool registerParameterNames, out bool isStaticConstructor, AttributeInfo attributes, out bool isConstructorDefinition,
        bool overloadModifierFlag, out TypeParts returnTypeParts, bool forcePublicAccess, ByRefParameterInfo byRefParameters)
    {
        // Empties both name lists of byRefParameters so that they only hold the ref and out
        // parameter names of this declaration; they are filled again when the parameter list is
        // converted further down.
        if (byRefParameters != null)
        {
            byRefParameters.Copyright_LorriVik_g4211.Clear();
            byRefParameters._g4212.Clear();
        }

        // Out parameters get their defaults up front because several branches below return early.
        isStaticConstructor = false;
        isConstructorDefinition = false;
        returnTypeParts = null;
        CharHelperClass.CSharpToJava(ref tempLine);

        // When a readonly modifier on a struct member is stripped, the notes explaining that it
        // has no equivalent are recorded, and the rest of the line is still converted.
        if (CharHelperClass.RemoveReadOnlyModifier(ref tempLine))
        {
            program.NotConvertedCS2JCodeComments(ConversionProblemMessages.NoEquivalentToReadOnlyStructMembers);
            program.AddInitialFirstIfItIsNotFirstLinesComment(OverloadedMethods);
            program.DidNotConvertLocalFunctionExplanation();
        }

        bool isStatic = HelperFunctions.IsStatic(tempLine);
        // Operator declarations are excluded from the constructor test below and from the property
        // test further down, so they reach the operator branch.
        bool isOperatorOverload = CodeConverter.NameDefinedInCode(tempLine, ConversionKeywords.OperatorKeyword, 0, true) > -1;
        // A constructor is recognised when the member name equals the current type name and that
        // name appears as a word in the line. The constructor is static if the static modifier was
        // found.
        if (CurrentType.Length > 0 && CodeConverter.NameDefinedInCode(tempLine, CurrentType, 0, true) > -1 && !isOperatorOverload && CurrentType == methodName)
        {
            isConstructorDefinition = true;
            isStaticConstructor = isStatic;
        }
        else if (isStatic && CurrentType.Length == 0)
        {
            // With no current type, a static declaration with exactly two words before the first
            // '(' is read as a static constructor. For example, "static Foo()" gives the words
            // "static" and "Foo".
            int staticConstructorParenthesisIndex = tempLine.IndexOf('(');
            if (staticConstructorParenthesisIndex > -1 && CodeConverter.Split(tempLine.Substring(0, staticConstructorParenthesisIndex).Trim(), ' ', false).Length == 2)
            {
                isConstructorDefinition = true;
                isStaticConstructor = true;
                program.NotConvertedCS2JCodeComments(ConversionProblemMessages.ConstructorDeclaredOutsideOfType);
            }
        }
        // Static constructors leave with only the CSharpToJava pass applied; no header rebuild,
        // generics handling or parameter conversion happens for them.
        if (isStaticConstructor)
        {
            ModifierPhase = _g4077.MethodBlock;
            return;
        }

        // Declarations without a body (interface, abstract, auto-property and extern members) must
        // end in a semicolon once they are rebuilt.
        bool needsSemicolon = isInterfaceMember | isAbstract | isAutoProperty | isExtern;
        // The return type is read here, before the space insertion after '>' further down. The
        // property setter lookup therefore needs a fallback when the type has generic arguments
        // followed by array brackets.
        string returnType = HelperFunctions.GetReturnType(tempLine);
        bool isOverride = CodeConverter.NameDefinedInCode(tempLine, ConversionKeywords.OverrideKeyword, 0, true) > -1;
        int sealedIndex = CodeConverter.NameDefinedInCode(tempLine, ConversionKeywords.SealedKeyword, 0, true);
        bool isSealed = sealedIndex > -1;
        // The sealed keyword is overwritten with the final keyword at its exact position, so the
        // rest of the line keeps its offsets.
        if (isSealed)
        {
            tempLine = TextHelper.ReplaceAt(tempLine, sealedIndex, ConversionKeywords.SealedKeyword.Length, ConversionKeywords.FinalKeyword);
        }
        string accessModifier = HelperFunctions.GetAccessModifier(tempLine);

        // Only a static, non-interface member named Main whose line contains "void Main" or "int
        // Main" is treated as the program entry point.
        bool isMainMethod = isStatic && !isInterfaceMember && methodName == "Main" &&
            (CodeConverter.NameDefinedInCode(tempLine, "void Main", 0, true) > -1 || CodeConverter.NameDefinedInCode(tempLine, "int Main", 0, true) > -1);
        if (isMainMethod)
        {
            if (CodeConverter.NameDefinedInCode(tempLine, "int Main", 0, true) > -1)
            {
                program.NotConvertedCS2JCodeComments(ConversionProblemMessages.MainMethodReturnsInteger);
            }
            // The entry point is renamed to lower-case main. methodName is changed as well, so
            // that the header rebuilt later uses the new name.
            tempLine = CodeConverter.ReplaceWholeWord(tempLine, "Main", "main", false, true);
            methodName = "main";
            // The Java entry point has to be public: a missing access modifier gets "public "
            // after the indentation, and any other modifier is swapped for it.
            if (accessModifier.Length == 0)
            {
                tempLine = CodeConverter.GetIndentation(tempLine) + "public " + tempLine.TrimStart();
            }
            else if (accessModifier != "public")
            {
                tempLine = CodeConverter.ReplaceWholeWord(tempLine, accessModifier, "public", false, true);
            }
            int mainOpenParenthesisIndex = tempLine.IndexOf('(');
            if (mainOpenParenthesisIndex > -1)
            {
                // Only an empty parameter list, containing nothing but whitespace, receives the
                // args parameter; a Main that already declares parameters is left as it is.
                int mainCloseParenthesisIndex = StringHelperMethods.IndexOfClosingCharacter(tempLine, mainOpenParenthesisIndex);
                if (mainCloseParenthesisIndex > -1 && StringHelperMethods.GetInnerText(tempLine, mainOpenParenthesisIndex, mainCloseParenthesisIndex).Trim().Length == 0)
                {
                    //Java requires the command line arguments parameter
                    tempLine = tempLine.Insert(mainOpenParenthesisIndex + 1, "String[] args");
                }
            }
        }
        else if (!isInterfaceMember)
        {
            // Non-interface members without an access modifier are given private. accessModifier
            // is passed on to ConvertPropertyBlock for multi-line properties, so they get private
            // accessors too.
            if (accessModifier.Length == 0)
            {
                accessModifier = ConversionKeywords.PrivateKeyword;
            }
            CommonInitialConversions.ConvertModifiers(ref tempLine, false, true);
        }

        //method type parameters:
        string genericTypeParameters = "";
        // Finds the last '>' before the parameter list and its matching '<', to pick out method
        // type parameters such as the "<T>" in "Swap<T>(".
        int parameterListStart = HelperFunctions.IndexOfParameterListStart(tempLine);
        int closingAngleBracketIndex = CodeConverter.LastIndexOfCode(tempLine, '>', parameterListStart);
        int genericStartIndex = closingAngleBracketIndex > -1 ? StringHelperMethods.IndexOfOpeningCharacter(tempLine, closingAngleBracketIndex) : -1;
        if (genericStartIndex > -1)
        {
            int genericEndIndex = StringHelperMethods.IndexOfClosingAngleBracket(tempLine, genericStartIndex);
            // Implicit conversion operators are skipped here, so angle brackets in their target
            // type are never moved.
            if (genericEndIndex > -1 && TextHelper.IndexOfOutsideStrings(tempLine, "implicit operator") == -1)
            {
                // Type parameters are moved only when they end the line, or end directly before
                // the parameter list or one character before it. For "public void Swap<T>(T a, T
                // b)", genericTypeParameters becomes "<T>" and the line becomes "public void
                // Swap(T a, T b)". The "<T>" is put back in front of the return type once the
                // header is rebuilt.
                if ((parameterListStart == -1 && genericEndIndex == tempLine.Length - 1) ||
                    (parameterListStart > -1 && (genericEndIndex == parameterListStart - 1 || genericEndIndex == parameterListStart - 2)))
                {
                    genericTypeParameters = tempLine.Substring(genericStartIndex, 1 + genericEndIndex - genericStartIndex);
                    if (genericEndIndex != tempLine.Length - 1)
                    {
                        tempLine = tempLine.Substring(0, genericStartIndex) + tempLine.Substring(genericEndIndex + 1);
                    }
                    else
                    {
                        tempLine = tempLine.Substring(0, genericStartIndex);
                    }
                    // A trailing where clause is cut from the line and merged into
                    // genericTypeParameters as constraints. Bodiless members lose their trailing
                    // semicolon first, so it does not end up inside the constraint text.
                    int whereIndex = CodeConverter.NameDefinedInCode(tempLine, "where", 0, true);
                    if (whereIndex > -1)
                    {
                        string whereClause = tempLine.Substring(whereIndex).Trim();
                        if (needsSemicolon)
                        {
                            whereClause = whereClause.TrimEnd(';');
                        }
                        CommonInitialConversions.AddGenericConstraints(ref genericTypeParameters, whereClause);
                        tempLine = tempLine.Substring(0, whereIndex).TrimEnd();
                    }
                }
                else if (genericEndIndex + 1 < tempLine.Length && tempLine[genericEndIndex + 1] != ' ')
                {
                    char nextChar = CodeConverter.NextNonSpaceChar(tempLine, genericEndIndex + 1);
                    if (nextChar == '.')
                    {
                        int dotIndex = tempLine.IndexOf('.', genericEndIndex + 1);
                        string memberName = CommonConverter.GetWordAfter(tempLine, dotIndex + 1);
                        int afterMemberNameIndex = dotIndex + memberName.Length + 1;
                        if (afterMemberNameIndex == tempLine.Length || CodeConverter.NextNonSpaceChar(tempLine, afterMemberNameIndex) == '(' ||
                            CodeConverter.NextNonSpaceChar(tempLine, afterMemberNameIndex) == '[')
                        {
                            tempLine = tempLine.Substring(0, genericStartIndex) + tempLine.Substring(genericEndIndex + 1);
                        }
                    }
                    else if (nextChar != '[')
                    {
                        tempLine = tempLine.Insert(genericEndIndex + 1, " ");
                    }
                }
            }
        }
        // Puts a space after the first closing angle bracket unless one or a dot is already there,
        // so "Dictionary<K, V>[] map" becomes "Dictionary<K, V> [] map". Later word searches
        // depend on this spacing.
        if (tempLine.IndexOf('<') > 0)
        {
            int firstAngleBracketIndex = tempLine.IndexOf('<');
            int firstClosingAngleBracketIndex = StringHelperMethods.IndexOfClosingAngleBracket(tempLine, firstAngleBracketIndex);
            if (firstClosingAngleBracketIndex > -1 && firstClosingAngleBracketIndex + 1 < tempLine.Length && tempLine[firstClosingAngleBracketIndex + 1] != ' ' &&
                tempLine[firstClosingAngleBracketIndex + 1] != '.')
            {
                tempLine = tempLine.Insert(firstClosingAngleBracketIndex + 1, " ");
            }
        }

        // A declaration counts as a property when it is not an operator, has no void keyword and
        // has no parameter list; indexers qualify because their parameters are in square brackets.
        bool isProperty = !isOperatorOverload && CodeConverter.NameDefinedInCode(tempLine, ConversionKeywords.VoidKeyword, 0, true) == -1 &&
            HelperFunctions.IndexOfParameterListStart(tempLine) == -1;
        // The original indentation is kept here because the method header is rebuilt from scratch
        // further down.
        string lineIndentation = CodeConverter.GetIndentation(tempLine);
        if (isProperty)
        {
            ModifierPhase = _g4077.PropertyBlock;
            CharHelperClass.NormalizePropertyLine(ref tempLine);
            // Set when a bracketed member is not named this; the line then falls through to the
            // method conversion instead of returning.
            bool treatAsMethod = false;
            int openBraceIndex = tempLine.IndexOf('{');
            if (openBraceIndex > -1)
            {
                int closeBraceIndex = StringHelperMethods.IndexOfClosingCharacter(tempLine, openBraceIndex);
                if (closeBraceIndex > -1)
                {
                    bool hasGetter, hasSetter;
                    // Only the text from the first '{' to its matching '}' is checked for
                    // accessors, so an initializer after the braces cannot be taken for one.
                    HelperFunctions.GetAccessors(tempLine.Substring(openBraceIndex, 1 + closeBraceIndex - openBraceIndex), out hasGetter, out hasSetter);
                    // An auto property with a getter and no setter gets a backing field that
                    // carries the read-only keyword.
                    bool isReadOnlyAutoProperty = isAutoProperty && hasGetter && !hasSetter;
                    string initializer;
                    // For "public int X { get; set; } = 5;" the initializer is " = 5" and the line
                    // ends after the closing brace, so the backing field is declared as "... X =
                    // 5;".
                    if (isAutoProperty && closeBraceIndex < tempLine.Length - 1)
                    {
                        initializer = tempLine.Substring(closeBraceIndex + 1).TrimEnd(';', ' ');
                        tempLine = tempLine.Substring(0, closeBraceIndex + 1).TrimEnd(' ');
                    }
                    else
                    {
                        initializer = "";
                    }

                    // A ']' just before the opening brace marks an indexer, which is rewritten as
                    // get and set methods that take the index parameters.
                    if (CodeConverter.PreviousNonSpaceChar(tempLine, openBraceIndex - 1) == ']')
                    {
                        //indexer
                        int closeBracketIndex = TextHelper.LastIndexOfBefore(tempLine, "]", openBraceIndex);
                        int openBracketIndex = StringHelperMethods.IndexOfOpeningCharacter(tempLine, closeBracketIndex);
                        if (openBracketIndex > -1)
                        {
                            string indexerName = CommonConverter.GetWordBefore(tempLine, openBracketIndex - 1);
                            if (TextHelper.IsWord(indexerName, ConversionKeywords.ThisKeyword))
                            {
                                // Every insert first increments insertionIndex, so the generated
                                // lines come right after AutomaticPropertyIndex, in the order they
                                // are produced.
                                int insertionIndex = AutomaticPropertyIndex;
                                int thisIndex = TextHelper.LastIndexOfBefore(tempLine, indexerName, openBracketIndex);
                                string indexParameters = StringHelperMethods.GetEnclosedText(tempLine, openBracketIndex, closeBracketIndex);
                                if (hasGetter)
                                {
                                    // Keeps the text before "this", that is modifiers and type,
                                    // and adds the get method. For "public int this[int i] { get;
                                    // set; }" the result is "public int get(int i);".
                                    string getter = CodeConverter.CurrentIndentation + tempLine.Substring(0, thisIndex).TrimStart() + "get(" + indexParameters + ");";
                                    // Obsolete and WebMethod attributes are copied in front of
                                    // each generated accessor, so both the getter and the setter
                                    // keep them.
                                    if (attributes.HasObsoleteAttribute)
                                    {
                                        getter = CodeConverter.CurrentIndentation + "[Obsolete()]" + getter.TrimStart();
                                    }
                                    if (attributes.HasWebMethodAttribute)
                                    {
                                        getter = CodeConverter.CurrentIndentation + "[System.Web.Services.WebMethod()]" + getter.TrimStart();
                                    }
                                    insertionIndex++;
                                    ConvertedLines.Insert(insertionIndex, getter);
                                }
                                if (hasSetter)
                                {
                                    // The setter keeps the modifiers before the return type,
                                    // returns void and takes the index parameters followed by a
                                    // value parameter of the indexer's type.
                                    int returnTypeIndex = TextHelper.LastIndexOfBefore(tempLine, returnType, thisIndex);
                                    string setter;
                                    if (returnTypeIndex > -1)
                                    {
                                        setter = CodeConverter.CurrentIndentation + tempLine.Substring(0, returnTypeIndex).TrimStart() + ConversionKeywords.VoidKeyword +
                                            " set(" + indexParameters + ", " + returnType + " " + ConversionKeywords.ValueKeyword + ");";
                                    }
                                    else
                                    {
                                        // If the return type cannot be found before "this", the
                                        // text before "this" is kept untrimmed and without the
                                        // current indentation added.
                                        setter = tempLine.Substring(0, thisIndex) + ConversionKeywords.VoidKeyword + " set(" + indexParameters + ", " + returnType + " " +
                                            ConversionKeywords.ValueKeyword + ");";
                                    }
                                    if (attributes.HasObsoleteAttribute)
                                    {
                                        setter = CodeConverter.CurrentIndentation + "[Obsolete()]" + setter.TrimStart();
                                    }
                                    if (attributes.HasWebMethodAttribute)
                                    {
                                        setter = CodeConverter.CurrentIndentation + "[System.Web.Services.WebMethod()]" + setter.TrimStart();
                                    }
                                    insertionIndex++;
                                    ConvertedLines.Insert(insertionIndex, setter);
                                }
                            }
                            else
                            {
                                treatAsMethod = true;
                            }
                        }
                    }
                    else
                    {
                        // The property name is the word just before the accessor braces.
                        string propertyName = CommonConverter.GetWordBefore(tempLine, openBraceIndex - 1);
                        // A dotted name marks an explicit interface implementation. The name is
                        // reduced to its last part, and private becomes public because the Java
                        // method implements an interface member.
                        if (propertyName.IndexOf('.') > 0)
                        {
                            //explicit interface implementation
                            string unqualifiedName = CommonConverter.GetLastItem(propertyName, -1);
                            tempLine = CodeConverter.ReplaceWholeWord(tempLine, propertyName, unqualifiedName, false, true);
                            tempLine = CodeConverter.ReplaceWholeWord(tempLine, ConversionKeywords.PrivateKeyword, ConversionKeywords.PublicKeyword, false, true);
                            propertyName = unqualifiedName;
                            // Replacing the name changed the line's length, so the brace position
                            // is looked up again.
                            openBraceIndex = tempLine.IndexOf('{');
                        }
                        int insertionIndex = AutomaticPropertyIndex;
                        string backingFieldName = "";
                        // The backing field name comes from PropertyNaming when it already knows
                        // one. Otherwise a fixed prefix is added to the property name; a leading
                        // '@' is dropped, and if the rest is a Java keyword it is first renamed
                        // through Options.KeywordRenaming.
                        if (isAutoProperty)
                        {
                            string existingFieldName;
                            if (PropertyNaming.TryGetBackingFieldName(propertyName, true, out existingFieldName))
                            {
                                backingFieldName = existingFieldName;
                            }
                            else if (TextHelper.StartsWithChar(propertyName, '@'))
                            {
                                string escapedName = propertyName.TrimStart('@');
                                if (JavaKeywords.IsKeyword(escapedName))
                                {
                                    backingFieldName = "tempConverterPrivatePrefix" + Options.KeywordRenaming.Rename(escapedName);
                                }
                                else
                                {
                                    backingFieldName = "tempConverterPrivatePrefix" + escapedName;
                                }
                            }
                            else
                            {
                                backingFieldName = "tempConverterPrivatePrefix" + propertyName;
                            }
                            insertionIndex++;
                            // The backing field is always private. It is static when the property
                            // is static, read-only for get-only auto properties, and keeps any
                            // initializer.
                            ConvertedLines.Insert(insertionIndex, CodeConverter.CurrentIndentation + ConversionKeywords.PrivateKeyword + " " +
                                (isStatic ? ConversionKeywords.StaticKeyword + " " : "") + (isReadOnlyAutoProperty ? ConversionKeywords.ReadOnlyKeyword + " " : "") +
                                returnType + " " + backingFieldName + initializer + ";");
                        }
                        // The last occurrence of the property name before the brace marks where
                        // the accessor method name replaces the property name.
                        int nameIndex = TextHelper.LastIndexOfBefore(tempLine, propertyName, openBraceIndex);
                        if (hasGetter)
                        {
                            string getter = CodeConverter.CurrentIndentation + tempLine.Substring(0, nameIndex).TrimStart() + PropertyNaming.GetterName(propertyName) + "()";
                            if (isAutoProperty)
                            {
                                // An accessor-level private or protected modifier narrows the
                                // generated getter: private replaces public, protected and
                                // internal, while protected replaces only public.
                                if (tempLine.Contains("private get;"))
                                {
                                    getter = CodeConverter.ReplaceWholeWord(getter, ConversionKeywords.PublicKeyword, ConversionKeywords.PrivateKeyword, false, true);
                                    getter = CodeConverter.ReplaceWholeWord(getter, ConversionKeywords.ProtectedKeyword, ConversionKeywords.PrivateKeyword, false, true);
                                    getter = CodeConverter.ReplaceWholeWord(getter, ConversionKeywords.InternalKeyword, ConversionKeywords.PrivateKeyword, false, true);
                                }
                                else if (tempLine.Contains("protected get;"))
                                {
                                    getter = CodeConverter.ReplaceWholeWord(getter, ConversionKeywords.PublicKeyword, ConversionKeywords.ProtectedKeyword, false, true);
                                }
                            }
                            else
                            {
                                // A property that is not auto-implemented gets no generated body,
                                // so its getter ends as a bodiless declaration.
                                getter += ";";
                            }
                            if (attributes.HasObsoleteAttribute)
                            {
                                getter = CodeConverter.CurrentIndentation + "[Obsolete()]" + getter.TrimStart();
                            }
                            if (attributes.HasWebMethodAttribute)
                            {
                                getter = CodeConverter.CurrentIndentation + "[System.Web.Services.WebMethod()]" + getter.TrimStart();
                            }
                            insertionIndex++;
                            ConvertedLines.Insert(insertionIndex, getter);
                            // An auto property's getter gets a body that returns the backing
                            // field, one indent unit deeper than the current indentation.
                            if (isAutoProperty)
                            {
                                insertionIndex++;
                                ConvertedLines.Insert(insertionIndex, CodeConverter.CurrentIndentation + "{");
                                insertionIndex++;
                                ConvertedLines.Insert(insertionIndex, CodeConverter.CurrentIndentation + Formatting.IndentUnit + ConversionKeywords.ReturnKeyword + " " +
                                    backingFieldName + ";");
                                insertionIndex++;
                                ConvertedLines.Insert(insertionIndex, CodeConverter.CurrentIndentation + "}");
                            }
                        }
                        if (hasSetter)
                        {
                            // The setter takes its modifiers from the text before the property
                            // type. When the type is not found and contains '>', the search is
                            // retried with a space before '[', matching the spacing added after
                            // '>' earlier.
                            int typeIndex = TextHelper.LastIndexOfBefore(tempLine, returnType, nameIndex - 1);
                            if (typeIndex == -1 && returnType.IndexOf('>') > -1)
                            {
                                typeIndex = TextHelper.LastIndexOfBefore(tempLine, returnType.Replace(">[", "> ["), nameIndex);
                            }
                            string setter;
                            if (typeIndex > -1)
                            {
                                setter = CodeConverter.CurrentIndentation + tempLine.Substring(0, typeIndex).TrimStart() + ConversionKeywords.VoidKeyword + " " +
                                    PropertyNaming.SetterName(propertyName) + "(" + returnType + " " + ConversionKeywords.ValueKeyword + ")";
                                if (isAutoProperty)
                                {
                                    if (tempLine.Contains("private set;"))
                                    {
                                        setter = CodeConverter.ReplaceWholeWord(setter, ConversionKeywords.PublicKeyword, ConversionKeywords.PrivateKeyword, false, true);
                                        setter = CodeConverter.ReplaceWholeWord(setter, ConversionKeywords.ProtectedKeyword, ConversionKeywords.PrivateKeyword, false, true);
                                        setter = CodeConverter.ReplaceWholeWord(setter, ConversionKeywords.InternalKeyword, ConversionKeywords.PrivateKeyword, false, true);
                                    }
                                    else if (tempLine.Contains("protected set;"))
                                    {
                                        setter = CodeConverter.ReplaceWholeWord(setter, ConversionKeywords.PublicKeyword, ConversionKeywords.ProtectedKeyword, false, true);
                                    }
                                }
                                else
                                {
                                    setter += ";";
                                }
                            }
                            else
                            {
                                // If the type cannot be located at all, everything before the
                                // property name is kept and the void setter declaration is added
                                // after it, with a semicolon.
                                setter = tempLine.Substring(0, nameIndex) + ConversionKeywords.VoidKeyword + " " + PropertyNaming.SetterName(propertyName) + "(" +
                                    returnType + " " + ConversionKeywords.ValueKeyword + ");";
                            }
                            if (attributes.HasObsoleteAttribute)
                            {
                                setter = CodeConverter.CurrentIndentation + "[Obsolete()]" + setter.TrimStart();
                            }
                            if (attributes.HasWebMethodAttribute)
                            {
                                setter = CodeConverter.CurrentIndentation + "[System.Web.Services.WebMethod()]" + setter.TrimStart();
                            }
                            insertionIndex++;
                            ConvertedLines.Insert(insertionIndex, setter);
                            // An auto property's setter gets a body that assigns the value
                            // parameter to the backing field.
                            if (isAutoProperty)
                            {
                                insertionIndex++;
                                ConvertedLines.Insert(insertionIndex, CodeConverter.CurrentIndentation + "{");
                                insertionIndex++;
                                ConvertedLines.Insert(insertionIndex, CodeConverter.CurrentIndentation + Formatting.IndentUnit + backingFieldName + " = " +
                                    ConversionKeywords.ValueKeyword + ";");
                                insertionIndex++;
                                ConvertedLines.Insert(insertionIndex, CodeConverter.CurrentIndentation + "}");
                            }
                        }
                    }
                }
            }
            else
            {
                //property block spanning several lines
                bool isAbstractProperty = CodeConverter.NameDefinedInCode(tempLine, ConversionKeywords.AbstractKeyword, 0, true) > -1;
                // When the caller forces public access, all accessors generated from the
                // multi-line block are public, whatever the declared modifier is.
                if (forcePublicAccess)
                {
                    accessModifier = ConversionKeywords.PublicKeyword;
                }
                // "this [" is joined into "this[" so that indexers are detected however the source
                // spaced them.
                tempLine = CodeConverter.ReplaceCode(tempLine, ConversionKeywords.ThisKeyword + " [", ConversionKeywords.ThisKeyword + "[", false, true);
                int indexerIndex = CodeConverter.IndexOfCode(tempLine, ConversionKeywords.ThisKeyword + "[", 0, true);
                if (indexerIndex > -1)
                {
                    // The text inside the indexer's brackets, found right after "this", becomes
                    // the extra parameters of the generated get and set methods.
                    string indexParameters = StringHelperMethods.GetInnerText(tempLine, indexerIndex + ConversionKeywords.ThisKeyword.Length);
                    ConvertPropertyBlock(ConvertedLines, AutomaticPropertyIndex, "this", returnType, indexParameters, accessModifier, CodeConverter.CurrentIndentation,
                        isAbstractProperty, isSealed, isOverride, attributes.HasObsoleteAttribute, isStatic, CodeConverter.NameDefinedInCode(tempLine, Keywords.Virtual, 0, true) > -1);
                }
                else
                {
                    ConvertPropertyBlock(ConvertedLines, AutomaticPropertyIndex, methodName, returnType, "", accessModifier, CodeConverter.CurrentIndentation,
                        isAbstractProperty, isSealed, isOverride, attributes.HasObsoleteAttribute, isStatic, CodeConverter.NameDefinedInCode(tempLine, Keywords.Virtual, 0, true) > -1);
                }
            }
            // Properties are done at this point. Only a bracketed member not named this goes on to
            // be converted as a method, with the phase switched back to MethodBlock.
            if (!treatAsMethod)
            {
                return;
            }
            ModifierPhase = _g4077.MethodBlock;
        }
        else if (isOperatorOverload)
        {
            ModifierPhase = _g4077.OperatorBlock;
            string operatorName = methodName;
            // The true and false operators have no Java counterpart; they are reported and the
            // line is left without further conversion.
            if (operatorName == "true" || operatorName == "false")
            {
                program.NotConvertedCS2JCodeComments(ConversionProblemMessages.OperatorOverloadNotConverted);
                return;
            }
            // The operator declaration is rewritten as an ordinary method, and methodName is
            // re-read from the rewritten line so that the header rebuild and the overloads use the
            // new name.
            OperatorConversions.ConvertOperatorDeclaration(ref tempLine);
            methodName = HelperFunctions.GetOperatorMethodName(tempLine);
        }
        else
        {
            ModifierPhase = _g4077.MethodBlock;
        }

        CommonInitialConversions.ConvertMethodModifiers(ref tempLine);
        string[] parameters = null;
        string[] parameterNames = null;
        string[] defaultValues = null;
        int optionalParameterCount = 0;
        List<string> methodTypeParameters;
        // Static members of a generic type cannot use the type's parameters in Java, so the type
        // parameters they use are collected here and declared on the method itself further down. A
        // null list turns the collection off.
        if (isStatic && TypeContext.Instance.IsGenericType && !TypeContext.Instance.SkipStaticTypeParameters)
        {
            methodTypeParameters = new List<string>();
        }
        else
        {
            methodTypeParameters = null;
        }
        // The line has changed since the parameter list was first located, so its position is
        // found again.
        parameterListStart = HelperFunctions.IndexOfParameterListStart(tempLine);
        if (parameterListStart > -1)
        {
            string declarationPart = tempLine.Substring(0, parameterListStart).Trim();
            string declaredName = CommonConverter.GetWordBefore(declarationPart, -1);
            // When the last word before the parameter list differs from methodName, as with a
            // qualified name, private becomes public and the declared name is replaced by
            // methodName. This mirrors the property handling above.
            if (declaredName.Length > 0 && declaredName != methodName)
            {
                tempLine = CodeConverter.ReplaceWholeWord(tempLine, ConversionKeywords.PrivateKeyword, ConversionKeywords.PublicKeyword, false, true);
                tempLine = CodeConverter.ReplaceCode(tempLine, declaredName, methodName, false, true);
                parameterListStart = HelperFunctions.IndexOfParameterListStart(tempLine);
                declarationPart = tempLine.Substring(0, parameterListStart).Trim();
            }
            bool isConstructorOutsideType = false;
            // With no current type, a single word before the parameter list, or two words starting
            // with a modifier such as "public Foo(", is reported as a constructor declared outside
            // a type and converted as one.
            int wordCount = CodeConverter.Split(declarationPart, ' ', false).Length;
            if (CurrentType.Length == 0 && wordCount <= 2)
            {
                if (wordCount == 2)
                {
                    if (ModifierHelper.BeginsWithModifier(tempLine))
                    {
                        isConstructorOutsideType = true;
                    }
                }
                else if (wordCount == 1)
                {
                    isConstructorOutsideType = true;
                }
                if (isConstructorOutsideType)
                {
                    program.NotConvertedCS2JCodeComments(ConversionProblemMessages.ConstructorDeclaredOutsideOfType);
                    isConstructorDefinition = true;
                }
            }
            // The header is split into its parts. For "public static int Add", beforeName is
            // "public static int", the trailing type "int" becomes the return type and "public
            // static" the modifiers. Constructors keep everything as modifiers.
            string beforeName = declarationPart.Substring(0, declarationPart.Length - methodName.Length).Trim();
            string modifiers;
            if (isConstructorDefinition)
            {
                modifiers = beforeName;
            }
            else
            {
                returnType = TypeParser.GetTrailingType(beforeName);
                modifiers = beforeName.Substring(0, beforeName.Length - returnType.Length).Trim();
                // A return type that is a type parameter of the enclosing generic type is
                // collected, so that it is declared on the static method.
                if (methodTypeParameters != null && TypeContext.Instance.IsTypeParameter(returnType))
                {
                    methodTypeParameters.Add(returnType);
                }
            }
            // Non-interface members without modifiers get private, matching the default for C#
            // class members.
            if (modifiers.Length == 0 && !isInterfaceMember)
            {
                modifiers = ConversionKeywords.PrivateKeyword;
            }
            string convertedParameters = "";
            string parameterText = StringHelperMethods.GetEnclosedText(tempLine, parameterListStart);
            if (parameterText.Length > 0)
            {
                // The this modifier of an extension method's first parameter is dropped, so that
                // parameter becomes an ordinary first parameter.
                if (TextHelper.StartsWithText(parameterText, ConversionKeywords.ThisKeyword + " "))
                {
                    //extension method
                    parameterText = parameterText.Substring(ConversionKeywords.ThisKeyword.Length + 1);
                }
                // parameterNames and defaultValues are sized to the parameter count.
                // ConvertParameterList fills them, and the overload generator below reads them by
                // index.
                parameters = CodeConverter.Split(parameterText, ',', false);
                parameterNames = new string[parameters.Length];
                defaultValues = new string[parameters.Length];
                // Without byRefParameters no ref or out names are collected; otherwise its two
                // lists receive them.
                if (byRefParameters == null)
                {
                    convertedParameters = ConvertParameterList(parameters, registerParameterNames, methodTypeParameters, parameterNames, defaultValues, null, null,
                        out optionalParameterCount, ConvertedLines, AutomaticPropertyIndex, false, -1);
                }
                else
                {
                    convertedParameters = ConvertParameterList(parameters, registerParameterNames, methodTypeParameters, parameterNames, defaultValues,
                        byRefParameters.Copyright_LorriVik_g4211, byRefParameters._g4212, out optionalParameterCount, ConvertedLines, AutomaticPropertyIndex, false, -1);
                }
            }
            // Each header is rebuilt only from indentation, modifiers, return type, name and the
            // converted parameters.
            if (isConstructorDefinition)
            {
                ModifierPhase = _g4077.MethodBlock;
                tempLine = lineIndentation + (modifiers.Length > 0 ? modifiers + " " : "") + methodName + "(" + convertedParameters + ")";
            }
            else if (returnType == ConversionKeywords.VoidKeyword)
            {
                ModifierPhase = _g4077.MethodBlock;
                tempLine = lineIndentation + (modifiers.Length > 0 ? modifiers + " " : "") + ConversionKeywords.VoidKeyword + " " + methodName + "(" +
                    convertedParameters + ")";
                // Method type parameters are placed in front of the void keyword, which is where
                // Java expects them.
                if (genericTypeParameters.Length > 0)
                {
                    int voidIndex = CodeConverter.NameDefinedInCode(tempLine, ConversionKeywords.VoidKeyword, 0, true);
                    if (voidIndex > -1)
                    {
                        tempLine = tempLine.Insert(voidIndex, genericTypeParameters + " ");
                    }
                }
            }
            else
            {
                // Only the base type is mapped to Java, while generic arguments and array suffix
                // are kept as written. The three parts are also returned to the caller through
                // returnTypeParts.
                string baseType, genericArguments, arraySuffix;
                TypeSplitter.SplitType(returnType, out baseType, out genericArguments, out arraySuffix);
                returnTypeParts = new TypeParts(baseType, genericArguments, arraySuffix);
                string convertedReturnType = TypeMapper.ToJavaType(baseType) + genericArguments + arraySuffix;
                ModifierPhase = _g4077.MethodBlock;
                tempLine = lineIndentation + (modifiers.Length > 0 ? modifiers + " " : "") + convertedReturnType + " " + methodName + "(" + convertedParameters + ")";
                if (genericTypeParameters.Length > 0)
                {
                    // The type parameters go in front of the converted return type, for example
                    // "public <T> T Pick(T a)".
                    int returnTypeIndex = CodeConverter.NameDefinedInCode(tempLine, convertedReturnType, 0, true);
                    if (returnTypeIndex > -1)
                    {
                        tempLine = tempLine.Insert(returnTypeIndex, genericTypeParameters + " ");
                    }
                }
            }
            // Bodiless members are closed with a semicolon only after the header is complete.
            if (needsSemicolon)
            {
                tempLine = tempLine + ";";
            }
        }

        // Inserts "<T, ...>" after "static". A type parameter used more than once is listed only
        // once.
        if (methodTypeParameters != null && methodTypeParameters.Count > 0)
        {
            //static methods cannot use the type parameters of the enclosing type in Java
            string typeParameterList = "<" + string.Join(", ", methodTypeParameters) + ">";
            // In "class Box<T>", the line "public static T Make(T v)" becomes "public static <T> T
            // Make(T v)". Every whole-word static in the line receives the list.
            tempLine = CodeConverter.ReplaceWholeWord(tempLine, ConversionKeywords.StaticKeyword, ConversionKeywords.StaticKeyword + " " + typeParameterList, false, true);
        }

        //convenience overloads for optional parameters:
        if (optionalParameterCount > 0 && !suppressOverloads && Options.GeneralOptions.CreateOverloadsForOptionalParameters)
        {
            // Overloads are generated only when a parameter list is found after the first
            // character of the converted line. Their header is the converted text before that
            // list.
            int overloadParameterListStart = HelperFunctions.IndexOfParameterListStart(tempLine);
            if (overloadParameterListStart > 0)
            {
                program.NotConvertedCS2JCodeComments(ConversionProblemMessages.OverloadedMethodsCreated);
                string overloadIndentation = CodeConverter.GetIndentation(tempLine);
                string overloadHeader = tempLine.Substring(0, overloadParameterListStart).TrimEnd();
                OverloadedMethods.Append("\r\n");
                string calledMethodName;
                // Ordinary methods that MethodScope reports as renamed have their overload header
                // and forwarding call use the new name. Constructors, properties and operators
                // keep methodName.
                if (!isConstructorDefinition && ModifierPhase != _g4077.PropertyBlock && ModifierPhase != _g4077.OperatorBlock)
                {
                    string renamedMethodName;
                    RenamedMethodInfo renamedMethod;
                    if (MethodScope.Instance.TryGetRenamedMethod(out renamedMethodName, out renamedMethod))
                    {
                        overloadHeader = CodeConverter.ReplaceWholeWord(overloadHeader, methodName, renamedMethodName, false, true);
                        calledMethodName = renamedMethodName;
                    }
                    else
                    {
                        calledMethodName = methodName;
                    }
                }
                else
                {
                    calledMethodName = methodName;
                }

                // One overload is generated for each number of trailing parameters that can be
                // left out. For (int a, int b = 1, int c = 2) that gives "(int a, int b)", which
                // calls the method with (a, b, 2), and "(int a)", which calls it with (a, 1, 2).
                for (int omittedCount = 1; omittedCount <= optionalParameterCount; omittedCount++)
                {
                    Formatting.Reset();
                    string overloadParameters = "";
                    string callArguments = "";
                    // The entries of parameters still hold C# text, with defaults already cut off
                    // by ConvertParameterList. Ref and out parameters are therefore rewritten here
                    // into the package-qualified holder types.
                    int keptCount = parameters.Length - omittedCount;
                    for (int parameterIndex = 0; parameterIndex < keptCount; parameterIndex++)
                    {
                        string parameter = parameters[parameterIndex].Trim();
                        if (TextHelper.StartsWithText(parameter, ConversionKeywords.RefParameterModifierKeyword + " "))
                        {
                            string refParameterName = CommonConverter.GetWordBefore(parameter, -1);
                            if (refParameterName.Length > 0)
                            {
                                string typeAndName = parameter.Substring(ConversionKeywords.RefParameterModifierKeyword.Length + 1);
                                string parameterType = typeAndName.Substring(0, typeAndName.Length - refParameterName.Length).Trim();
                                parameter = DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + parameterType + "> " + refParameterName;
                            }
                        }
                        else if (TextHelper.StartsWithText(parameter, ConversionKeywords.OutParameterModifierKeyword + " "))
                        {
                            string outParameterName = CommonConverter.GetWordBefore(parameter, -1);
                            if (outParameterName.Length > 0)
                            {
                                string typeAndName = parameter.Substring(ConversionKeywords.OutParameterModifierKeyword.Length + 1);
                                string parameterType = typeAndName.Substring(0, typeAndName.Length - outParameterName.Length).Trim();
                                parameter = HelperClasses.OutObjectClassNamePackageQualified + "<" + parameterType + "> " + outParameterName;
                            }
                        }
                        else if (TextHelper.StartsWithChar(parameter, '['))
                        {
                            int attributeEndIndex = StringHelperMethods.IndexOfClosingCharacter(parameter, 0);
                            if (attributeEndIndex > -1 && attributeEndIndex + 1 < parameter.Length)
                            {
                                parameter = parameter.Substring(attributeEndIndex + 1).TrimStart();
                            }
                        }
                        if (parameterIndex == 0)
                        {
                            overloadParameters += parameter;
                            callArguments += parameterNames[parameterIndex];
                        }
                        else
                        {
                            overloadParameters = overloadParameters + ", " + parameter;
                            callArguments = callArguments + ", " + parameterNames[parameterIndex];
                        }
                    }
                    // Each parameter that is left out is passed its converted default value. The
                    // defaultIndex 0 case only happens when every parameter is optional.
                    for (int defaultIndex = keptCount; defaultIndex < parameters.Length; defaultIndex++)
                    {
                        if (defaultIndex == 0)
                        {
                            callArguments += defaultValues[defaultIndex];
                        }
                        else
                        {
                            callArguments = callArguments + ", " + defaultValues[defaultIndex];
                        }
                    }
                    // The overload declaration goes through the same modifier, type name and array
                    // conversions as the main declaration, because its parameters are still in C#
                    // form.
                    string overloadDeclaration = overloadHeader + "(" + overloadParameters + ")";
                    CommonInitialConversions.ConvertOverloadModifiers(ref overloadDeclaration, isStatic, isConstructorDefinition, overloadModifierFlag);
                    CommonInitialConversions.FinalizeLine(ref overloadDeclaration);
                    DeclarationConversions.ConvertTypeNames(ref overloadDeclaration, true);
                    DeclarationConversions.ConvertArrayDeclarations(ref overloadDeclaration);
                    // Interface and abstract members get bodiless overloads; all others get a body
                    // that forwards the call.
                    if (isInterfaceMember || isAbstract)
                    {
                        OverloadedMethods.Append("\r\n" + overloadDeclaration + ";");
                    }
                    else
                    {
                        OverloadedMethods.Append("\r\n" + overloadDeclaration);
                        OverloadedMethods.Append("\r\n" + overloadIndentation + "{");
                        string call;
                        // Constructor overloads chain to the full constructor through this(...).
                        if (isConstructorDefinition)
                        {
                            call = ConversionKeywords.ThisKeyword + "(" + callArguments + ");";
                        }
                        else
                        {
                            // A void method just calls the full method; otherwise the call is
                            // returned. The check looks for " void " in the converted line.
                            if (TextHelper.IndexOfOutsideStrings(tempLine, " " + ConversionKeywords.VoidKeyword + " ", 0) > -1)
                            {
                                call = ConversionKeywords.ThisKeyword + "." + calledMethodName + "(" + callArguments + ");";
                            }
                            else
                            {
                                call = ConversionKeywords.ReturnKeyword + " " + ConversionKeywords.ThisKeyword + "." + calledMethodName + "(" + callArguments + ");";
                            }
                            DeclarationConversions.ConvertTypeNames(ref call, false);
                            // After the type names are converted, the "this." qualifier is
                            // stripped, leaving a plain call such as "return Add(a, 1);".
                            call = CodeConverter.ReplaceWholeWord(call, ConversionKeywords.ThisKeyword + ".", "", false, true);
                        }
                        OverloadedMethods.Append("\r\n" + overloadIndentation + Formatting.IndentUnit + call);
                        OverloadedMethods.Append("\r\n" + overloadIndentation + "}\r\n");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Converts C# parameters one at a time into a comma-separated Java list. Each entry of
    /// parameters is trimmed, and parameters with a default value are cut before the '=', so the
    /// caller gets back the plain declarations. Names, converted defaults and ref or out names go
    /// into the arrays and lists passed in. optionalParameterCount counts the parameters that have
    /// defaults.
    /// </summary>
    public static string ConvertParameterList(string[] parameters, bool registerParameterNames, List<string> methodTypeParameters, string[] parameterNames,
        string[] defaultValues, List<string> refParameterNames, List<string> outParameterNames, out int optionalParameterCount, List<string> ConvertedLines,
        int lineIndex, bool isLambda, int lambdaDepth)
    {
        optionalParameterCount = 0;
        string result = "";
        for (int parameterIndex = 0; parameterIndex < parameters.Length; parameterIndex++)
        {
            parameters[parameterIndex] = parameters[parameterIndex].Trim();
            string name, genericPart, typeName, arrayPart, modifiers, defaultValue;
            bool ignored, isArgList, isFinal;
            HelperFunctions.ParseParameter(parameters[parameterIndex], out name, out genericPart, out typeName, out arrayPart, out modifiers, out ignored,
                out defaultValue, out isArgList, out isFinal);
            // A lambda parameter given without a type is returned with no name by the parser. The
            // whole text is then used as the name, "object" serves as the type for registration,
            // and the name alone is emitted.
            bool isUntypedLambdaParameter = isLambda && name.Length == 0;
            if (isUntypedLambdaParameter)
            {
                name = parameters[parameterIndex];
                typeName = "object";
            }
            // Type parameters of the enclosing generic type are collected once each, so that a
            // static method can declare them itself.
            if (methodTypeParameters != null && TypeContext.Instance.IsTypeParameter(typeName) && !methodTypeParameters.Contains(typeName))
            {
                methodTypeParameters.Add(typeName);
            }
            parameterNames[parameterIndex] = name;
            // An __arglist parameter replaces the whole result with "__arglist", is reported, and
            // ends the loop; later parameters are not processed.
            if (isArgList)
            {
                result = "__arglist";
                program.NotConvertedCS2JCodeComments(ConversionProblemMessages.ArgListKeyword);
                break;
            }
            if (typeName == "dynamic")
            {
                program.NotConvertedCS2JCodeComments(ConversionProblemMessages.DynamicKeyword);
            }
            string convertedType = TypeMapper.ToJavaType(typeName);
            // Defaults are converted in the context of the parameter's type. For "int b = 1" the
            // stored default is the converted "1", optionalParameterCount goes up by one and the
            // parameter text becomes "int b". A default(...) expression becomes the null keyword.
            if (defaultValue.Length > 0)
            {
                int equalsIndex = parameters[parameterIndex].IndexOf('=');
                optionalParameterCount++;
                ExpressionConverter expressionConverter = new ExpressionConverter(convertedType, genericPart, arrayPart);
                expressionConverter.ConvertExpression(ref defaultValue, "", false, false);
                if (TextHelper.StartsWithText(defaultValue, "default("))
                {
                    defaultValue = ConversionKeywords.NullKeyword;
                }
                defaultValues[parameterIndex] = defaultValue;
                parameters[parameterIndex] = parameters[parameterIndex].Substring(0, equalsIndex).TrimEnd();
            }
            // Only types that ToJavaType leaves unchanged are checked by ParameterTypeAnalyzer,
            // which can substitute a replacement type. The resulting kind is also stored with the
            // registered variable.
            ParameterTypeKind typeKind = ParameterTypeKind.None;
            if (convertedType == typeName)
            {
                typeKind = ParameterTypeAnalyzer.Analyze(typeName, name, ConvertedLines, lineIndex);
                if (typeKind != ParameterTypeKind.None)
                {
                    convertedType = ParameterTypeAnalyzer.GetReplacementType(typeKind);
                }
            }
            bool isRef = false;
            bool isOut = false;
            // The out keyword counts as a by-ref modifier only when modifiers do not begin with an
            // [Out] or fully qualified Out attribute. Otherwise the ref keyword is checked.
            if (CodeConverter.NameDefinedInCode(modifiers, ConversionKeywords.OutParameterModifierKeyword, 0, true) > -1 &&
                !CodeConverter.MatchesAt(modifiers, 0, "[Out", false, true) && !CodeConverter.MatchesAt(modifiers, 0, "[System.Runtime.InteropServices.Out", false, true))
            {
                isOut = true;
                modifiers = CodeConverter.ReplaceWholeWord(modifiers, ConversionKeywords.OutParameterModifierKeyword, "", false, true);
                CodeConverter.CollapseSpaces(ref modifiers);
            }
            else if (CodeConverter.NameDefinedInCode(modifiers, ConversionKeywords.RefParameterModifierKeyword, 0, true) > -1)
            {
                isRef = true;
                modifiers = CodeConverter.ReplaceWholeWord(modifiers, ConversionKeywords.RefParameterModifierKeyword, "", false, true);
                CodeConverter.CollapseSpaces(ref modifiers);
            }
            // Leading parameter attributes are removed and reported; what they contained is not
            // used further.
            if (TextHelper.StartsWithChar(modifiers, '['))
            {
                AttributeInfo parameterAttributes;
                string attributeComment;
                CommonInitialConversions.RemoveAttributes(ref modifiers, out parameterAttributes, out attributeComment);
                program.NotConvertedCS2JCodeComments(ConversionProblemMessages.Attributes);
            }
            bool isParams;
            if (CodeConverter.NameDefinedInCode(modifiers, "params", 0, true) > -1)
            {
                modifiers = CodeConverter.ReplaceWholeWord(modifiers, "params", "", false, true);
                isParams = true;
            }
            else
            {
                isParams = false;
            }
            string convertedParameter = "";
            if (isFinal)
            {
                convertedParameter = ConversionKeywords.FinalKeyword + " ";
            }
            if (isParams)
            {
                // A params parameter becomes a Java varargs parameter. For "params int[] xs" this
                // gives "int... xs". For a jagged "params int[][] xs" the first bracket pair is
                // dropped, which gives "int[]... xs".
                int jaggedIndex = TextHelper.IndexOfOutsideStrings(arrayPart, "][");
                if (jaggedIndex > -1)
                {
                    convertedParameter = convertedParameter + convertedType + genericPart + arrayPart.Substring(jaggedIndex + 1) + "... " + name;
                }
                else
                {
                    convertedParameter = convertedParameter + convertedType + genericPart + "... " + name;
                }
            }
            else if (isUntypedLambdaParameter)
            {
                convertedParameter += name;
            }
            else if (isRef || isOut)
            {
                string valueAccess;
                if (isRef)
                {
                    if (refParameterNames != null)
                    {
                        refParameterNames.Add(name);
                    }
                    convertedParameter = convertedParameter + (modifiers.Length > 0 ? modifiers + " " : "") + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified +
                        "<" + convertedType + genericPart + arrayPart + "> " + name;
                    valueAccess = name + "." + DotNetToJavaHelperClasses.RefArgValueFieldName;
                }
                else
                {
                    if (outParameterNames != null)
                    {
                        outParameterNames.Add(name);
                    }
                    convertedParameter = convertedParameter + (modifiers.Length > 0 ? modifiers + " " : "") + HelperClasses.OutObjectClassNamePackageQualified + "<" +
                        convertedType + genericPart + arrayPart + "> " + name;
                    valueAccess = name + "." + HelperClasses.OutArgValueFieldName;
                }
                MethodScope.Instance.AddVariable(valueAccess, genericPart, arrayPart, false, typeName, false, isLambda ? lambdaDepth : 0, false, ParameterTypeKind.None);
            }
            else
            {
                convertedParameter = convertedParameter + (modifiers.Length > 0 ? modifiers + " " : "") + convertedType + genericPart + arrayPart + " " + name;
            }
            // When requested, the parameter is registered in the method scope. If the scope
            // returns a replacement name, every whole-word use of the name in the converted
            // parameter is changed to it.
            if (registerParameterNames)
            {
                VariableInfo variable = MethodScope.Instance.AddVariable(name, genericPart, arrayPart, false, typeName, false, isLambda ? lambdaDepth : 0, false, typeKind);
                if (variable != null && variable.ReplacementName.Length > 0)
                {
                    convertedParameter = CodeConverter.ReplaceWholeWord(convertedParameter, name, variable.ReplacementName, false, true);
                }
            }
            if (parameterIndex == 0)
            {
                result = convertedParameter;
            }
            else
            {
                result = result + ", " + convertedParameter;
            }
        }
        // Default values on lambda parameters are still counted and stored, but they are also
        // reported as not convertible.
        if (isLambda && optionalParameterCount > 0)
        {
            program.NotConvertedCS2JCodeComments(ConversionProblemMessages.LambdaDefaultParameterValue);
        }
        return result;
    }

    /// <summary>
    /// Rewrites a property or indexer whose accessors are on the following lines, changing the
    /// lines in place. It finds the closing brace of the block and rewrites the lines between the
    /// declaration and that brace. The opening brace and the closing brace are marked with
    /// "ignore"; the first get and set lines become method headers, and later lines lose the extra
    /// indentation of the accessors.
    /// </summary>
    private static void ConvertPropertyBlock(List<string> lines, int propertyLineIndex, string propertyName, string propertyType, string indexParameters,
        string accessModifier, string indentation, bool isAbstract, bool isSealed, bool isOverride, bool isObsolete, bool isStatic, bool isVirtual)
    {
        // Lines after propertyLineIndex are rewritten only up to the block's closing brace line.
        // If no closing brace is found, blockEndIndex is -1 and the loop does not run.
        int blockEndIndex = BlockHelper.FindClosingBraceLine(lines, propertyLineIndex);
        if (blockEndIndex > -1)
        {
            lines[blockEndIndex] = "ignore";
        }
        int baseIndentLength = indentation.Length;
        int accessorIndentLength = 0;
        // Modifiers the property had are repeated on each accessor header, each followed by a
        // space, in the order static, abstract, sealed, override, virtual.
        string extraModifiers = (isStatic ? ConversionKeywords.StaticKeyword + " " : "") + (isAbstract ? ConversionKeywords.AbstractKeyword + " " : "") +
            (isSealed ? ConversionKeywords.SealedKeyword + " " : "") + (isOverride ? ConversionKeywords.OverrideKeyword + " " : "") + (isVirtual ? Keywords.Virtual + " " : "");
        bool openingBraceRemoved = false;
        bool getterFound = false;
        bool setterFound = false;
        for (int lineIndex = propertyLineIndex + 1; lineIndex < blockEndIndex; lineIndex++)
        {
            string line = lines[lineIndex].TrimEnd();
            // Comment lines follow the body's re-indentation once an accessor has been seen.
            if (CodeConverter.MatchesAt(line, 0, CommentHelper.CommentStart, true, true))
            {
                if (accessorIndentLength > baseIndentLength)
                {
                    int leadingSpaces = line.Length - line.TrimStart().Length;
                    int excessIndent = accessorIndentLength - baseIndentLength;
                    if (leadingSpaces >= excessIndent)
                    {
                        lines[lineIndex] = new string(' ', leadingSpaces - excessIndent) + lines[lineIndex].TrimStart();
                    }
                }
                else if (!getterFound && !setterFound)
                {
                    string trimmedLine = line.TrimStart();
                    if (TextHelper.StartsWithChar(trimmedLine, '/'))
                    {
                        int leadingSpaces = line.Length - trimmedLine.Length;
                        if (leadingSpaces > 4)
                        {
                            lines[lineIndex] = new string(' ', leadingSpaces - 4) + trimmedLine;
                        }
                    }
                }
            }
            else
            {
                // A trailing comment is split off the working copy so that it cannot affect the
                // brace and keyword checks; the line itself is written only when it is replaced.
                string comment;
                CommentHelper.SplitComment(ref line, out comment);
                // Only the first line that is just "{" is marked "ignore"; later bare braces
                // belong to accessor bodies and stay.
                if (!openingBraceRemoved && line.Trim() == "{")
                {
                    lines[lineIndex] = "ignore";
                    openingBraceRemoved = true;
                }
                else
                {
                    bool isGetter = false;
                    // A bare "get" line uses the property's access modifier. A get line with its
                    // own modifier, such as "protected get", uses that modifier instead. Only the
                    // first get line is converted.
                    if (!getterFound && line.Trim() == ConversionKeywords.GetKeyword)
                    {
                        string getterHeader = indentation + accessModifier + " " + extraModifiers + propertyType + " ";
                        if (isObsolete)
                        {
                            getterHeader = indentation + "[Obsolete()]" + getterHeader.TrimStart();
                        }
                        lines[lineIndex] = getterHeader;
                        isGetter = true;
                    }
                    else if (!getterFound && CodeConverter.NameDefinedInCode(line, ConversionKeywords.GetKeyword, 0, true) > -1)
                    {
                        string getterAccessModifier = HelperFunctions.GetAccessModifier(line);
                        string getterHeader = indentation + getterAccessModifier + " " + extraModifiers + propertyType + " ";
                        if (isObsolete)
                        {
                            getterHeader = indentation + "[Obsolete()]" + getterHeader.TrimStart();
                        }
                        lines[lineIndex] = getterHeader;
                        isGetter = true;
                    }
                    if (isGetter)
                    {
                        getterFound = true;
                        // The accessor's indentation is recorded, so that following body lines can
                        // be shifted left by how far it is deeper than the property's own
                        // indentation.
                        accessorIndentLength = CodeConverter.GetIndentation(line).Length;
                        if (indexParameters.Length > 0)
                        {
                            // Indexers get a get method that takes the index parameters; ordinary
                            // properties get PropertyNaming's getter name with no parameters.
                            lines[lineIndex] = lines[lineIndex] + "get(" + indexParameters + ")";
                        }
                        else
                        {
                            lines[lineIndex] = lines[lineIndex] + PropertyNaming.GetterName(propertyName) + "()";
                        }
                    }
                    else
                    {
                        bool isSetter = false;
                        // Setters follow the same pattern as getters but return void. They take a
                        // value parameter of the property type, placed after the index parameters
                        // for an indexer.
                        if (!setterFound && line.Trim() == ConversionKeywords.SetKeyword)
                        {
                            string setterHeader = indentation + accessModifier + " " + extraModifiers + ConversionKeywords.VoidKeyword + " ";
                            if (isObsolete)
                            {
                                setterHeader = indentation + "[Obsolete()]" + setterHeader.TrimStart();
                            }
                            lines[lineIndex] = setterHeader;
                            isSetter = true;
                        }
                        else if (!setterFound && CodeConverter.NameDefinedInCode(line, ConversionKeywords.SetKeyword, 0, true) > -1)
                        {
                            string setterAccessModifier = HelperFunctions.GetAccessModifier(line);
                            string setterHeader = indentation + setterAccessModifier + " " + extraModifiers + ConversionKeywords.VoidKeyword + " ";
                            if (isObsolete)
                            {
                                setterHeader = indentation + "[Obsolete()]" + setterHeader.TrimStart();
                            }
                            lines[lineIndex] = setterHeader;
                            isSetter = true;
                        }
                        if (isSetter)
                        {
                            setterFound = true;
                            accessorIndentLength = CodeConverter.GetIndentation(line).Length;
                            if (indexParameters.Length > 0)
                            {
                                lines[lineIndex] = lines[lineIndex] + "set(" + indexParameters + ", " + propertyType + " " + ConversionKeywords.ValueKeyword + ")";
                            }
                            else
                            {
                                lines[lineIndex] = lines[lineIndex] + PropertyNaming.SetterName(propertyName) + "(" + propertyType + " " +
                                    ConversionKeywords.ValueKeyword + ")";
                            }
                        }
                        else if (accessorIndentLength > baseIndentLength)
                        {
                            int leadingSpaces = line.Length - line.TrimStart().Length;
                            int excessIndent = accessorIndentLength - baseIndentLength;
                            if (leadingSpaces >= excessIndent)
                            {
                                lines[lineIndex] = new string(' ', leadingSpaces - excessIndent) + lines[lineIndex].TrimStart();
                            }
                        }
                    }
                }
            }
        }
    }
}
