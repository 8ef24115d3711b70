/*
 * Holds one mapping from a .NET type name, in its full and short forms, to a Java type, and
 * rewrites type names with it. GetReplacement maps a single name, checking user-declared types and
 * using directives when the name is unqualified. ReplaceInLine rewrites every matching occurrence
 * in a line, the full name first and then the short name, and leaves alone occurrences followed by
 * '.'. In snippet mode each rewrite is also recorded as a required import. Generic entries match
 * only names directly followed by a type argument list.
 */
namespace RenmeRio;

internal sealed class TypeReplacement
{
    private readonly string shortName;
    private readonly string javaType;
    private readonly bool isGeneric;
    private readonly bool includeNonGenericCollections;
    private readonly string fullName;

    public TypeReplacement(string fullName, string shortName, string javaType, bool isGeneric, bool includeNonGenericCollections = false)
    {
        this.fullName = fullName;
        this.javaType = javaType;
        this.isGeneric = isGeneric;
        this.includeNonGenericCollections = includeNonGenericCollections;
        this.shortName = shortName;
    }

    /// <summary>
    /// A dotted name always maps to javaType, and an empty result means no replacement. An
    /// unqualified name maps to "" if it is a user type, and to javaType if the usings resolve it
    /// to fullName. With includeNonGenericCollections, a name that resolves under
    /// System.Collections instead gets javaType with System.Collections.Generic changed to
    /// System.Collections.
    /// </summary>
    public string GetReplacement(string typeName)
    {
        if (typeName.IndexOf('.') == -1)
        {
            if (TypeRegistry.Current.IsUserType(typeName))
                return "";

            if (Usings.ResolvesTo(typeName, fullName))
                return javaType;

            if (includeNonGenericCollections && Usings.ResolvesTo(typeName, "System.Collections." + typeName))
                return javaType.Replace("System.Collections.Generic", "System.Collections");

            return "";
        }
        return javaType;
    }

    public void ReplaceInLine(ref string line)
    {
        // An ordinal substring pre-check that returns early when neither form can be present,
        // since shortName is expected to occur within fullName.
        if (!line.Contains(shortName))
            return;

        string replacement = javaType;
        // An empty javaType leaves the line unchanged.
        if (replacement.Length == 0)
            return;

        if (isGeneric)
        {
            // "Name <" is first tightened to "Name<" so that the search below finds it.
            line = StringHelpers.ReplaceWord(line, fullName + " <", fullName + "<", true, true);
            int fullIndex = -1;
            while ((fullIndex = StringHelpers.IndexOfWord(line, fullName + "<", fullIndex + 1, true)) > -1)
            {
                if (App.CancelRequested)
                    return;

                int openIndex = line.IndexOf('<', fullIndex);
                // An occurrence is replaced only when its closing '>' is found and the next
                // non-whitespace character is not '.'. Only the name itself is replaced, and the
                // type arguments stay. For example, "Foo<int>.Bar" is left alone, while "Foo<int>
                // x" is rewritten.
                int closeIndex = Brackets.FindClosingAngleBracket(line, openIndex);
                if (closeIndex > -1)
                {
                    int nextIndex = closeIndex + 1;
                    if (nextIndex >= line.Length || StringHelpers.NextNonWhitespaceChar(line, nextIndex) != '.')
                    {
                        line = TextUtil.ReplaceAt(line, fullIndex, fullName.Length, replacement);
                        if (ConversionState.IsSnippet)
                            RequiredImports.Add(replacement);
                    }
                }
            }

            line = StringHelpers.ReplaceWord(line, shortName + " <", shortName + "<", true, true);
            int shortIndex = -1;
            while ((shortIndex = StringHelpers.IndexOfWord(line, shortName + "<", shortIndex + 1, true)) > -1)
            {
                if (App.CancelRequested)
                    return;

                int openIndex = line.IndexOf('<', shortIndex);
                int closeIndex = Brackets.FindClosingAngleBracket(line, openIndex);
                if (closeIndex > -1)
                {
                    int nextIndex = closeIndex + 1;
                    if (nextIndex >= line.Length || StringHelpers.NextNonWhitespaceChar(line, nextIndex) != '.')
                    {
                        // A short name that is a user-declared type stops all further rewriting in
                        // this line.
                        if (TypeRegistry.Current.IsUserType(shortName))
                            return;

                        // As in the non-generic branch, a name already qualified (the end of a
                        // replacement such as java.util.Stack) is skipped.
                        if (!Usings.IsQualifiedAt(line, shortIndex, shortName, false))
                        {
                            line = TextUtil.ReplaceAt(line, shortIndex, shortName.Length, replacement);
                            if (ConversionState.IsSnippet)
                                RequiredImports.Add(replacement);
                        }
                    }
                }
            }
        }
        else
        {
            int fullIndex = -1;
            while ((fullIndex = StringHelpers.IndexOfWord(line, fullName, fullIndex + 1, true)) > -1)
            {
                if (App.CancelRequested)
                    return;

                int nextIndex = fullIndex + fullName.Length;
                // A following '.' means the name is a qualifier or the target of a member access,
                // so it is kept.
                if (nextIndex >= line.Length || StringHelpers.NextNonWhitespaceChar(line, nextIndex) != '.')
                {
                    line = TextUtil.ReplaceAt(line, fullIndex, fullName.Length, replacement);
                    if (ConversionState.IsSnippet)
                        RequiredImports.Add(replacement);
                }
            }

            int shortIndex = -1;
            while ((shortIndex = StringHelpers.IndexOfWord(line, shortName, shortIndex + 1, true)) > -1)
            {
                if (App.CancelRequested)
                    return;

                int nextIndex = shortIndex + shortName.Length;
                if (nextIndex >= line.Length || StringHelpers.NextNonWhitespaceChar(line, nextIndex) != '.')
                {
                    // Same user-type test as in the generic branch. The break ends the short-name
                    // pass, which is the last step, so nothing more is rewritten.
                    if (TypeRegistry.Current.IsUserType(shortName))
                        break;

                    if (!Usings.IsQualifiedAt(line, shortIndex, shortName, false))
                    {
                        line = TextUtil.ReplaceAt(line, shortIndex, shortName.Length, replacement);
                        if (ConversionState.IsSnippet)
                            RequiredImports.Add(replacement);
                    }
                }
            }
        }
    }
}
