/// <summary>
/// This class converts C# enums to Java enums.
/// </summary>
internal class ConvertEnums
{
    /// <summary>
    /// Finishes the conversion of the current enum.
    /// </summary>
    /// <param name="csharpCode"> The C# code being converted. </param>
    /// <param name="convertedCode">
    /// The StringBuilder instance where the converted code is stored. </param>
    public void AfterConvert(string csharpCode, System.Text.StringBuilder convertedCode)
    {
        // Helper methods are added before the state is reset, since they need the enum name,
        // underlying type, flags mark and whether any value was assigned.
        EnumHelpers.AddEnumHelperMethods(convertedCode, csharpCode, _EnumName, _UnderlyingType, _ValueAssigned, _IsFlags);

        // Reset every piece of per-enum state so the next enum starts clean; member values of one
        // enum must not resolve references in another.
        _EnumName = "";
        _ValueAssigned = false;
        _LastValue = "";
        _MemberValues.Clear();
        _IsFlags = false;
        _UnderlyingType = "";
    }

    /// <summary>
    /// Converts the enum declaration.
    /// </summary>
    /// <param name="csharpCode"> The C# code being converted. </param>
    /// <param name="state"> The state of the current conversion. </param>
    /// <param name="attributes"> The attributes preceding the enum declaration. </param>
    public void BeforeConvert(ref string csharpCode, CodeConverter.ConversionState state, EnumAttributes attributes)
    {
        // The name is read before the modifiers and base type are rewritten, while the declaration
        // is still in its C# form.
        _EnumName = TypeDeclarations.GetDeclaredName(csharpCode);
        _IsFlags = attributes.IsFlags;
        _ValueAssigned = false;
        _LastValue = "";
        state.InEnum = true;

        EnumHelpers.AddEnumType(_EnumName);
        Declarations.ConvertModifiers(ref csharpCode, TypeConverter.Instance.DefaultAccess, true);

        // The underlying type follows the colon.
        int colon = csharpCode.IndexOf(':');
        // Everything after the colon is taken as the underlying type and cut off, because a Java
        // enum or class header has no base type in that position.
        if (colon > -1)
        {
            _UnderlyingType = csharpCode.Substring(colon + 1).Trim();
            TypeReferences.Record(_UnderlyingType);
            csharpCode = csharpCode.Substring(0, colon);
        }
        else
            _UnderlyingType = "";

        Declarations.ConvertEnumHeader(ref csharpCode);

        // A flags enum becomes a class of constants, since its members can be combined and Java
        // enum values cannot.
        if (_IsFlags)
            csharpCode = StringUtil.ReplaceWord(csharpCode, Keywords.Enum, Keywords.Class, false, true);

        // The enum block is pushed so that later lines are handled as members until its closing
        // brace.
        state.Blocks.Push(new CodeBlock(BlockType.EnumBlock, StringUtil.GetLeadingWhitespace(csharpCode)));

        string renamedEnum;
        // Renaming happens last, after the keyword swap, so only the declared name word is
        // replaced.
        if (KeywordConflicts.TryGetRenamedType(_EnumName, out renamedEnum))
            csharpCode = StringUtil.ReplaceWord(csharpCode, _EnumName, renamedEnum, false, true);
    }

    /// <summary>
    /// Converts a line of enum members.
    /// </summary>
    /// <param name="csharpCode"> The C# code being converted. </param>
    /// <param name="convertedCode">
    /// The StringBuilder instance where the converted code is stored. </param>
    /// <param name="lines"> All lines of the C# code. </param>
    /// <param name="lineIndex"> The index of the current line. </param>
    /// <param name="attributes"> The attributes preceding the current line. </param>
    /// <param name="comment"> The trailing comment of the line; emptied once written. </param>
    /// <param name="converted"> Set to true if the line held enum members. </param>
    public void ConvertEnumMembers(ref string csharpCode, System.Text.StringBuilder convertedCode, System.Collections.Generic.List<string> lines,
        int lineIndex, EnumAttributes attributes, ref string comment, out bool converted)
    {
        converted = false;
        // Blank lines and lone braces hold no members and leave converted false.
        if (csharpCode.Trim().Length > 0 && csharpCode.Trim() != "{" && csharpCode.Trim() != "}")
        {
            string leadingWhitespace = StringUtil.GetLeadingWhitespace(csharpCode);
            TypeReferences.Record(csharpCode);
            PendingLines.AppendTo(convertedCode);

            // Check if any member of the enum has an explicit value.
            bool hasValues = csharpCode.IndexOf('=') > -1;
            // With several members on one line and no '=' here, later lines up to the closing
            // brace are scanned; one explicit value anywhere means every member needs a value from
            // the start.
            if (!hasValues && CodeText.Contains(csharpCode, ','))
            {
                for (int i = lineIndex + 1; i < lines.Count; i++)
                {
                    if (lines[i].TrimStart().IndexOf('}') > -1)
                        break;

                    if (lines[i].IndexOf('=') > -1)
                    {
                        hasValues = true;
                        break;
                    }
                }
            }

            // The next code line starting with '}' marks this as the last member line, which must
            // end with ';' in a Java enum.
            int nextLine = Lines.GetNextCodeLineIndex(lines, lineIndex + 1, true);
            bool isLastLine = StringUtil.IsCharAt(lines[nextLine], 0, '}', true);

            bool cleaned;
            CodeCleanup.Clean(ref csharpCode, out cleaned);

            if (attributes.IsObsolete)
                convertedCode.Append("\r\n" + leadingWhitespace + "@Deprecated");

            // Members are split outside brackets so commas inside a value expression do not split
            // a member.
            string[] members = StringUtil.SplitOutsideBrackets(csharpCode, ',', false);
            for (int m = 0; m < members.Length; m++)
            {
                string member = members[m].Trim();
                if (member.Length == 0)
                    continue;

                if (CodeText.StartsWith(member, '['))
                {
                    EnumAttributes memberAttributes;
                    string attributeText;
                    Declarations.ExtractAttributes(ref member, out memberAttributes, out attributeText);

                    if (memberAttributes.IsObsolete)
                        convertedCode.Append("\r\n" + leadingWhitespace + "@Deprecated");

                    if (memberAttributes.OtherAttributes.Length > 0)
                    {
                        PendingLines.Add(Warnings.UnconvertedAttributes);
                        PendingLines.AppendTo(convertedCode);
                        PendingLines.Clear();
                    }
                }

                string name = Words.GetIdentifier(member, 0);
                string csharpName = name;
                string renamed;
                if (KeywordConflicts.TryGetRenamedMember(name, out renamed))
                    name = renamed;

                string javaMember;
                int equals = member.IndexOf('=');
                if (equals > -1)
                {
                    // The text after '=' becomes the running value that later members without an
                    // explicit value count up from.
                    _LastValue = member.Substring(equals + 1).TrimStart();

                    // Replace references to earlier members with their values.
                    foreach (string previous in _MemberValues.Keys)
                    {
                        // A value of the form "Previous + 1" is folded into the previous value
                        // plus one; for example after A = 5, B = A + 1 gives 6. Other references
                        // are replaced word by word with the earlier value.
                        if (_LastValue == previous + " + 1" || _LastValue == previous + "+1")
                            _LastValue = NumericLiterals.AddOne(_MemberValues[previous]);
                        else
                            _LastValue = StringUtil.ReplaceWord(_LastValue, previous, _MemberValues[previous], true, true);
                    }

                    Declarations.ConvertValueExpression(ref _LastValue);

                    if (_IsFlags)
                        javaMember = "public static final " + _EnumName + " " + name + " = new " + _EnumName + "(" + _LastValue + ")";
                    else
                    {
                        // A declared underlying type is applied as a cast so the Java constructor
                        // argument has the intended width.
                        if (_UnderlyingType.Length > 0)
                        {
                            CastConverter castConverter = new CastConverter(_UnderlyingType, "", "");
                            castConverter.Convert(ref _LastValue, "", true, false);
                        }
                        javaMember = name + "(" + _LastValue + ")";
                    }

                    _ValueAssigned = true;
                }
                else if (hasValues && !_ValueAssigned)
                {
                    _LastValue = "0";
                    javaMember = name + "(0)";
                    _ValueAssigned = true;
                }
                else if (_LastValue.Length > 0)
                {
                    string nextValue = NumericLiterals.AddOne(_LastValue);
                    javaMember = name + "(" + nextValue + ")";
                    _LastValue = nextValue;
                }
                else
                    javaMember = name;

                // Flag constants are always fields with a value; members without an explicit value
                // count up from zero, as in C#.
                if (_IsFlags && equals == -1)
                {
                    if (_LastValue.Length == 0)
                        _LastValue = "0";
                    javaMember = "public static final " + _EnumName + " " + name + " = new " + _EnumName + "(" + _LastValue + ")";
                    _ValueAssigned = true;
                }

                // Only the first value for a C# name is kept, so a repeated name never throws and
                // later references resolve to the first value.
                if (!_MemberValues.ContainsKey(csharpName))
                    _MemberValues.Add(csharpName, _LastValue);

                // Casing is converted on the whole member text, including its value, after the
                // value is resolved, so lookups in _MemberValues still use the C# names.
                if (KeywordConflicts.NamingConvention != NamingConventionType.None)
                {
                    int position = -1;
                    bool found;
                    IdentifierCasing.Instance.ConvertIdentifiers(ref javaMember, false, "", null, null, ref position, false, out found, null, null);
                    IdentifierCasing.Instance.ConvertEnumMember(ref javaMember, _EnumName);
                }

                // Flag constants are separate field declarations that each end in ';'; enum
                // constants are separated by commas, and the last one on the line has none.
                if (_IsFlags)
                    convertedCode.Append("\r\n" + leadingWhitespace + javaMember + ";");
                else if (m < members.Length - 1)
                    convertedCode.Append("\r\n" + leadingWhitespace + javaMember + ",");
                else
                    convertedCode.Append("\r\n" + leadingWhitespace + javaMember);
            }

            // The closing ';' separates the constants from any helper members added later in the
            // Java enum body.
            if (isLastLine && !_IsFlags)
                convertedCode.Append(";");

            // The trailing comment is written once, after all members, and cleared so the caller
            // does not write it again.
            if (comment.Length > 0)
            {
                convertedCode.Append(" " + Comments.LineComment + comment);
                comment = "";
            }

            converted = true;
        }
    }

    /// <summary>
    /// The name of the enum being converted.
    /// </summary>
    string _EnumName = "";

    /// <summary>
    /// The underlying type of the enum, or empty if none is declared.
    /// </summary>
    string _UnderlyingType = "";

    // The values of the members converted so far, keyed by their C# names.
    readonly System.Collections.Generic.Dictionary<string, string> _MemberValues =
        new System.Collections.Generic.Dictionary<string, string>();

    /// <summary>
    /// The value of the last converted member.
    /// </summary>
    string _LastValue = "";

    /// <summary>
    /// True once a member of the enum has been given a value.
    /// </summary>
    bool _ValueAssigned = false;

    /// <summary>
    /// True if the enum has the Flags attribute.
    /// </summary>
    bool _IsFlags = false;
}
