/*
 * Holds what is known about one declared member (its name, kind, static-ness, parameter list,
 * converted type and owning class) and rewrites that member's uses inside a string of statement
 * code. The constructor and the FromProperty and FromMethod factories build the record, and Clone
 * and ForDerivedClass copy it onto another owning class. The public Convert methods find a
 * candidate use, check it with ReferenceMatcher, and then pass it to ConvertReference.
 * ConvertReference rewrites arguments, fills in default arguments, and adjusts generic return
 * types, property accessors, delegate invocations and event names. The code string is passed by
 * ref and edited in place, and the start, position and end indexes travel by ref so that each step
 * sees where the previous one left the text.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal sealed partial class PersistableInfo
{
    /// <summary>
    /// When true, ReplaceReferences returns at once and ConvertQualifiedReference and the property
    /// branch of ConvertReference are skipped, so no use of the member is rewritten through those
    /// paths.
    /// </summary>
    private readonly bool treatAsLocalVariable;
    public bool HasConvertedText
    {
        get
        {
            // The constructor sets ConvertedText only when it is given a non-empty type name, so
            // this is false for non-generic methods built by FromMethod, which pass an empty type
            // name.
            return ConvertedText != null;
        }
    }
    public bool ShouldntProcessNextBlock
    {
        get;
    }
    public bool ShouldntProcessAssociatedParentheses
    {
        get;
    }
    public bool IsTestMethod
    {
        get;
    }
    public bool IsDestructor
    {
        get;
    }
    /// <summary>
    /// Set only when the constructor is told the member is a property; for any other member it
    /// keeps its default of false.
    /// </summary>
    public bool HasSetter
    {
        get;
    }
    /// <summary>
    /// Empty when the constructor gets omitAccessLevel; otherwise the trimmed default access text.
    /// </summary>
    public string JavaAccessLevel
    {
        get;
    }
    /// <summary>
    /// ConvertMemberReferences uses this flag or CascadingInstanceProcessing to decide whether a
    /// non-static member's uses are searched at global scope.
    /// </summary>
    public bool CascadingStaticProcessing
    {
        get;
    }
    public bool CascadingInstanceProcessing
    {
        get;
    }
    public DeclarationInfo Declaration
    {
        get;
    }
    /// <summary>
    /// One entry per declared parameter, indexed by parameter position in ConvertArguments and when
    /// default arguments are filled in; null when the member was built without a parameter list.
    /// </summary>
    public IReadOnlyList<BaseTypeWithEmit> BaseListTypes
    {
        get;
        private set;
    }
    /// <summary>
    /// Passed to ReferenceMatcher.IsMatchingReference together with
    /// HasMatchingCloseParenInSameVirtualParent; MarkNegated sets this and clears the other flag.
    /// </summary>
    public bool NegateCondition
    {
        get;
        private set;
    }
    public bool HasMatchingCloseParenInSameVirtualParent
    {
        get;
        private set;
    }
    public ConvertedText ConvertedText
    {
        get;
        private set;
    }
    public string QualifierOfMethodCalled
    {
        get;
        private set;
    }
    public string NameOfParentClass
    {
        get;
        private set;
    }
    /// <summary>
    /// Captured from the visitor's current position when the record is created, and replaced by
    /// ForDerivedClass and ChangeParentClass.
    /// </summary>
    public int PositionOfParentClass
    {
        get;
        private set;
    }
    public InvocationParameters InvocationParameters
    {
        get;
        private set;
    }
    public string EventDelegateType
    {
        get;
        private set;
    }
    /// <summary>
    /// Starts as an empty list; the factories add one entry and ForDerivedClass appends another,
    /// and the whole list goes to IsMatchingReference on every match.
    /// </summary>
    public List<string> postfixForEachStatement
    {
        get;
        private set;
    } = new List<string>();
    /// <summary>
    /// Receives the previous owning class name when ChangeParentClass moves the member to another
    /// class.
    /// </summary>
    public string EventToRaise
    {
        get;
        private set;
    } = "";
    public PersistableInfo(string name, string qualifierOfMethodCalled, string nameOfParentClass, string typeName, string typeArguments, string typeSuffix, bool treatAsLocalVariable, bool cascadingStaticProcessing, bool cascadingInstanceProcessing, bool isProperty, bool isGeneric, bool isConstructor, bool isStatic, bool isDestructor, bool hasSetter, int parameterCount, int paramsIndex, IReadOnlyList<BaseTypeWithEmit> baseListTypes, bool hasParamsParameter, string eventDelegateType, InvocationParameters invocationParameters, bool shouldntProcessNextBlock, bool shouldntProcessAssociatedParentheses, bool isTestMethod, bool omitAccessLevel, bool allowTypeConversion, bool isExtension) {
        BaseListTypes = baseListTypes;
        // The declaration object bundles the shape facts that ReferenceMatcher receives on each
        // lookup, so every Convert method below reads name, static-ness and parameter data through
        // it.
        Declaration = new DeclarationInfo(name, isGeneric, isConstructor, isProperty, parameterCount, paramsIndex, hasParamsParameter, isStatic, isExtension);
        JavaAccessLevel = omitAccessLevel ? "" : JavaAccess.Default.Trim();
        this.CascadingStaticProcessing = cascadingStaticProcessing;
        this.CascadingInstanceProcessing = cascadingInstanceProcessing;
        // The owning class position comes from the visitor state at construction time, so the
        // record has to be created while the visitor stands on the declaring class.
        PositionOfParentClass = CSharpCodeVisitor.Instance.CurrentPosition;
        QualifierOfMethodCalled = qualifierOfMethodCalled;
        NameOfParentClass = nameOfParentClass;
        // HasSetter and IsDestructor are taken only for properties, so a method built with those
        // arguments true still reports both as false.
        if (isProperty)
        {
            this.HasSetter = hasSetter;
            this.IsDestructor = isDestructor;
        }
        this.treatAsLocalVariable = treatAsLocalVariable;
        this.InvocationParameters = invocationParameters;
        this.EventDelegateType = eventDelegateType;
        this.ShouldntProcessNextBlock = shouldntProcessNextBlock;
        this.ShouldntProcessAssociatedParentheses = shouldntProcessAssociatedParentheses;
        this.IsTestMethod = isTestMethod;
        // An empty type name leaves ConvertedText null, and the generic, property and predicate
        // branches of ConvertReference then do nothing with a type.
        if (typeName.Length > 0)
        {
            ConvertedText = new ConvertedText(typeName, typeArguments, typeSuffix, new TypeKey(typeName, typeArguments), allowTypeConversion, TypeFlags.None);
        }
    }
    public PersistableInfo Clone
    {
        get
        {
            // MemberwiseClone copies every field as is, so reference-typed members such as
            // Declaration, ConvertedText and InvocationParameters stay shared with the source
            // record.
            var copy = (PersistableInfo)MemberwiseClone();
            // The two lists are rebuilt through CollectionHelper.Clone, so the copy does not keep
            // the list references that MemberwiseClone carried over; ForDerivedClass depends on
            // this when it appends to the copy's list.
            copy.BaseListTypes = CollectionHelper.Clone<BaseTypeWithEmit>(BaseListTypes, parameter => parameter.Copyright_LorriVik_g856);
            copy.postfixForEachStatement = CollectionHelper.Clone<string>(postfixForEachStatement, null);
            return copy;
        }
    }
    /// <summary>
    /// Clearing the close-paren flag here means a later MarkMatchingCloseParen call is needed to
    /// set it again after a negation is recorded.
    /// </summary>
    public void MarkNegated()
    {
        NegateCondition = true;
        HasMatchingCloseParenInSameVirtualParent = false;
    }
    public void MarkMatchingCloseParen()
    {
        HasMatchingCloseParenInSameVirtualParent = true;
    }
    /// <summary>
    /// Builds a copy of the source re-aimed at another class: the reference is appended to the
    /// copy's postfix list, and the qualifier, owning class name and position are replaced, while
    /// the source record keeps its own values.
    /// </summary>
    public static PersistableInfo ForDerivedClass(PersistableInfo source, string qualifierOfMethodCalled, int positionOfParentClass, string nameOfParentClass, string reference)
    {
        var copy = source.Clone;
        copy.postfixForEachStatement.Add(reference);
        copy.QualifierOfMethodCalled = qualifierOfMethodCalled;
        copy.NameOfParentClass = nameOfParentClass;
        copy.PositionOfParentClass = positionOfParentClass;
        return copy;
    }
    public static PersistableInfo FromProperty(SourceMember member, string qualifierOfMethodCalled, bool allowTypeConversion)
    {
        string typeName, typeArguments, typeSuffix;
        bool isUnconvertible;
        // The member reports its type split into name, type arguments and suffix; an unconvertible
        // type turns off type conversion for the record being built.
        member._g165(out typeName, out typeArguments, out typeSuffix, out isUnconvertible);
        if (isUnconvertible)
        {
            allowTypeConversion = false;
        }
        // Arguments in order: not a local variable, no cascading static processing, cascading
        // instance processing only when the member's _g150 flag is false, a property that is
        // neither generic nor a constructor, static equal to _g150, the two property flags from
        // the member, no parameters, next-block processing suppressed, and the access level
        // omitted.
        return new PersistableInfo(member._g149, qualifierOfMethodCalled, CSharpCodeVisitor.Instance.CurrentClassName, typeName, typeArguments, typeSuffix, false, false, !member._g150, true, false, false, member._g150, member._g160, member._g159, 0, 0, null, false, "", InvocationParameters.None, true, false, false, true, allowTypeConversion, false)
        {
            postfixForEachStatement = { member._g152 }
        };
    }
    public static PersistableInfo FromMethod(SourceMember member, string qualifierOfMethodCalled, bool allowTypeConversion)
    {
        string typeName, typeArguments, typeSuffix;
        List<BaseTypeWithEmit> parameters;
        // The member's type is read only for generic methods; every other method gets an empty
        // type name and therefore no ConvertedText.
        if (member._g157.IsGeneric)
        {
            bool isUnconvertible;
            member._g165(out typeName, out typeArguments, out typeSuffix, out isUnconvertible);
            if (isUnconvertible)
            {
                allowTypeConversion = false;
            }
        }
        else
        {
            typeName = "";
            typeArguments = "";
            typeSuffix = "";
        }
        // With no parameter data the record keeps a null parameter list, so ConvertReference skips
        // argument handling unless a delegate invocation is requested.
        if (member._g158 == null)
        {
            parameters = null;
        }
        else
        {
            parameters = new List<BaseTypeWithEmit>();
            foreach (var parameter in member._g158)
            {
                // Each parameter is copied before _g4190 is called on it, so that call acts on the
                // copy kept by this record and not on the member's own parameter entry.
                var parameterCopy = parameter.Copyright_LorriVik_g856;
                parameters.Add(parameterCopy);
                parameterCopy._g4190();
            }
        }
        // Compared with FromProperty this passes isProperty false, takes the generic flag,
        // parameter count, params index and extension flag from the member's _g157, and passes the
        // copied parameter list.
        return new PersistableInfo(member._g149, qualifierOfMethodCalled, CSharpCodeVisitor.Instance.CurrentClassName, typeName, typeArguments, typeSuffix, false, false, !member._g150, false, member._g157.IsGeneric, false, member._g150, false, false, member._g157.ParameterCount, member._g157.ParamsIndex, parameters, false, "", InvocationParameters.None, true, false, false, true, allowTypeConversion, member._g157.IsExtension)
        {
            postfixForEachStatement = { member._g152 }
        };
    }
    public void ClearEventDelegateType()
    {
        InvocationParameters = InvocationParameters.None;
        EventDelegateType = "";
    }
    public void SetEventDelegateType(InvocationParameters invocationParameters, bool isTypeMember)
    {
        InvocationParameters = invocationParameters;
        // The delegate type is the converted form of the declared name, and ConvertReference later
        // writes it in place of the name at non-constructor, non-property uses.
        EventDelegateType = Options.Naming.GetConvertedName(Declaration.Name, isTypeMember, NameKind.None);
    }
    public void ChangeParentClass(string nameOfParentClass, string qualifiedName, string positionText)
    {
        // This must run before the name is overwritten, because it keeps the class the member
        // belonged to until now.
        EventToRaise = NameOfParentClass;
        NameOfParentClass = nameOfParentClass;
        // The position is parsed from text instead of read from the visitor, unlike in the
        // constructor.
        PositionOfParentClass = GenericsHelper.GetPosition(positionText);
        Declaration.SetParentClass(nameOfParentClass, qualifiedName);
    }
    /// <summary>
    /// Scans the code for every whole-word use of the name, converts each one that ReferenceMatcher
    /// accepts, and then converts one setter call if the member is a property with a setter;
    /// aborted is set only when a conversion reports it.
    /// </summary>
    public void ReplaceReferences(ref string code, string name, Scope scope, string scopeName, bool insideSetter, bool allowShadowed, StringBuilder output, List<string> lines, int startLine, ref int lineIndex, out bool aborted, bool invokeDelegate, StatementContext context)
    {
        aborted = false;
        if (treatAsLocalVariable)
        {
            return;
        }
        // Inside a setter the implicit value keyword is not treated as a use of a member with that
        // name.
        if (insideSetter && name == Keywords.Value)
        {
            return;
        }
        // Starting at -1 makes the first search begin at index 0, and each later search begins one
        // past the last hit, after ConvertReference has moved position to account for its edits.
        int position = -1;
        while ((position = TextSearch.IndexOfWord(code, name, position + 1, true)) > -1)
        {
            // A cancel request ends the scan at once, leaving whatever edits have already been
            // made in the code.
            if (App.Cancel)
            {
                return;
            }
            string qualifier;
            int start, end;
            string typeArguments;
            if (ReferenceMatcher.TryGetReference(code, name, position, Declaration, out qualifier, out start, out end, out typeArguments) && ReferenceMatcher.IsMatchingReference(code, name, position, scope, Declaration.IsStatic, NameOfParentClass, PositionOfParentClass, postfixForEachStatement, qualifier, scopeName, Declaration, allowShadowed, CodeOrigin.UserCode, BaseListTypes, NegateCondition, HasMatchingCloseParenInSameVirtualParent, false, false))
            {
                ConvertReference(ref code, name, qualifier, typeArguments, scope, output, lines, ref lineIndex, ref start, ref position, ref end, invokeDelegate, out aborted, context);
                if (aborted)
                {
                    return;
                }
                // If the name still sits unqualified at the same spot after conversion at class
                // scope, the text is handed on to a further pass for that scope name.
                if (qualifier.Length == 0 && scope == Scope.ClassLevel && position < code.Length && TextSearch.IsWordAt(code, position, name, false, true))
                {
                    _g4429._g4050._g4454(ref code, position, scopeName, insideSetter, output, lines, startLine, ref lineIndex, allowShadowed, context);
                }
            }
        }
        // The setter rewrite runs once after the loop because it looks for the setter-call form
        // that the accessor replacement in ConvertReference can produce.
        if (Declaration.IsProperty && HasSetter)
        {
            ConvertSetterCall(ref code, name);
        }
    }
    /// <summary>
    /// Rewrites the first whole-word call of this property's setter in the code in one of three
    /// ways, chosen by the converted type: as an assignment, as a compound assignment, or by
    /// converting the setter's argument; with no converted type nothing changes.
    /// </summary>
    private void ConvertSetterCall(ref string code, string name)
    {
        if (ConvertedText != null)
        {
            string setterName = AccessorNames.GetSetterName(name);
            if (ConvertedText.UsesAssignment)
            {
                // Only the first call, searched from the start of the code, is rewritten on each
                // invocation.
                int callPosition = TextSearch.IndexOfWord(code, setterName + "(", 0, true);
                if (callPosition > -1)
                {
                    string qualifier;
                    // For a qualified call the replaced span starts at the qualifier, so that the
                    // qualifier, the setter name and its parenthesised argument are rewritten
                    // together.
                    if (SyntaxHelper.IsQualified(code, callPosition))
                    {
                        qualifier = ExpressionHelper.GetQualifierBefore(code, callPosition - 1, QualifierOptions.None).Trim();
                    }
                    else
                    {
                        qualifier = "";
                    }
                    int openParen = code.IndexOf('(', callPosition);
                    int closeParen = Brackets.FindClosing(code, openParen);
                    // An unbalanced argument list leaves the call untouched.
                    if (closeParen > -1)
                    {
                        int start;
                        if (qualifier.Length == 0)
                        {
                            start = callPosition;
                        }
                        else
                        {
                            start = StringHelper.LastIndexOfQualifier(code, qualifier, callPosition);
                        }
                        // The end index is one past the closing parenthesis, so the span covers
                        // the whole call.
                        int end = closeParen + 1;
                        AccessorCallConverter.ConvertToAssignment(ref code, setterName, true, ref start, ref end);
                    }
                }
            }
            else if (ConvertedText.UsesCompoundAssignment)
            {
                int callPosition = TextSearch.IndexOfWord(code, setterName + "(", 0, true);
                if (callPosition > -1)
                {
                    string qualifier;
                    if (SyntaxHelper.IsQualified(code, callPosition))
                    {
                        qualifier = ExpressionHelper.GetQualifierBefore(code, callPosition - 1, QualifierOptions.None).Trim();
                    }
                    else
                    {
                        qualifier = "";
                    }
                    int openParen = code.IndexOf('(', callPosition);
                    int closeParen = Brackets.FindClosing(code, openParen);
                    if (closeParen > -1)
                    {
                        int start;
                        if (qualifier.Length == 0)
                        {
                            start = callPosition;
                        }
                        else
                        {
                            start = StringHelper.LastIndexOfQualifier(code, qualifier, callPosition);
                        }
                        int end = closeParen + 1;
                        AccessorCallConverter.ConvertToCompoundAssignment(ref code, setterName, true, ref start, ref end);
                    }
                }
            }
            else if (ConvertedText._g4398)
            {
                PropertyConverter.ConvertSetterArgument(ref code, setterName, ConvertedText._g432);
            }
        }
    }
    /// <summary>
    /// Converts a comma-separated argument list to match this member's parameters and returns the
    /// new text, or an empty string when named arguments cannot be reordered. It can insert
    /// declarations or temporaries before the statement and reports that through insertedStatement,
    /// while changed is set by the ref-argument converter.
    /// </summary>
    private string ConvertArguments(ref string code, string arguments, StringBuilder output, List<string> lines, ref int lineIndex, string qualifier, string typeArguments, out bool insertedStatement, out bool changed, out bool failed, bool hasParamsParameter, StatementContext context)
    {
        insertedStatement = false;
        changed = false;
        List<int> argumentPositions;
        // Named arguments are first put into declared parameter order, so afterwards argument i
        // lines up with BaseListTypes[i].
        NamedArgumentHelper.ReorderNamedArguments(ref arguments, Declaration.ParameterCount, BaseListTypes, out argumentPositions, out failed);
        if (failed)
        {
            return "";
        }
        // Splitting only at top-level commas keeps commas inside nested calls or generic arguments
        // within one argument.
        string[] parts = TextSearch.SplitOutsideBrackets(arguments, ',', false);
        string result = "";
        for (int index = 0; index < parts.Length; index++)
        {
            if (index > 0)
            {
                result += ", ";
            }
            parts[index] = parts[index].Trim();
            if (hasParamsParameter)
            {
                bool isArrayCreation = false;
                string arrayType, arraySize, arrayInitializer;
                // A single array creation with an initializer placed exactly at the params
                // position is passed through unconverted; for example, with ParamsIndex 1, the
                // call f(a, new int[] {1, 2}) leaves its second argument as written.
                if (index == Declaration.ParamsIndex && index == parts.Length - 1 && ArrayCreationHelper.TryParse(parts[index], out arrayType, out arraySize, out arrayInitializer, false, false) && arrayInitializer.Length > 0)
                {
                    isArrayCreation = true;
                }
                // Every argument at or after the params position is converted with the params
                // parameter's type; for example, with ParamsIndex 1, the call f(a, b, c) converts
                // b and c that way and converts a with its own parameter.
                if (index >= Declaration.ParamsIndex)
                {
                    if (!isArrayCreation)
                    {
                        var paramsParameter = BaseListTypes[Declaration.ParamsIndex];
                        var paramsConverter = new ArgumentConverter(paramsParameter._g432, paramsParameter._g752, "");
                        paramsConverter.TryApply(ref parts[index], typeArguments, true, false);
                    }
                    result += parts[index];
                    continue;
                }
            }
            string originalArgument = parts[index];
            var parameter = BaseListTypes[index];
            string typeName = parameter._g432;
            string parameterTypeArguments = parameter._g752;
            string typeSuffix = parameter._g434;
            ArgumentConverter converter;
            // When the call's type arguments can be substituted into the parameter's generic type,
            // a converter is built for the substituted type; otherwise the parameter's ready-made
            // converter is used.
            if (GenericsHelper.SubstituteTypeArguments(typeArguments, parameter._g4187, qualifier, ref typeName, ref parameterTypeArguments, ref typeSuffix, false))
            {
                converter = new ArgumentConverter(typeName, parameterTypeArguments, typeSuffix);
            }
            else
            {
                converter = parameter._g4189;
            }
            // Arguments already replaced by tempRef_ or tempOut_ temporaries are not converted
            // again.
            if ((parameter._g4185 || parameter.Copyright_LorriVik_g526) && !StringHelper.StartsWithOrdinal(parts[index], "tempRef_") && !StringHelper.StartsWithOrdinal(parts[index], "tempOut_"))
            {
                if (output != null && StringHelper.StartsWithOrdinal(parts[index], Keywords.Out + " "))
                {
                    string[] words = TextSearch.SplitOutsideBrackets(parts[index], ' ', false);
                    // An inline out declaration splits into three words, the modifier, the type
                    // and the name; only that form, and only when a statement context is present,
                    // is turned into a separate declaration.
                    if (words.Length == 3 && context != null)
                    {
                        string declaredType = words[1].Trim();
                        string declaredTypeName, declaredTypeArguments, declaredTypeSuffix;
                        // For out var, the declared type is taken from the parameter; for example,
                        // out var n against an int parameter inserts the declaration int n; before
                        // the statement.
                        if (declaredType == "var")
                        {
                            declaredType = parameter._g432 + parameter._g752 + parameter._g434;
                            declaredTypeName = parameter._g432;
                            declaredTypeArguments = parameter._g752;
                            declaredTypeSuffix = parameter._g434;
                        }
                        else
                        {
                            ExpressionHelper.SplitType(declaredType, out declaredTypeName, out declaredTypeArguments, out declaredTypeSuffix);
                        }
                        string variableName = words[2].Trim();
                        int statementIndex;
                        // When the code ends with an open block, the variable is registered at the
                        // index of the last recorded statement; otherwise it goes at the next
                        // index.
                        if (StatementHelper.EndsWithOpenBlock(code))
                        {
                            statementIndex = context.Copyright_LorriVik_g4206.Count - 1;
                        }
                        else
                        {
                            statementIndex = context.Copyright_LorriVik_g4206.Count;
                        }
                        var localVariable = _g4429._g4050._g4448(variableName, declaredTypeArguments, declaredTypeSuffix, false, declaredTypeName, false, statementIndex, false, TypeFlags.None);
                        // If the registered local got a converted name, the argument uses that
                        // name, while the inserted declaration keeps the name that was written.
                        string convertedName = localVariable._g4307.Length > 0 ? localVariable._g4307 : variableName;
                        parts[index] = Keywords.Out + " " + convertedName;
                        var insertionPoint = ExpressionHelper.GetInsertionPoint(code);
                        string declaration = declaredType + " " + variableName + ";";
                        declaration = StatementContext.Copyright_LorriVik_g4216(declaration, true, null, false);
                        bool inserted;
                        ExpressionHelper.InsertStatement(ref code, insertionPoint, output, declaration, lines, lineIndex, out inserted, context, "", "");
                        if (inserted)
                        {
                            insertedStatement = true;
                        }
                    }
                }
                // Strips the ref or out keyword, so that out n from the step above reaches the
                // ref-argument converter as just n.
                bool hasModifier = true;
                if (StringHelper.StartsWithOrdinal(parts[index], Keywords.Ref + " "))
                {
                    parts[index] = parts[index].Substring(Keywords.Ref.Length + 1);
                }
                else if (StringHelper.StartsWithOrdinal(parts[index], Keywords.Out + " "))
                {
                    parts[index] = parts[index].Substring(Keywords.Out.Length + 1);
                }
                else
                {
                    hasModifier = false;
                }
                if (hasModifier)
                {
                    bool insertedTemporary;
                    RefArgumentConverter.ConvertRefArgument(ref parts[index], originalArgument, typeName + parameterTypeArguments + typeSuffix, ref code, output, lines, ref lineIndex, parameter._g4185, parameter.Copyright_LorriVik_g526, out insertedTemporary, ref changed, context);
                    if (insertedTemporary)
                    {
                        insertedStatement = true;
                    }
                }
                result += parts[index];
                continue;
            }
            // An in modifier is dropped before the argument's type conversion is applied.
            if (StringHelper.StartsWithOrdinal(parts[index], "in "))
            {
                parts[index] = parts[index].Substring("in ".Length);
            }
            if (converter != null)
            {
                converter.TryApply(ref parts[index], typeArguments, true, false);
            }
            result += parts[index];
        }
        return result;
    }
    /// <summary>
    /// Rewrites one matched use starting at position. It converts the argument list and fills in
    /// default arguments, substitutes a generic return type, replaces property access with
    /// accessors, adds an invoke or test call for delegates, and swaps in the event delegate name.
    /// It returns false only when the argument list cannot be found, is unbalanced, or fails to
    /// convert.
    /// </summary>
    public bool ConvertReference(ref string code, string name, string qualifier, string typeArguments, Scope scope, StringBuilder output, List<string> lines, ref int lineIndex, ref int start, ref int position, ref int end, bool invokeDelegate, out bool aborted, StatementContext context)
    {
        aborted = false;
        // Uses of plain class-level members get their qualifier added first, and start, position
        // and end move with the inserted text.
        if (scope == Scope.ClassLevel && !Declaration.IsProperty && !Declaration.IsConstructor)
        {
            PropertyConverter.QualifyClassLevelReference(ref code, name, Declaration.IsStatic, NameOfParentClass, ref qualifier, ref start, ref position, ref end);
        }
        if ((BaseListTypes != null || invokeDelegate) && position < code.Length && TextSearch.IsWordAt(code, position, name, false, true))
        {
            string matchedText;
            // No argument list after the name makes the whole conversion fail, even for delegate
            // invocation.
            int openParen = ExpressionHelper.FindArgumentListStart(code, position, name, out matchedText);
            if (openParen == -1)
            {
                return false;
            }
            int closeParen = Brackets.FindClosing(code, openParen);
            if (closeParen == -1)
            {
                return false;
            }
            string arguments = Brackets.GetContents(code, openParen, closeParen);
            if (arguments.Length > 0)
            {
                int originalLength = arguments.Length;
                // How many uses of the name come before this one, so that the same call is found
                // again when the same member is called twice in the statement.
                int occurrence = 0;
                // The count is of whole-word hits before position; for example, in f(a) + f(b),
                // handling the second f gives occurrence 1.
                for (int found = TextSearch.IndexOfWord(code, name, 0, true); found > -1 && found < position; found = TextSearch.IndexOfWord(code, name, found + 1, true))
                {
                    occurrence++;
                }
                bool insertedStatement, changed, failed;
                string convertedArguments = ConvertArguments(ref code, arguments, output, lines, ref lineIndex, qualifier, typeArguments, out insertedStatement, out changed, out failed, Declaration.HasParamsParameter, context);
                // An argument list that converts to empty text is treated as a failure, as is a
                // failed named-argument reorder.
                if (convertedArguments.Length == 0)
                {
                    return false;
                }
                if (failed)
                {
                    return false;
                }
                // Inserting a statement or a temporary moves text, so the name and its parentheses
                // are found again, as the same use counted from the start of the code, before the
                // argument text is replaced.
                if (insertedStatement || changed)
                {
                    // The name is found again by skipping occurrence hits from the start, because
                    // inserted statements move the original index.
                    position = TextSearch.IndexOfWord(code, name, 0, true);
                    for (int skipped = 0; skipped < occurrence && position > -1; skipped++)
                    {
                        position = TextSearch.IndexOfWord(code, name, position + 1, true);
                    }
                    if (position == -1)
                    {
                        return false;
                    }
                    openParen = ExpressionHelper.FindArgumentListStart(code, position, name, out matchedText);
                    end = Brackets.FindClosing(code, openParen) + 1;
                }
                code = StringHelper.ReplaceAt(code, openParen + 1, originalLength, convertedArguments);
                // The end index moves by the change in length; for example, arguments of length 4
                // that become length 9 move end by 5.
                end += convertedArguments.Length - originalLength;
            }
            if (!Options.Methods.UseOverloadsForOptionalArguments)
            {
                closeParen = Brackets.FindClosing(code, openParen);
                string argumentText = Brackets.GetInnerText(code, openParen, closeParen);
                int argumentCount;
                if (argumentText.Length == 0)
                {
                    argumentCount = 0;
                }
                else
                {
                    // Only top-level commas are counted, so an argument such as g(x, y) counts as
                    // one argument.
                    argumentCount = TextSearch.SplitOutsideBrackets(argumentText, ',', false).Length;
                }
                if (argumentCount < Declaration.ParameterCount)
                {
                    string defaultArguments = "";
                    // Missing trailing arguments are appended from each parameter's stored
                    // default; for example, with 1 argument and 3 parameters, the text ", d1, d2"
                    // goes before the closing parenthesis, and with 0 arguments it is "d0, d1,
                    // d2".
                    for (int index = argumentCount; index < Declaration.ParameterCount; index++)
                    {
                        if (index > 0)
                        {
                            defaultArguments += ", ";
                        }
                        defaultArguments += BaseListTypes[index]._g4184;
                    }
                    code = code.Insert(closeParen, defaultArguments);
                    end += defaultArguments.Length;
                }
            }
        }
        if (ConvertedText != null)
        {
            // Return type handling runs for generic members, and for properties whose IsDestructor
            // flag is set, as long as the name is still at position.
            if (Declaration.IsGeneric || Declaration.IsProperty && IsDestructor)
            {
                if (position < code.Length && TextSearch.IsWordAt(code, position, name, false, true))
                {
                    // With no explicit type arguments, they are inferred from the call's
                    // arguments, which requires at least one parameter.
                    if (Declaration.IsGeneric && typeArguments.Length == 0 && Declaration.ParameterCount > 0)
                    {
                        typeArguments = GenericsHelper.GetTypeArguments(code, position, end, BaseListTypes);
                    }
                    string typeName = ConvertedText._g4407;
                    string returnTypeArguments = ConvertedText._g4408;
                    string typeSuffix = ConvertedText._g434;
                    ConvertedText returnType;
                    // The return type is rebuilt with the call's type arguments substituted in;
                    // when no substitution applies, the declared converted type is used as is.
                    if (GenericsHelper.SubstituteTypeArguments(typeArguments, ConvertedText._g4187, qualifier, ref typeName, ref returnTypeArguments, ref typeSuffix, true))
                    {
                        returnType = new ConvertedText(typeName, returnTypeArguments, typeSuffix, new TypeKey(), false, TypeFlags.None);
                    }
                    else
                    {
                        returnType = ConvertedText;
                    }
                    int originalStart = start;
                    ConvertedText.Copyright_LorriVik_g4426(returnType, ref code, Declaration.IsGeneric, typeArguments, ref start, ref end, Declaration.IsStatic, lines, ref lineIndex, output, out aborted, context);
                    if (aborted)
                    {
                        return true;
                    }
                    // Position moves by the same amount as start, so the code after this still
                    // points at the name when the rewrite inserted text before it.
                    position += start - originalStart;
                    // If the rewrite replaced the name itself, the conversion is done and the
                    // later property, delegate and event steps are skipped.
                    if (position < code.Length && !TextSearch.IsWordAt(code, position, name, false, true))
                    {
                        return true;
                    }
                }
            }
        }
        if (Declaration.IsProperty && !treatAsLocalVariable)
        {
            if (HasSetter)
            {
                string fullTypeName = ConvertedText._g432 + ConvertedText._g752 + ConvertedText._g434;
                RefArgumentConverter.ConvertPropertyAccess(ref code, name, ref start, ref position, ref end, qualifier, ConvertedText._g4413, ConvertedText._g4414, lines, ref lineIndex, output, fullTypeName, context);
            }
            // Nullable property types are turned into accessor calls only when the option for
            // converting nullable accessors is on.
            if (!ConvertedText.IsNullable || Options.Nullables.ConvertAccessors)
            {
                // When the converted type's _g4398 flag is set, accessors replace the name only at
                // a position where the name is being assigned.
                if (!ConvertedText._g4398 || AssignmentHelper.IsAssignedAt(code, name, position))
                {
                    string getterName;
                    // A getter name is supplied only when the IsDestructor flag is set, and a
                    // setter name only for properties with a setter; the unused one stays empty.
                    if (IsDestructor)
                    {
                        getterName = AccessorNames.GetGetterName(name);
                    }
                    else
                    {
                        getterName = "";
                    }
                    string setterName;
                    if (HasSetter)
                    {
                        setterName = AccessorNames.GetSetterName(name);
                    }
                    else
                    {
                        setterName = "";
                    }
                    PropertyAccessConverter.ReplaceWithAccessors(ref code, name, setterName, getterName, position);
                }
                // When the use became a setter call, the type's default value is inserted there
                // and end grows to cover it.
                if (HasSetter && TextSearch.IsWordAt(code, position, AccessorNames.GetSetterName(name), false, true))
                {
                    SetterHelper.InsertDefaultValue(ref code, ConvertedText.DefaultValue, position, ref end);
                }
            }
        }
        if (invokeDelegate)
        {
            // A name ending in .Invoke has that suffix replaced, so the call is made through .test
            // for a predicate type and .invoke for anything else.
            if (StringHelper.EndsWithOrdinal(name, ".Invoke"))
            {
                int invokePosition = StringHelper.IndexOfOrdinal(code, ".Invoke", position);
                if (ConvertedText != null && ConvertedText.IsPredicate)
                {
                    code = StringHelper.ReplaceAt(code, invokePosition, ".Invoke".Length, ".test");
                }
                else
                {
                    code = StringHelper.ReplaceAt(code, invokePosition, ".Invoke".Length, ".invoke");
                }
            }
            else if (ConvertedText != null && ConvertedText.IsPredicate)
            {
                // Without an explicit Invoke, the call suffix is inserted right after the name,
                // which must still start at position.
                code = code.Insert(position + name.Length, ".test");
            }
            else
            {
                code = code.Insert(position + name.Length, ".invoke");
            }
        }
        // The event delegate name replaces the member name only for non-constructor, non-property
        // members with a delegate type set, and only while the name is still at position.
        if (!Declaration.IsConstructor && EventDelegateType.Length > 0 && !Declaration.IsProperty && position < code.Length && TextSearch.IsWordAt(code, position, name, false, true))
        {
            string requiredQualifier = "";
            if (qualifier.Length == 0)
            {
                // An unqualified use gets a qualifier when either lookup on the delegate type
                // succeeds: the stored qualifier for static members, and this for instance
                // members.
                if (_g4429._g4050._g3262(EventDelegateType) || _g4429._g4050._g3264(Declaration.Name, EventDelegateType))
                {
                    if (Declaration.IsStatic)
                    {
                        requiredQualifier = QualifierOfMethodCalled;
                    }
                    else
                    {
                        requiredQualifier = Keywords.This;
                    }
                }
            }
            code = StringHelper.ReplaceAt(code, position, name.Length, EventDelegateType);
            if (requiredQualifier.Length > 0)
            {
                code = code.Insert(position, requiredQualifier + ".");
                // Position moves past the inserted qualifier and dot, so it again points at the
                // replaced name.
                position += (requiredQualifier + ".").Length;
            }
        }
        return true;
    }
    /// <summary>
    /// Converts a use at global scope for non-constructor members that have a stored qualifier and
    /// are not local variables. It returns true when the use matched and was rewritten, including
    /// when the rewrite reported aborted, in which case the setter call is left alone.
    /// </summary>
    public bool ConvertQualifiedReference(ref string code, ref int position, StringBuilder output, string scopeName, List<string> lines, ref int lineIndex, bool allowShadowed, out bool aborted, StatementContext context)
    {
        aborted = false;
        string qualifier;
        int start, end;
        string typeArguments;
        if (!Declaration.IsConstructor && !treatAsLocalVariable && QualifierOfMethodCalled.Length > 0 && ReferenceMatcher.TryGetReference(code, Declaration.Name, position, Declaration, out qualifier, out start, out end, out typeArguments) && ReferenceMatcher.IsMatchingReference(code, Declaration.Name, position, Scope.Global, Declaration.IsStatic, NameOfParentClass, PositionOfParentClass, postfixForEachStatement, qualifier, scopeName, Declaration, allowShadowed, CodeOrigin.UserCode, BaseListTypes, NegateCondition, HasMatchingCloseParenInSameVirtualParent, false, false) && ConvertReference(ref code, Declaration.Name, qualifier, typeArguments, Scope.Global, output, lines, ref lineIndex, ref start, ref position, ref end, false, out aborted, context))
        {
            if (aborted)
            {
                return true;
            }
            if (Declaration.IsProperty && HasSetter)
            {
                ConvertSetterCall(ref code, Declaration.Name);
            }
            return true;
        }
        return false;
    }
    public void ConvertClassLevelReferences(ref string code, StringBuilder output, string scopeName, bool insideSetter, List<string> lines, int startLine, ref int lineIndex, bool allowShadowed, out bool aborted, StatementContext context)
    {
        aborted = false;
        // The quick whole-word check avoids a full scan when the name does not appear in the code.
        if (TextSearch.IndexOfWord(code, Declaration.Name, 0, true) > -1)
        {
            ReplaceReferences(ref code, Declaration.Name, Scope.ClassLevel, scopeName, insideSetter, allowShadowed, output, lines, startLine, ref lineIndex, out aborted, false, context);
        }
    }
    /// <summary>
    /// Constructors are skipped. Static members are searched at class scope under the class scope
    /// name, and instance members only when a cascading flag is set, at global scope under the
    /// global scope name.
    /// </summary>
    public void ConvertMemberReferences(ref string code, StringBuilder output, string classScopeName, string globalScopeName, bool insideSetter, List<string> lines, int startLine, ref int lineIndex, bool allowShadowed, out bool aborted, StatementContext context)
    {
        aborted = false;
        if (Declaration.IsConstructor)
        {
            return;
        }
        if (Declaration.IsStatic)
        {
            if (TextSearch.IndexOfWord(code, Declaration.Name, 0, true) > -1)
            {
                ReplaceReferences(ref code, Declaration.Name, Scope.ClassLevel, classScopeName, insideSetter, allowShadowed, output, lines, startLine, ref lineIndex, out aborted, false, context);
            }
        }
        else if (CascadingStaticProcessing || CascadingInstanceProcessing)
        {
            if (TextSearch.IndexOfWord(code, Declaration.Name, 0, true) > -1)
            {
                ReplaceReferences(ref code, Declaration.Name, Scope.Global, globalScopeName, insideSetter, allowShadowed, output, lines, startLine, ref lineIndex, out aborted, false, context);
            }
        }
    }
    public bool ConvertThisCall(ref string code, int position, StringBuilder output, string scopeName, List<string> lines, ref int lineIndex, bool allowShadowed, out bool aborted, StatementContext context)
    {
        aborted = false;
        string qualifier;
        int start, end;
        string typeArguments;
        // The this keyword is matched and converted as though it were the member's name, at class
        // scope.
        if (ReferenceMatcher.TryGetReference(code, Keywords.This, position, Declaration, out qualifier, out start, out end, out typeArguments) && ReferenceMatcher.IsMatchingReference(code, Keywords.This, position, Scope.ClassLevel, Declaration.IsStatic, NameOfParentClass, PositionOfParentClass, postfixForEachStatement, qualifier, scopeName, Declaration, allowShadowed, CodeOrigin.UserCode, BaseListTypes, NegateCondition, HasMatchingCloseParenInSameVirtualParent, false, false) && ConvertReference(ref code, Keywords.This, qualifier, typeArguments, Scope.ClassLevel, output, lines, ref lineIndex, ref start, ref position, ref end, false, out aborted, context))
        {
            return true;
        }
        return false;
    }
    public bool ConvertBaseCall(ref string code, ref int position, StringBuilder output, string nameOfParentClass, string scopeName, List<string> lines, ref int lineIndex, bool allowShadowed, out bool aborted, StatementContext context)
    {
        aborted = false;
        string qualifier;
        int start, end;
        string typeArguments;
        // A base call is handled only when the caller's parent class name equals this record's
        // owning class.
        if (NameOfParentClass == nameOfParentClass && ReferenceMatcher.TryGetReference(code, Keywords.Base, position, Declaration, out qualifier, out start, out end, out typeArguments) && ReferenceMatcher.IsMatchingReference(code, Keywords.Base, position, Scope.ClassLevel, Declaration.IsStatic, NameOfParentClass, PositionOfParentClass, postfixForEachStatement, qualifier, scopeName, Declaration, allowShadowed, CodeOrigin.UserCode, BaseListTypes, NegateCondition, HasMatchingCloseParenInSameVirtualParent, false, false) && ConvertReference(ref code, Keywords.Base, qualifier, typeArguments, Scope.ClassLevel, output, lines, ref lineIndex, ref start, ref position, ref end, false, out aborted, context))
        {
            return true;
        }
        return false;
    }
    public bool ConvertConstructorCall(ref string code, string name, int startAt, StringBuilder output, string scopeName, List<string> lines, ref int lineIndex, bool allowShadowed, out bool aborted, StatementContext context)
    {
        aborted = false;
        // Only constructors with a stored qualifier are handled; the search for the name begins at
        // startAt rather than at the start of the code.
        if (Declaration.IsConstructor && QualifierOfMethodCalled.Length > 0)
        {
            int position = TextSearch.IndexOfWord(code, name, startAt, true);
            string qualifier;
            int start, end;
            string typeArguments;
            if (ReferenceMatcher.TryGetReference(code, name, position, Declaration, out qualifier, out start, out end, out typeArguments) && ReferenceMatcher.IsMatchingReference(code, name, position, Scope.ClassLevel, Declaration.IsStatic, NameOfParentClass, PositionOfParentClass, postfixForEachStatement, qualifier, scopeName, Declaration, allowShadowed, CodeOrigin.UserCode, BaseListTypes, NegateCondition, HasMatchingCloseParenInSameVirtualParent, false, false) && ConvertReference(ref code, name, qualifier, typeArguments, Scope.ClassLevel, output, lines, ref lineIndex, ref start, ref position, ref end, false, out aborted, context))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Calls _g4190 on each parameter entry this record holds; a null or empty list is left as is.
    /// </summary>
    public void ResetParameters()
    {
        if (BaseListTypes == null || BaseListTypes.Count == 0)
        {
            return;
        }
        for (int index = 0; index < BaseListTypes.Count; index++)
        {
            BaseListTypes[index]._g4190();
        }
    }
    public void ResolveGenericReturnType()
    {
        // A non-negative _g734 index on the return type is resolved to a type name through the
        // visitor, and an empty result keeps the current converted type.
        if (ConvertedText._g4187._g734 > -1)
        {
            string resolvedType = CSharpCodeVisitor.Instance.GetTypeName(ConvertedText._g4187._g734);
            if (resolvedType.Length > 0)
            {
                string typeName, typeArguments, typeSuffix;
                ExpressionHelper.SplitType(resolvedType, out typeName, out typeArguments, out typeSuffix);
                // The resolved type replaces the converted type outright; the new value is built
                // with its conversion argument set to false and an empty type key.
                ConvertedText = new ConvertedText(typeName, typeArguments, typeSuffix, new TypeKey(), false, TypeFlags.None);
            }
        }
    }
}
