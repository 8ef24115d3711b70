/*
 * Holds the state of one block for a converter that rewrites source lines. It also turns a switch
 * statement into an if/else-if chain when switching on strings is not allowed. GetSwitchInfo runs
 * on the switch line: it may record an enum type name, stores the compared expression or a temp
 * variable holding it, blanks the switch line and marks its opening brace as ignore.
 * GetSwitchBlockInfo then rewrites each case line and GetElseInfo produces the final else branch.
 * Both edit nextLine by ref, append closing braces to sb and overwrite consumed arrayLines entries
 * with "ignore".
 */
using System.Collections.Generic;

internal class TypeDefinitionBlockInfo {
	/// <summary>
	/// True from GetSwitchInfo until the first branch is emitted; while set, the next branch opens
	/// with if instead of closing the previous branch and opening else if.
	/// </summary>
	private bool isBeginningWithLoopLabel;

	public readonly string Whitespace;

	public BlockType BlockType { get; private set; }

	public bool IsSwitch { get; private set; }

	public BlockState State { get; private set; }

	/// <summary>
	/// Left-hand side of every generated == comparison: either the switch expression itself or the
	/// name of the temp variable it was assigned to.
	/// </summary>
	private string _switchBlockString = "";

	/// <summary>
	/// Type name found in the switch expression; while non-empty, case lines take the enum path of
	/// GetSwitchBlockInfo, which returns before any if/else conversion.
	/// </summary>
	private string enumName = "";

	private string attributes = "";

    /// <summary>
    /// Text written ahead of the header when the block is popped; it stays empty for the
    /// constructors without attributes, so PendingHeader.AppendTo can test Length directly.
    /// </summary>
    public string Attributes
    {
        get
        {
            return attributes;
        }
        private set
        {
            attributes = value;
        }
    }

    public TypeDefinitionBlockInfo(BlockType blockType, string whitespace)
    {
        this.BlockType = blockType;
        this.State = BlockState.HeaderState;

        this.Whitespace = whitespace;
    }

    public TypeDefinitionBlockInfo(BlockType blockType, string whitespace, string attributes)
    {
        this.BlockType = blockType;
        this.State = BlockState.HeaderState;

        this.Whitespace = whitespace;

        this.Attributes = attributes;
    }

    /// <summary>
    /// Lets the caller choose the starting state instead of HeaderState.
    /// </summary>
    public TypeDefinitionBlockInfo(BlockType blockType, BlockState state, string whitespace)
    {
        this.BlockType = blockType;
        this.State = state;

        this.Whitespace = whitespace;
    }

    /// <summary>
    /// Shallow copy via MemberwiseClone, so the switch progress flag and stored expression are
    /// duplicated as they stand at the moment of copying.
    /// </summary>
    public TypeDefinitionBlockInfo Copy
    {
        get
        {
            return (TypeDefinitionBlockInfo)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Marks the block as waiting for its closing brace; PopStackBlockInfo reports only blocks in
    /// this state when asked for type definitions only.
    /// </summary>
    public void SetDelayedRemoveModifiers()
    {
        this.State = BlockState.WaitingForClosingBrace;
    }

    /// <summary>
    /// Only an ElseIfBlock changes, becoming ElseBlock; any other block type is left as is.
    /// </summary>
    public void SetElseIfBlock()
    {
        if (this.BlockType == BlockType.ElseIfBlock)
        {
            this.BlockType = BlockType.ElseBlock;
        }
    }

    /// <summary>
    /// Rewrites one case line. With an enum name it strips the enum's qualifiers and may add mapped
    /// case labels while keeping the switch; otherwise, for a converted switch, it builds one if or
    /// else if condition from this case and any case lines directly after it. isSwitchBlock is true
    /// only on the enum path, and a cancellation check can return midway with nextLine partly
    /// rewritten.
    /// </summary>
    public void GetSwitchBlockInfo(ref string nextLine, System.Text.StringBuilder sb, List<string> arrayLines, int index, ref bool getNextLine, out bool isSwitchBlock)
    {
        isSwitchBlock = false;

        if (this.enumName.Length > 0)
        {
            int caseIndex;
            string caseConstant, caseConstantReplacement;

            List<string> information;

            //Replace all instances of the Enum's simple name, followed by dot, with nothing
            nextLine = StringFuncs.Replace(nextLine, this.enumName + ".", "", true, true);

            int testIndex = -1;

            //Also replace each shorter trailing part of the Enum's name, followed by dot, with nothing
            while ((testIndex = this.enumName.IndexOf('.', testIndex + 1)) > -1)
            {
                if (App.BailoutDueToProgressBarCancellation)
                {
                    return;
                }

                // For enumName A.B.C the loop strips B.C. and then C., after A.B.C. was already
                // removed above.
                string outerClass_ = this.enumName.Substring(testIndex + 1);

                nextLine = StringFuncs.Replace(nextLine, outerClass_ + ".", "", true, true);
            }

            // Assumes the line contains the case keyword; the constant is the text after it with
            // the colon and trailing spaces trimmed, so case Red: gives Red.
            caseIndex = SearchFuncs.IndexOf(nextLine, ConstantsCore.CaseStatement);
            caseConstant = nextLine.Substring(caseIndex + ConstantsCore.CaseStatement.Length).Trim().TrimEnd(new char[] {':', ' '});

            // A constant with a known replacement is renamed in the line, but the enum map lookup
            // below still uses the original name.
            if (EnumFuncs.TryReplaceEnumOrPrefix(caseConstant, out caseConstantReplacement))
            {
                nextLine = StringFuncs.Replace(nextLine, caseConstant, caseConstantReplacement, true, true);
            }

            // Mapped constants are appended as extra case labels at this line's indentation, each
            // renamed the same way; a null map adds nothing.
            information = EnumMap.Current.GetEnumMap(this.enumName, caseConstant);
            if (information != null)
            {
                string whitespace = StringFuncs.GetWhiteSpaceBefore(nextLine);
                foreach (string enumLine in information)
                {
                    string enumConstant = enumLine;
                    string enumConstantReplacement;
                    if (EnumFuncs.TryReplaceEnumOrPrefix(enumConstant, out enumConstantReplacement))
                    {
                        enumConstant = enumConstantReplacement;
                    }

                    sb.Append("\r\n" + whitespace + ConstantsCore.CaseStatement + " " + enumConstant + ":");
                }
            }

            isSwitchBlock = true;
            return;
        }

        if (this.IsSwitch)
        {
            Switch.NotifyOfSwitchStatementType();

            string startBrace;

            // The first branch opens with if; each later one first closes the previous branch with
            // a brace in sb and then opens else if.
            if (this.isBeginningWithLoopLabel)
            {
                startBrace = ConstantsCore.IfKeyword;
                this.isBeginningWithLoopLabel = false;
            }
            else
            {
                sb.Append("\r\n" + this.Whitespace + "}");
                startBrace = ConstantsCore.ElseIfKeyword;
            }

            int caseIndex = SearchFuncs.IndexOf(nextLine, ConstantsCore.CaseStatement);
            string caseCondOnly = nextLine.Substring(caseIndex + ConstantsCore.CaseStatement.Length).Trim();
            string firstCaseComment;
            // The comment is stripped before trimming so that a colon followed by a comment still
            // ends up at the end and gets trimmed.
            SourceLineFuncs.StripLineComment(ref caseCondOnly, out firstCaseComment);
            caseCondOnly = caseCondOnly.TrimEnd(new char[] {':', ' '});

            // Example: expression s and case "a": give if (s == "a"; the closing parenthesis is
            // added only after any merged cases.
            nextLine = this.Whitespace + startBrace + " (" + _switchBlockString + " == " + caseCondOnly;

            int testIndex = index;
            bool testCase_ = false;
            // Consecutive case lines share one body, so each is ORed into this condition and
            // overwritten with ignore so it is not processed again; the loop stops at the first
            // following line that is not a case.
            do
            {
                testIndex = ListFuncs.IndexOfStartOfLine(arrayLines, testIndex + 1, true);
                if (testIndex > -1 && StringFuncs.StartWithNoOrWhitespace(arrayLines[testIndex], 0, ConstantsCore.CaseStatement, true, false, true))
                {
                    int nextCaseIndex = SearchFuncs.IndexOf(arrayLines[testIndex], ConstantsCore.CaseStatement);
                    string caseCond = arrayLines[testIndex].Substring(nextCaseIndex + ConstantsCore.CaseStatement.Length).Trim();
                    string comment;
                    SourceLineFuncs.StripLineComment(ref caseCond, out comment);
                    caseCond = caseCond.TrimEnd(new char[] {':', ' '});
                    nextLine = nextLine + " || " + _switchBlockString + " == " + caseCond;
                    arrayLines[testIndex] = "ignore";
                    testCase_ = true;
                }
                else
                {
                    testCase_ = false;
                }

                if (App.BailoutDueToProgressBarCancellation)
                {
                    return;
                }
            } while (testCase_);

            nextLine = nextLine + ")";

            getNextLine = true;

            // A brace pair directly after the case line is removed by marking both lines ignore;
            // if no matching closing brace is found, neither line is touched.
            int braceIndex = ListFuncs.IndexOfStartOfLine(arrayLines, index + 1, true);
            if (braceIndex > -1 && StringFuncs.StartWithNoOrWhitespace(arrayLines[braceIndex], 0, '{', true))
            {
                int closingBraceIndex = BlockFuncs.IndexOfMatchingBrace(arrayLines, braceIndex);
                if (closingBraceIndex > -1)
                {
                    arrayLines[braceIndex] = "ignore";
                    arrayLines[closingBraceIndex] = "ignore";
                }
            }
        }
    }

	/// <summary>
	/// Nothing changes unless the switch was converted. If no case has been emitted yet, it only
	/// opens a brace and sets isElseBlock; otherwise it closes the previous branch in sb and emits
	/// else.
	/// </summary>
	public void GetElseInfo(ref string nextLine, System.Text.StringBuilder sb, ref bool getNextLine, out bool isElseBlock)
    {
        isElseBlock = false;

        if (this.IsSwitch)
        {
            if (this.isBeginningWithLoopLabel)
            {
                nextLine = this.Whitespace + "{";
                isElseBlock = true;
            }
            else
            {
                sb.Append("\r\n" + this.Whitespace + "}");

                nextLine = this.Whitespace + ConstantsCore.ElseKeyword;
                getNextLine = true;
            }
        }
    }

        /// <summary>
        /// Runs on the switch line. It first records an enum name when the expression is this.X or
        /// base.X with a known type X, or Q.member with Q a known type that is not a variable.
        /// Conversion to if/else happens only when switching on strings is disallowed and either
        /// the expression is a string or a case with a string literal follows.
        /// </summary>
        public void GetSwitchInfo(ref string nextLine, string expression, List<string> arrayLines, int index, ref int loopLabelOffset, out bool isSwitchBlock)
        {
            isSwitchBlock = false;

            bool startedWithStringVal = ExpressionFuncs.IsStringExpression(expression);
            string qualifier, member, remainder;
            if (!startedWithStringVal && ExpressionFuncs.TrySplitMemberAccess(expression, out qualifier, out member, out remainder, false, false))
            {
                if (ExpressionFuncs.IsThisOrBase(qualifier) && member.Length > 0)
                {
                    string memberName = IdentifierFuncs.GetWord(member, 0);
                    if (TypeNameFuncs.IsKnownTypeName(memberName))
                    {
                        this.enumName = memberName;
                    }
                }
                else if (TypeNameFuncs.IsKnownTypeName(qualifier) && !EnumMap.Current.IsVariableName(qualifier))
                {
                    this.enumName = qualifier;
                }
            }

            if (!Options.Current.AllowSwitchOnStrings)
            {
                int stringCaseIndex;
                if (startedWithStringVal || ListFuncs.ContainsStartWithin(arrayLines, ConstantsCore.CaseStatement + " \"", index + 1, 2, false, true, out stringCaseIndex))
                {
                    this.IsSwitch = true;

                    string outerWhitespace = StringFuncs.GetWhiteSpaceBefore(nextLine);
                    int tempIndex;
                    // A string expression that is not a simple variable is stored once in a temp
                    // variable, so the generated comparisons test the variable rather than
                    // repeating the expression; loopLabelOffset is advanced before inserting, so
                    // successive inserted lines keep their order.
                    if (startedWithStringVal && !EnumMap.Current.IsSimpleVariable(expression))
                    {
                        string tempVarName = VariableNameUtil.NextTempVariableName;

                        loopLabelOffset += 1;
                        string assignTempVar = outerWhitespace + "string " + tempVarName + " = " + expression + ";";
                        arrayLines.Insert(loopLabelOffset, assignTempVar);

                        _switchBlockString = tempVarName;
                    }
                    else
                    {
                        _switchBlockString = expression;
                    }

                    this.isBeginningWithLoopLabel = true;
                    Switch.AddWarning(ConversionWarning.SwitchConvertedToIfElse);
                    // The switch line itself becomes a blank line; the if/else chain is produced
                    // from the case lines.
                    nextLine = SourceLineFuncs.BlankLine(App.CurrentIndent);

                    if (BlockFuncs.StartsWith(arrayLines, "{", index + 1, true, false, out tempIndex, "", false))
                    {
                        int closingBraceIndex = BlockFuncs.IndexOfMatchingBrace(arrayLines, tempIndex);
                        int outerCaseIndex;

                        if (closingBraceIndex > -1 && BlockFuncs.StartsWith(arrayLines, "case ", tempIndex, false, true, out outerCaseIndex, "", false))
                        {
                            string outerCaseWhitespace = StringFuncs.GetWhiteSpaceBefore(arrayLines[outerCaseIndex]);

                            // When cases are indented deeper than the switch, that extra indent is
                            // removed inside the braces; with the switch at 4 spaces and cases at
                            // 8, each leading 8 spaces becomes 4.
                            if (outerCaseWhitespace.Length > outerWhitespace.Length)
                            {
                                for (int i = tempIndex + 1; i < closingBraceIndex; i++)
                                {
                                    arrayLines[i] = StringFuncs.ReplaceAtStart(arrayLines[i], outerCaseWhitespace, outerWhitespace);
                                }
                            }
                        }

                        // The switch's opening brace is dropped, while its closing brace stays and
                        // the block is set to wait for it.
                        arrayLines[tempIndex] = "ignore";

                        this.SetDelayedRemoveModifiers();
                    }

                    isSwitchBlock = true;
                }
            }
        }

    }
