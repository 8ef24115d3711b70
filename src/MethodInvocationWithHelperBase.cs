/*
 * Rewrites references to a member reached through a variable in C# source text, including calls
 * written with ".Invoke" and indexed forms such as "name[i]". The constructor builds a Variable
 * from the variable's namespace, type and name. Only when that Variable reports a generic
 * containing method does it also build a helper MethodInvocationBase for the qualified and
 * ".Invoke" forms. The public handler methods pick a NameScope and call
 * HandleMethodWithoutQualifiedName, which visits each occurrence of Name, lets Variable rewrite
 * it, then swaps in Invoker or adds a qualifying prefix. fileText and lengthOffset are passed by
 * ref through every step, so each step sees the text as earlier steps left it.
 */
using System.Collections.Generic;
using System.Text;

internal class MethodInvocationWithHelperBase : MemberConversionBase
{
    /// <summary>
    /// Null unless the Variable reported a generic containing method; every qualified-name path
    /// checks it and does nothing when it is null.
    /// </summary>
    private readonly MethodInvocationBase helperMethodInvocationHandler;
    public readonly bool IsAlwaysAccessible;

    /// <summary>
    /// Replaced wholesale by SetMethodInvocationHandlerModifiedJavaName when a renamed Java name
    /// matches its full name.
    /// </summary>
    public Variable Variable { get; private set; }

    public InvocationTarget InvocationTarget { get; private set; }

    /// <summary>
    /// Text written over Name at each converted reference; when empty, Name is kept and only a
    /// prefix may be added.
    /// </summary>
    public string Invoker { get; private set; }

    public MethodInvocationWithHelperBase(string name, bool isStatic, string typeName, string namespaceName, bool isPrivate, string variableNamespace, string variableTypeName, string variableName, bool isProtected, bool isAlwaysAccessible, bool isInternal, bool isPublic, int parameterCount, bool isArray, string invoker, InvocationTarget invocationTarget, ConversionIssueTracker issueTracker) : base(name, isStatic, isPublic, isProtected, isPrivate, isInternal, typeName, namespaceName, parameterCount)
    {
        this.IsAlwaysAccessible = isAlwaysAccessible;
        this.InvocationTarget = invocationTarget;
        this.Invoker = invoker;
        // Built before the generic check below because that check queries this Variable.
        this.Variable = new Variable(variableNamespace, variableTypeName, variableName, new NamespaceNameSimplifier(variableNamespace, variableTypeName), isArray, issueTracker);
        MethodDetailWithGenInfo method;
        if (this.Variable.TryGetGenericContainingMethod(out method))
        {
            // The helper copies ContainsRefKeyword, IsExternal, IsGeneric and HasNoArgs from the
            // found method, keeps the same invoker and array flag, and is given
            // InvocationTarget.None.
            this.helperMethodInvocationHandler = new MethodInvocationBase(this.Name, typeName, namespaceName, variableNamespace, variableTypeName, variableName, false, isPrivate, isInternal, false, method.ContainsRefKeyword, false, false, false, false, method.IsExternal, method.IsGeneric, method.HasNoArgs, false, invoker, InvocationTarget.None, false, false, false, false, isArray);
        }
    }
    /// <summary>
    /// Casts the base Original, so it throws if that object is of another type.
    /// </summary>
    public new MethodInvocationWithHelperBase Original => (MethodInvocationWithHelperBase)base.Original;
    public void ClearInvoker()
    {
        // With Invoker empty, HandleCommentsFound stops replacing Name and only decides whether a
        // prefix is needed.
        this.Invoker = "";
    }

    public void SetInvokerForInvocationTarget(InvocationTarget newInvoker)
    {
        this.InvocationTarget = newInvoker;
        // The new invoker is this member's own Name run through ConvertName with
        // NameConversion.None, so later references are rewritten to that form.
        this.Invoker = Options.Instance.ConvertName(this.Name, NameConversion.None);
    }

    public override bool ConvertFile(string fileText, bool fileHasByteOrderMark, out string originalFileText, out string convertedFileText, out string errorComment, bool treatAsCS = false)
    {
        // Whole-file conversion is handled entirely by the Variable.
        return this.Variable.ConvertFile(fileText, fileHasByteOrderMark, out originalFileText, out convertedFileText, out errorComment, treatAsCS);
    }

    public override bool ConvertSnippet(string fileText, out string error, out string originalText, out string convertedText, bool treatAsCS = false)
    {
        return this.Variable.ConvertSnippet(fileText, out error, out originalText, out convertedText, treatAsCS);
    }

    /// <summary>
    /// Scans every non-simplified occurrence of Name, converts each one that TypeConverted accepts,
    /// and finishes with one pass over the qualified forms through the helper.
    /// </summary>
    private void HandleMethodWithoutQualifiedName(ref string fileText, NameScope scopeToUse, StringBuilder convertedFile, List<string> typesFound, int index, ref int lengthOffset, string fileName, bool isDeclaration, out bool continueOuter, Dictionary<string, int> commentRecord, Dictionary<string, int> convertedCommentRecord, bool prefixWithInstance)
    {
        continueOuter = false;
        int indexOf = -1;
        // Each search starts one past the last hit; HandleCommentsFound moves indexOf past any
        // inserted prefix, so the same spot is not matched twice.
        while ((indexOf = CodeTextHelper.IndexOfNonSimplified(fileText, Name, indexOf + 1, false, true)) > -1)
        {
            // A cancelled conversion returns at once and also skips the qualified pass below.
            if (App.conversionCanceled)
            {
                return;
            }
            string originalName;
            int variableOriginalStart;
            int variableOriginalEnd;
            if (CSharpToJavaConverter.TypeConverted(fileText, Name, indexOf, scopeToUse, IsStatic, IsPrivate, IsInternal, IsProtected, out originalName, fileName, out variableOriginalStart, out variableOriginalEnd, isDeclaration, CodeOrigin.UserCode, false))
            {
                HandleCommentsFound(ref fileText, originalName, convertedFile, typesFound, ref lengthOffset, ref variableOriginalStart, ref indexOf, ref variableOriginalEnd, out continueOuter);
                // A continueOuter from the Variable ends this member's work, including the
                // qualified pass.
                if (continueOuter)
                {
                    return;
                }
                // Only a class-level reference with no original qualifier, other than the two
                // special names, that still stands alone (not inside an identifier or call) is
                // qualified; the length test guards against text that shrank.
                if (originalName.Length == 0 && scopeToUse == NameScope.ClassLevel && Name != SpecialNames.FirstUnqualified && Name != SpecialNames.SecondUnqualified && indexOf < fileText.Length && CodeTextHelper.IsNotPartOfIdentifierNorMethodCall(fileText, indexOf, Name, false, true, true))
                {
                    ConversionContext.Current.MakeThisQualifiedReference(ref fileText, indexOf, fileName, prefixWithInstance, convertedFile, typesFound, index, ref lengthOffset, isDeclaration, commentRecord, convertedCommentRecord);
                }
            }
        }
        // Runs once, after all unqualified occurrences have been handled.
        if (this.helperMethodInvocationHandler != null)
        {
            this.HandleMethodWithQualifiedName(ref fileText, scopeToUse, fileName, isDeclaration, convertedFile, typesFound, index, ref lengthOffset, commentRecord, convertedCommentRecord);
        }
    }

    /// <summary>
    /// Tries Name + ".Invoke" first and the bare Name only when that is not handled. For an indexed
    /// variable, the first "Name[...]" is swapped for a temporary identifier so the helper sees a
    /// plain name. For example, "list[i + 1].Invoke(x)" becomes "listIndexedTemp.Invoke(x)" and is
    /// restored afterwards.
    /// </summary>
    private void HandleMethodWithQualifiedName(ref string fileText, NameScope scopeToUse, string fileName, bool isDeclaration, StringBuilder convertedFile, List<string> typesFound, int index, ref int lengthOffset, Dictionary<string, int> commentRecord, Dictionary<string, int> convertedCommentRecord)
    {
        if (this.helperMethodInvocationHandler != null)
        {
            string tempName = "";
            string original = "";
            try
            {
                string invokedName = Name;
                bool handled;
                if (Variable.IsIndexed)
                {
                    int indexerStart = CodeTextHelper.IndexOfNonSimplified(fileText, Name + "[", 0, false, true);
                    if (indexerStart > -1)
                    {
                        int bracketStart = fileText.IndexOf('[', indexerStart);
                        // A missing matching close bracket leaves the text untouched and the plain
                        // Name is used.
                        int matchingInvocationEnd = BracketMatcher.FindMatchingClose(fileText, bracketStart);
                        if (matchingInvocationEnd > -1)
                        {
                            tempName = Name + "IndexedTemp";
                            // The length 1 + end - start keeps the closing bracket in the saved
                            // text.
                            original = fileText.Substring(indexerStart, 1 + matchingInvocationEnd - indexerStart);
                            invokedName = tempName;
                            fileText = CodeTextHelper.Replace(fileText, indexerStart, original.Length, tempName);
                        }
                    }
                }
                this.helperMethodInvocationHandler.HandleMethodWithQualifiedName(ref fileText, invokedName + ".Invoke", scopeToUse, fileName, false, isDeclaration, convertedFile, typesFound, index, ref lengthOffset, commentRecord, convertedCommentRecord, out handled, true, null);
                if (handled)
                {
                    return;
                }
                this.helperMethodInvocationHandler.HandleMethodWithQualifiedName(ref fileText, invokedName, scopeToUse, fileName, false, isDeclaration, convertedFile, typesFound, index, ref lengthOffset, commentRecord, convertedCommentRecord, out handled, true, null);
            }
            finally
            {
                // Restores the indexed text even after an early return or exception; tempName is
                // non-empty only when the swap was made.
                if (tempName.Length > 0)
                {
                     fileText = CodeTextHelper.Replace(fileText, tempName, original, false, false, true);
                }
            }
        }
    }

    /// <summary>
    /// Lets the Variable rewrite the reference, then shifts indexOf by however far the variable
    /// start moved. If the name still stands alone, it writes Invoker over it and may insert a type
    /// or Keywords.This prefix so that a local of the same name does not capture it.
    /// </summary>
    private void HandleCommentsFound(ref string fileText, string qualifier, StringBuilder convertedFile, List<string> typesFound, ref int lengthOffset, ref int variableOriginalStart, ref int indexOf, ref int variableOriginalEnd, out bool continueOuter)
    {
        int originalStart = variableOriginalStart;
        this.Variable.ConvertReference(ref fileText, qualifier, false, ref variableOriginalStart, ref variableOriginalEnd, "", IsStatic, typesFound, ref lengthOffset, convertedFile, out continueOuter);
        if (continueOuter)
        {
            return;
        }
        // For example, if the Variable moved its start from 10 to 14, indexOf moves four places to
        // stay on the name.
        indexOf = indexOf + (variableOriginalStart - originalStart);
        if (indexOf < fileText.Length && CodeTextHelper.IsNotPartOfIdentifierNorMethodCall(fileText, indexOf, Name, false, true, true))
        {
            string prefix = "";
            if (this.Invoker.Length > 0)
            {
                // A prefix is considered only for a member that can be qualified and that had no
                // original qualifier.
                if (CanBeQualified && qualifier.Length == 0)
                {
                    // A prefix is needed when a local conflicts with Invoker, or when
                    // ConflictsWithLocal reports a conflict for Name given Invoker.
                    if (ConversionContext.Current.ConflictsWithLocal(this.Invoker) || ConversionContext.Current.ConflictsWithLocal(Name, this.Invoker))
                    {
                        // Static members are prefixed with the containing type name; instance
                        // members get Keywords.This.
                        if (IsStatic)
                        {
                            prefix = ContainingTypeName;
                        }
                        else
                        {
                            prefix = Keywords.This;
                        }
                    }
                }
                // The name is replaced before the prefix is inserted, so the prefix lands in front
                // of the invoker text.
                fileText = CodeTextHelper.Replace(fileText, indexOf, Name.Length, this.Invoker);
            }
            else if (CanBeQualified && qualifier.Length == 0 && ConversionContext.Current.IsHiddenByLocal(Name))
            {
                if (IsStatic)
                {
                    prefix = ContainingTypeName;
                }
                else
                {
                    prefix = Keywords.This;
                }
            }
            if (prefix.Length > 0)
            {
                fileText = fileText.Insert(indexOf, prefix + ".");
                // Moves indexOf past the inserted text; a prefix "Outer" advances it by six.
                indexOf = indexOf + (prefix + ".").Length;
            }
        }
    }

    /// <summary>
    /// Handles a global reference at index, but only when the member has a containing type. The
    /// plain converted form is tried first, then the helper forms. It returns true once either one
    /// claims the reference, even if continueOuter was set, so callers must also check
    /// continueOuter.
    /// </summary>
    public bool TryConvertGlobalReference(ref string fileText, ref int index, string fileName, StringBuilder convertedFile, List<string> typesFound, ref int lengthOffset, bool isDeclaration, out bool continueOuter, Dictionary<string, int> commentRecord, Dictionary<string, int> convertedCommentRecord)
    {
        continueOuter = false;
        if (ContainingTypeName.Length > 0)
        {
            string originalName;
            int variableOriginalStart;
            int variableOriginalEnd;
            if (CSharpToJavaConverter.TypeConverted(fileText, Name, index, NameScope.Global, IsStatic, IsPrivate, IsInternal, IsProtected, out originalName, fileName, out variableOriginalStart, out variableOriginalEnd, isDeclaration, CodeOrigin.UserCode, false))
            {
                HandleCommentsFound(ref fileText, originalName, convertedFile, typesFound, ref lengthOffset, ref variableOriginalStart, ref index, ref variableOriginalEnd, out continueOuter);
                return true;
            }
            if (this.helperMethodInvocationHandler != null && HandleHelperInvocation(ref fileText, NameScope.Global, fileName, isDeclaration, convertedFile, typesFound, ref lengthOffset, commentRecord, convertedCommentRecord, ref index, out continueOuter))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The ".Invoke" form takes priority. The bare Name is tried only when the ".Invoke" form is
    /// not recognised at all, so a recognised ".Invoke" that the helper declines returns false
    /// without trying the bare name.
    /// </summary>
    private bool HandleHelperInvocation(ref string fileText, NameScope scopeToUse, string fileName, bool isDeclaration, StringBuilder convertedFile, List<string> typesFound, ref int lengthOffset, Dictionary<string, int> commentRecord, Dictionary<string, int> convertedCommentRecord, ref int index, out bool continueOuter)
    {
        continueOuter = false;
        if (this.helperMethodInvocationHandler != null)
        {
            int start;
            int end;
            string qualifier;
            string originalQualifier;
            if (CSharpToJavaConverter.QualifiedTypeConverted(fileText, Name + ".Invoke", index, scopeToUse, IsStatic, IsPrivate, IsInternal, IsProtected, out qualifier, out originalQualifier, fileName, out start, out end, this.helperMethodInvocationHandler.ParameterInfo, isDeclaration, CodeOrigin.UserCode, null, false, false))
            {
                if (this.helperMethodInvocationHandler.HandleFoundReference(ref fileText, Name + ".Invoke", qualifier, originalQualifier, scopeToUse, convertedFile, typesFound, ref lengthOffset, commentRecord, convertedCommentRecord, ref start, ref index, ref end, true, out continueOuter, null))
                {
                    return true;
                }
            }
            else
            {
                if (CSharpToJavaConverter.QualifiedTypeConverted(fileText, Name, index, scopeToUse, IsStatic, IsPrivate, IsInternal, IsProtected, out qualifier, out originalQualifier, fileName, out start, out end, this.helperMethodInvocationHandler.ParameterInfo, isDeclaration, CodeOrigin.UserCode, null, false, false) && this.helperMethodInvocationHandler.HandleFoundReference(ref fileText, Name, qualifier, originalQualifier, scopeToUse, convertedFile, typesFound, ref lengthOffset, commentRecord, convertedCommentRecord, ref start, ref index, ref end, true, out continueOuter, null))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Handles method calls w/o a class or namespace name.
    /// </summary>
    public void MethodInvocationHandlerUnqualifiedName(ref string fileText, bool isClassDeclaration, string replaceNameWith, StringBuilder convertedFile, List<string> typesFound, int index, ref int lengthOffset, bool isDeclaration, out bool continueOuter, Dictionary<string, int> commentRecord, Dictionary<string, int> convertedCommentRecord)
    {
        continueOuter = false;
        // The cheap presence check avoids the full scan when Name does not occur.
        if (CodeTextHelper.IndexOfNonSimplified(fileText, Name, 0, false, true) > -1)
        {
            // In a class declaration, a member named Keywords.Reserved is left unconverted.
            if (isClassDeclaration && Name == Keywords.Reserved)
            {
                return;
            }
            this.HandleMethodWithoutQualifiedName(ref fileText, NameScope.ClassLevel, convertedFile, typesFound, index, ref lengthOffset, replaceNameWith, isDeclaration, out continueOuter, commentRecord, convertedCommentRecord, isClassDeclaration);
        }
    }

    /// <summary>
    /// Handles method calls w/o a class or namespace name.
    /// </summary>
    public void MethodInvocationHandler(ref string fileText, bool isClassDeclaration, string orgName, string replaceNameWith, StringBuilder convertedFile, List<string> typesFound, int index, ref int lengthOffset, bool isDeclaration, out bool continueOuter, Dictionary<string, int> commentRecord, Dictionary<string, int> convertedCommentRecord)
    {
        continueOuter = false;
        // Static members use class-level scope and pass orgName in the fileName position.
        // Non-static members are handled only if global or imported, using global scope and
        // replaceNameWith; any other member is left alone.
        if (IsStatic)
        {
            if (CodeTextHelper.IndexOfNonSimplified(fileText, Name, 0, false, true) > -1)
            {
                if (isClassDeclaration && Name == Keywords.Reserved)
                {
                    return;
                }
                this.HandleMethodWithoutQualifiedName(ref fileText, NameScope.ClassLevel, convertedFile, typesFound, index, ref lengthOffset, orgName, isDeclaration, out continueOuter, commentRecord, convertedCommentRecord, isClassDeclaration);
                return;
            }
        }
        else if (IsGlobal || IsImported)
        {
            if (CodeTextHelper.IndexOfNonSimplified(fileText, Name, 0, false, true) > -1)
            {
                if (isClassDeclaration && Name == Keywords.Reserved)
                {
                    return;
                }
                this.HandleMethodWithoutQualifiedName(ref fileText, NameScope.Global, convertedFile, typesFound, index, ref lengthOffset, replaceNameWith, isDeclaration, out continueOuter, commentRecord, convertedCommentRecord, isClassDeclaration);
            }
        }
    }

    /// <summary>
    /// Same scan with local scope and no Keywords.Reserved check.
    /// </summary>
    public void MethodInvocationHandlerUnqualifiedLocalScopeName(ref string fileText, bool isClassDeclaration, string replaceNameWith, StringBuilder convertedFile, List<string> typesFound, int index, ref int lengthOffset, bool isDeclaration, out bool continueOuter, Dictionary<string, int> commentRecord, Dictionary<string, int> convertedCommentRecord)
    {
        continueOuter = false;
        if (CodeTextHelper.IndexOfNonSimplified(fileText, Name, 0, false, true) > -1)
        {
            this.HandleMethodWithoutQualifiedName(ref fileText, NameScope.Local, convertedFile, typesFound, index, ref lengthOffset, replaceNameWith, isDeclaration, out continueOuter, commentRecord, convertedCommentRecord, isClassDeclaration);
        }
    }

    public void SetMethodInvocationHandlerModifiedJavaName(List<string> originalNames, List<string> modifiedNames)
    {
        // The lists are matched by position; null lists or unequal counts change nothing.
        if (originalNames != null && modifiedNames != null && originalNames.Count == modifiedNames.Count)
        {
            for (int i = 0; i < originalNames.Count; i++)
            {
                // Only the first match is used; the helper handler is not rebuilt for the new
                // name.
                if (Variable.FullName == originalNames[i])
                {
                    string namespaceName;
                    string typeName;
                    string memberName;
                    CommonConverter.SplitName(modifiedNames[i], out namespaceName, out typeName, out memberName);
                    // The new Variable uses a default simplifier, a false array flag and
                    // ConversionIssueTracker.None, whatever the original had.
                    this.Variable = new Variable(namespaceName, typeName, memberName, new NamespaceNameSimplifier(), false, ConversionIssueTracker.None);
                    return;
                }
            }
        }
    }
}
