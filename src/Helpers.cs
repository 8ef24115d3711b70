/*
 * Shared lookup helpers for the conversion that choose language-specific rules from the App flags
 * and then ask project types before framework types. Type-name queries first strip generic
 * arguments, cutting at "(Of " for VB or calling GenericsHelper.RemoveGenericArguments for C#, and
 * pass the unqualified name along. Namespace and alias queries turn C++ "::" into ".". The static
 * constructor fills the object-method and clone-method name sets once, case-insensitive only for
 * VB. Other helpers classify enum usages, split .NET composite format items into their parts, and
 * push interface members into the implementing types held by ProjectTypes.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// These methods apply to both the CSharp and VB versions of this application.
/// </summary>
internal static class Helpers
{
    private static readonly HashSet<string> ObjectMethodNames;
    private static readonly HashSet<string> CloneMethodNames;

    /// <summary>
    /// Runs once before first use, so App.IsVB must already hold its final value; VB identifiers
    /// ignore case, so its sets use OrdinalIgnoreCase and "tostring" matches there but not in the
    /// C# sets.
    /// </summary>
    static Helpers()
    {
        if (App.IsVB)
        {
            ObjectMethodNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "GetType", "GetHashCode", "ToString", "ReferenceEquals", "Equals", "MemberwiseClone" };
            CloneMethodNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Clone", "GetObject", "MemberwiseClone" };
        }
        else
        {
            ObjectMethodNames = new HashSet<string> { "GetType", "GetHashCode", "ToString", "ReferenceEquals", "Equals", "MemberwiseClone" };
            CloneMethodNames = new HashSet<string> { "Clone", "GetObject", "MemberwiseClone" };
        }
    }

    /// <summary>
    /// Returns false when the enum name at position is the operand of typeof( or GetType(, when a
    /// Java forValue or valueOf follows it, or when the member after the dot is not called or
    /// indexed and is not one of the listed enum or object methods. Example: "x = Color.Red;" with
    /// name "Color" at 4 gives endPosition 9, accessor "Red" ending at 13, where ';' is neither '('
    /// nor '[', so the result is false.
    /// </summary>
    public static bool IsConvertibleEnumUsage(string line, string name, int position)
    {
        if (App.IsCSharp)
        {
            if (StringFunctions.EndsWith(StringFunctions.TrimTrailing(line.Substring(0, position)), "typeof("))
                return false;
        }
        else if (App.IsVB)
        {
            if (StringFunctions.EndsWith(StringFunctions.TrimTrailing(line.Substring(0, position)), "GetType("))
                return false;
        }

        int endPosition = position + name.Length;

        // The dot must be followed by at least one more character; a name that ends the line, or
        // ends it with a bare dot, returns true.
        if (endPosition + 1 < line.Length && line[endPosition] == '.')
        {
            string accessorMethodName = IdentifierParser.GetIdentifierAt(line, endPosition + 1);

            if (App.IsJava && (accessorMethodName == "forValue" || accessorMethodName == "valueOf"))
                return false;

            int accessorMethodEndPosition = endPosition + 1 + accessorMethodName.Length;

            // When the accessor runs to the end of the line this test fails and the usage counts
            // as convertible.
            if (accessorMethodEndPosition < line.Length && line[accessorMethodEndPosition] != '(' && line[accessorMethodEndPosition] != '[')
            {
                if (!App.IsJava || (accessorMethodName != "getValue" && accessorMethodName != "compareTo"))
                {
                    // appears it's just a reference to an enum value
                    if (accessorMethodName != "HasFlag" && accessorMethodName != "HasValue" && accessorMethodName != "CompareTo" && accessorMethodName != "Equals" && accessorMethodName != "GetHashCode" && accessorMethodName != "GetType" && accessorMethodName != "GetTypeCode" && accessorMethodName != "ToString")
                        return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Builds "qualifier.name", or just the name when qualifier is empty ("list" and "Add" give
    /// "list.Add"), then tries project delegate types, framework parameter types and framework
    /// element types in that order. Any exception from these lookups is swallowed and ends in null,
    /// the same result as finding nothing.
    /// </summary>
    public static List<ParameterTypeInfo> GetParameterTypes(string qualifier, int position, string name)
    {
        try
        {
            string memberName = (qualifier.Length > 0 ? qualifier + "." : "") + name;

            TypeDeclaration typeUsed = ProjectTypes.Instance.GetDelegateType(memberName, position);

            if (typeUsed != null)
                return typeUsed.ParameterTypes;

            if (FrameworkTypes.Instance.TryGetParameterTypes(memberName, position, out var parameterTypes))
                return parameterTypes;

            if (FrameworkTypes.Instance.TryGetElementTypes(memberName, position, out var elementTypes))
                return elementTypes;
        }
        catch { }

        return null;
    }

    /// <summary>
    /// The project answer wins over the framework answer; when neither knows the name, the out
    /// value is false and the method returns false, so callers must check the return value before
    /// trusting the out value.
    /// </summary>
    public static bool TryGetStringUsage(string name, out bool stringUsedResult)
    {
        if (ProjectTypes.Instance.TryGetStringUsage(name, out bool stringUsed))
        {
            stringUsedResult = stringUsed;
            return true;
        }

        if (FrameworkTypes.Instance.TryGetStringUsage(name, out bool stringUsedCS))
        {
            stringUsedResult = stringUsedCS;
            return true;
        }
        
        stringUsedResult = false;
        return false;
    }

    /// <summary>
    /// Language keywords are never reported as known types. Example: VB "List(Of Integer)" is cut
    /// to "List" before both lookups receive the full and the unqualified name.
    /// </summary>
    public static bool IsKnownType(string typeName, int position)
    {
		if (TypeKeywords.IsKeyword(typeName))
			return false;

        if (App.IsVB)
        {
            int genericArgumentPosition = StringFunctions.IndexOf(typeName, "(Of ");

            if (genericArgumentPosition > -1)
                typeName = typeName.Substring(0, genericArgumentPosition).TrimEnd(null);
        }
        else if (App.IsCSharp)
        {
            GenericsHelper.RemoveGenericArguments(ref typeName);
        }

        var unqualifiedName = NameFunctions.GetUnqualifiedName(typeName);

        if (ProjectTypes.Instance.IsKnownType(typeName, unqualifiedName, position))
            return true;
        
        if (FrameworkTypes.Instance.IsKnownType(typeName, unqualifiedName, position))
            return true;

        return false;
    }

    /// <summary>
    /// Uses the same generic-argument stripping as IsKnownType; returns the project's member list
    /// if there is one, else the framework's, else null.
    /// </summary>
    public static IReadOnlyList<ClassMember> GetClassMembers(string typeName, int position)
    {
        if (App.IsVB)
        {
            int genericParameterPosition = StringFunctions.IndexOf(typeName, "(Of ");

            if (genericParameterPosition > -1)
                typeName = typeName.Substring(0, genericParameterPosition).TrimEnd(null);
        }
        else if (App.IsCSharp)
        {
            GenericsHelper.RemoveGenericArguments(ref typeName);
        }

        var unqualifiedName = NameFunctions.GetUnqualifiedName(typeName);

        if (ProjectTypes.Instance.GetClassMembers(typeName, unqualifiedName, position) is IReadOnlyList<ClassMember> classMembers)
            return classMembers;

        if (FrameworkTypes.Instance.GetClassMembers(typeName, unqualifiedName, position) is IReadOnlyList<ClassMember> classMembersCS)
            return classMembersCS;

        return null;
    }

    /// <summary>
    /// Tries each clone method name followed by "()" at the line's last character position and
    /// stops at the first match.
    /// </summary>
    public static bool EndsWithCloneCall(string line)
    {
        foreach (string name in CloneMethodNames)
        {
            if (StringSearch.IsMatchAt(line, line.Length - 1, name + "()", false, true))
                return true;
        }

        return false;
    }

    public static bool IsCloneMethodName(string name)
    {
        return CloneMethodNames.Contains(name);
    }

    public static bool IsObjectMethodName(string name)
    {
        return ObjectMethodNames.Contains(name);
    }

    /// <summary>
    /// Matches exact strings only, so "Dictionary&lt;K, V&gt;" or "ConcurrentDictionary" return
    /// false; nameof yields the plain "IReadOnlyDictionary".
    /// </summary>
    public static bool IsDictionaryType(string typeName)
    {
        switch (typeName)
        {
            case "Dictionary":
            case "System.Collections.Generic.Dictionary":
            case nameof(IReadOnlyDictionary<int, int>):
            case "System.Collections.Generic.IReadOnlyDictionary":
            case "IDictionary":
            case "System.Collections.Generic.IDictionary":
            case "SortedDictionary":
            case "System.Collections.Generic.SortedDictionary":
                return true;
        }

        return false;
    }

    /// <summary>
    /// Example: C++ "std::chrono" becomes "std.chrono" before StandardNamespaces, then project and
    /// framework lookups, are checked.
    /// </summary>
    public static bool IsNamespace(string name)
    {
        if (App.IsCpp)
            name = name.Replace("::", ".");

        if (StandardNamespaces.Contains(name))
            return true;

        if (ProjectTypes.Instance.IsNamespace(name))
            return true;

        if (FrameworkTypes.Instance.IsNamespace(name))
            return true;

        return false;
    }

    public static bool IsAlias(string name)
    {
        if (App.IsCpp)
            name = name.Replace("::", ".");

        if (ProjectTypes.Instance.IsAlias(name))
            return true;

        if (FrameworkTypes.Instance.IsAlias(name))
            return true;

        return false;
    }

    /// <summary>
    /// When this returns true, target comes from whichever lookup matched, project first.
    /// </summary>
    public static bool IsAlias(string name, out string target)
    {
        if (App.IsCpp)
            name = name.Replace("::", ".");

        if (ProjectTypes.Instance.IsAlias(name, out target))
            return true;

        if (FrameworkTypes.Instance.IsAlias(name, out target))
            return true;

        return false;
    }

    /// <summary>
    /// Members are copied before ApplyTypeName runs on each, so changing them cannot disturb the
    /// list being iterated.
    /// </summary>
    public static void ApplyTypeNameToMembers(string typeName, string newTypeName, int position)
    {
        var classMembers = GetClassMembers(typeName, position).ToCopy();

        if (classMembers != null)
        {
            foreach (var classMember in classMembers)
                classMember.ApplyTypeName(newTypeName);
        }
    }

    /// <summary>
    /// Splits a composite format item body such as "0,-10:F2" in two passes. The first pass reads
    /// the leading index up to ',' (dropped) or ':' (kept, so the second pass sees it). The second
    /// pass reads '-' and digits as alignment, then after a colon takes one character as the
    /// specifier and following digits as precision. Traced: index 0, leftAligned, alignment "10",
    /// specifier 'F', precision "2".
    /// </summary>
    public static void ParseFormatItem(string formatItem, out bool notConvertible, out int index, out string alignment, out string precision, out bool leftAligned, out char formatSpecifier)
    {
        notConvertible = false;
        index = -1;
        alignment = "";
        precision = "";
        formatSpecifier = '\0';
        leftAligned = false;

        for (int i = 0; i < formatItem.Length; i++)
        {
            if (char.IsWhiteSpace(formatItem[i]))
                continue;
            else if (char.IsDigit(formatItem[i]))
            {
                // An item made only of the index, such as "3", ends here with index 3 and an empty
                // remainder, so the second pass does nothing.
                if (i == (formatItem.Length - 1))
                {
                    index = Conversions.ToInt32(formatItem.Substring(0, i + 1));
                    formatItem = formatItem.Remove(0, i + 1);
                    break;
                }
            }
            else if (formatItem[i] == ',')
            {
                index = Conversions.ToInt32(formatItem.Substring(0, i));
                formatItem = formatItem.Remove(0, i + 1);
                break;
            }
            else if(formatItem[i] == ':')
            {
                index = Conversions.ToInt32(formatItem.Substring(0, i));
                formatItem = formatItem.Remove(0, i);
                break;
            }
            else
                break;
        }

        bool justLooking = true, foundColons = false, foundNumber = false;

        for (int i = 0; i < formatItem.Length; i++)
        {
            if (char.IsWhiteSpace(formatItem[i]))
                continue;

            if (justLooking)
            {
                if (formatItem[i] == '-')
                {
                    leftAligned = true;
                    continue;
                }
                else if (char.IsDigit(formatItem[i]))
                {
                    alignment += formatItem[i];
                    continue;
                }

                // Falling through without continue lets the colon check below see this same
                // character.
                justLooking = false;
            }
            else if (foundNumber)
            {
                if (char.IsDigit(formatItem[i]))
                {
                    precision += formatItem[i];
                    continue;
                }

                foundNumber = false;
            }
            else if (foundColons)
            {
                // A run of zeros after the colon is treated as zero padding. Example: "1:000"
                // leaves ":000", so matchLength is 3 and the result is specifier 'd', alignment
                // "0", precision "3"; any other character after the first zero marks the item not
                // convertible.
                if (formatItem[i] == '0')
                {
                    if (StringSearch.ContainsOtherThan(formatItem.Substring(i), "0"))
                    {
                        notConvertible = true;
                        return;
                    }

                    int matchLength = formatItem.Length - i;

                    formatSpecifier = 'd';
                    alignment = "0";
                    precision = matchLength.ToString();
                    return;
                }

                foundColons = false;
                foundNumber = true;
                formatSpecifier = formatItem[i];
                continue;
            }

            if (formatItem[i] == ':')
                foundColons = true;
        }
    }

    /// <summary>
    /// Acts only while ProjectTypes.CurrentType is an interface whose name differs from newName. It
    /// finds the class named typeName at the declaration's name start (0 for an empty declaration),
    /// removes its references to the current interface name and then adds that interface's members
    /// back; the removal must come first.
    /// </summary>
    public static void AdjustInterfaceImplementations(string typeName, string newName, string declaration)
    {
        var interfaceInfo = ProjectTypes.Instance.CurrentType;

        if (interfaceInfo == null || interfaceInfo.Kind != DeclarationKind.InterfaceType)
            return;

        if (interfaceInfo.Name == newName)
            return; // no adjustment needed, the name was not changed

        int nameStartPosition = declaration.Length > 0 ? declaration.FindNameStart() : 0;

        var classInfo = ProjectTypes.Instance.FindType(typeName, nameStartPosition);

        if (classInfo == null)
            return;

        string endComment = LanguageSyntax.Instance.EndComment;
        string endQuotationMark = LanguageSyntax.Instance.EndQuotationMark;

        ProjectTypes.Instance.RemoveInterfaceReferences(classInfo.Key, endComment, endQuotationMark, interfaceInfo.Name);
        ProjectTypes.Instance.AddInterfaceMembers(classInfo.Key, null, interfaceInfo.Name, interfaceInfo.FullName, endQuotationMark, endComment);
    }

    public static void AddMembersToImplementingTypes(TypeDeclaration typeInfo)
    {
        if (typeInfo == null)
            return;

        if (typeInfo.Kind != DeclarationKind.InterfaceType)
            return;

        // Only the first implementing type receives its FollowingMemberNames; every later one gets
        // null.
        bool isFirstImplementingClass = true;

        foreach (var implementingClass in ProjectTypes.Instance.GetImplementingTypes(typeInfo))
        {
            IReadOnlyList<string> implementingInterfaceFollowingMemberNames;

            if (isFirstImplementingClass)
            {
                implementingInterfaceFollowingMemberNames = implementingClass.FollowingMemberNames;
                isFirstImplementingClass = false;
            }
            else
                implementingInterfaceFollowingMemberNames = null;

            string endComment = LanguageSyntax.Instance.EndComment;
            string endQuotationMark = LanguageSyntax.Instance.EndQuotationMark;

            ProjectTypes.Instance.AddInterfaceMembers(implementingClass.Key, implementingInterfaceFollowingMemberNames, typeInfo.Name, typeInfo.FullName, endQuotationMark, endComment);
        }
    }
}
