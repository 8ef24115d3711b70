/*
 * Converts C# source text to Java in two line-by-line passes that share process-wide trackers
 * (TypeContext, TypeRegistry, ScopeTracker, Warnings, App). MainPass walks the split lines with a
 * ConversionState that records open blocks, namespaces, aliases and imports. For each line
 * ConvertLine classifies the text and applies a long ordered chain of rewrites, then reports
 * whether MainPass should emit the line, skip it, or cancel the run; ProcessBlockStatement,
 * ConvertMethodHeader and ProcessDirective keep the block stack in step with the braces. After the
 * loop MainPass puts a package statement and imports in front. FinalPass is a separate second pass
 * that rewrites lambda arrows, override markers, literals, formatting and brace style and can add
 * a header. ConvertCode runs MainPass on a fragment, optionally continuing a caller's state
 * through a static stack.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal static class ClassConverter
{
    /// <summary>
    /// FinalPass removes every occurrence of this prefix from the finished text, so any name
    /// carrying it loses the prefix in FinalPass output.
    /// </summary>
    public const string TempPrivatePrefix = "tempTangiblePrivatePrefix";

    /// <summary>
    /// Holds the state given to each active ConvertCode call; nested calls push and pop in
    /// last-in-first-out order. MainPass reads only the top entry and only for fragments, and a
    /// null entry there means "start from a fresh state".
    /// </summary>
    private static readonly Stack<ConversionState> stateStack = new Stack<ConversionState>();

    /// <summary>
    /// Outcome of ConvertLine for MainPass. Emit returns early from ConvertLine but still lets
    /// MainPass run the remaining-token conversion, import collection, annotations and the append
    /// of the line; Skip makes MainPass write nothing for the line, although ConvertLine may
    /// already have written to the output; Cancel makes MainPass return an empty string.
    /// </summary>
    private enum LineOutcome
    {
        Emit,
        Skip,
        Cancel
    }

    ///<summary>
    ///<para>Data shared by all lines of one main pass.</para>
    ///</summary>
    private sealed class PassContext
    {
        /// <summary>
        /// The state currently in force; ProcessDirective receives this field by reference and may
        /// replace the object when a conditional compilation branch restores a saved state, so
        /// later lines then use that replacement.
        /// </summary>
        public ConversionState State;
        public StringBuilder Output;
        /// <summary>
        /// The same list MainPass loops over; helpers insert lines into it and overwrite entries
        /// with the "ignore" sentinel, and MainPass sees those changes on later iterations.
        /// </summary>
        public List<string> Lines;
        public bool IsFragment;
        public string FileName;
        /// <summary>
        /// These two stacks are only handed to the conditional directive handling, which saves and
        /// restores state and type context across conditional compilation branches.
        /// </summary>
        public Stack<ConversionState> SavedStates = new Stack<ConversionState>();
        public Stack<TypeContext> SavedContexts = new Stack<TypeContext>();
        /// <summary>
        /// Cleared whenever a class or structure block closes, so it only holds API functions
        /// declared in the type currently being converted.
        /// </summary>
        public HashSet<string> DeclaredApiFunctions = new HashSet<string>();
        /// <summary>
        /// The two temp counters, RefParameters, OutParameters and CatchCount are per-method data:
        /// ResetMethodState clears all of them when a method block closes.
        /// </summary>
        public Dictionary<string, int> TempVariableCounts = new Dictionary<string, int>();
        public Dictionary<string, int> TempValueCounts = new Dictionary<string, int>();
        public List<string> RefParameters = new List<string>();
        public List<string> OutParameters = new List<string>();
        /// <summary>
        /// Filled while custom attribute lines are handled; MainPass writes the collected
        /// declarations after the loop, and only for a full source.
        /// </summary>
        public List<string> AttributeDeclarations = new List<string>();
        /// <summary>
        /// Numbers the exception variables of untyped catch clauses within one method so that
        /// successive ones get distinct names.
        /// </summary>
        public int CatchCount;
    }

    ///<summary>
    ///<para>Data collected while converting a single line.</para>
    ///</summary>
    private sealed class LineState
    {
        /// <summary>
        /// Position of the line in the lines list when it was read; ConvertLine passes this
        /// position to most helpers.
        /// </summary>
        public int Index;
        /// <summary>
        /// Starts equal to Index and is passed by reference to helpers that may move it; MainPass
        /// itself keeps looping on its own index.
        /// </summary>
        public int CurrentIndex;
        /// <summary>
        /// Comment text taken off the end of the line before conversion; MainPass appends it again
        /// after the converted line with one space and the comment marker.
        /// </summary>
        public string TrailingComment = "";
        public AttributeInfo Attributes = new AttributeInfo();
        /// <summary>
        /// Text left over after attributes were parsed off the line; MainPass writes it commented
        /// out only for local functions.
        /// </summary>
        public string AttributeRemainder = "";
        public bool IsDeclaration;
        public bool IsStaticConstructor;
        /// <summary>
        /// When set, MainPass writes an opening brace on its own line after the case line, at the
        /// indentation of the innermost block.
        /// </summary>
        public bool OpenBraceAfterCase;
        /// <summary>
        /// IsMethodHeader, IsAutoProperty and IsField are set by the interface-member branch and
        /// let ConvertLine bypass its general classification, fixing lineType for the later steps.
        /// </summary>
        public bool IsMethodHeader;
        public bool IsAutoProperty;
        public bool IsField;
        /// <summary>
        /// When set, MainPass comments out the attribute remainder instead of writing annotations,
        /// because the local function itself has been commented out.
        /// </summary>
        public bool IsLocalFunction;
        /// <summary>
        /// Set on the closing line of a do-while loop; MainPass closes the innermost block after
        /// writing the line. A property statement on the same line clears it again.
        /// </summary>
        public bool CloseDoWhile;
    }

    /// <summary>
    /// Converts a fragment of code: MainPass always runs with isFragment true and no file name
    /// here. The given state, which may be null, is pushed for the duration of the call so MainPass
    /// can continue from it, and the finally block pops it even when MainPass throws, keeping the
    /// stack balanced for nested calls. With a null state the fragment starts from a new
    /// ConversionState whose InCodeBlock equals inCodeBlock.
    /// </summary>
    public static string ConvertCode(string code, bool inCodeBlock = true, ConversionState state = null, bool trackIndentation = false)
    {
        try
        {
            stateStack.Push(state);
            return MainPass(code, true, trackIndentation, inCodeBlock, "");
        }
        finally
        {
            stateStack.Pop();
        }
    }

    /// <summary>
    /// Converts source text line by line and returns the result, or an empty string if cancellation
    /// is requested at any line. For a full source (isFragment false) it first resets the shared
    /// trackers and pre-scans all lines, writes warnings in front of each line, and after the loop
    /// adds attribute declarations, imports and a package statement. For a fragment it continues
    /// with the state on top of stateStack when there is one and returns only the converted lines,
    /// without imports or package.
    /// </summary>
    public static string MainPass(string code, bool isFragment, bool trackIndentation, bool inCodeBlock, string fileName)
    {
        // Start time used only for the elapsed-time entry written to the profiler at the end.
        int startTicks = Environment.TickCount;
        var output = new StringBuilder();
        ConversionState initialState;
        // A fragment works on the caller's ConversionState object itself, not a copy, so blocks
        // pushed and flags set during the fragment remain visible to the caller afterwards.
        if (isFragment && stateStack.Count > 0 && stateStack.Peek() != null)
        {
            initialState = stateStack.Peek();
        }
        else
        {
            // A new state is used for full sources, and for fragments when no state was pushed or
            // the pushed one is null; only InCodeBlock is taken from the argument.
            initialState = new ConversionState();
            initialState.InCodeBlock = inCodeBlock;
        }

        var context = new PassContext
        {
            State = initialState,
            Output = output,
            Lines = new List<string>(LineHelper.SplitLines(code)),
            IsFragment = isFragment,
            FileName = fileName
        };
        // Local alias of context.Lines; the loop condition rereads Count on every pass, so lines
        // inserted by helpers ahead of the current index are converted in turn.
        List<string> lines = context.Lines;

        // For a full source the singleton trackers are cleared and the pre-scanner is given the
        // complete list before the first line is converted; fragments keep whatever the trackers
        // already hold.
        if (!isFragment)
        {
            TypeContext.Instance.Reset();
            TypeContext.Instance.SetFileName(fileName);
            ScopeTracker.Reset();
            ScopeTracker.ClearTypeMembers();
            ScopeTracker.ClearLocals();
            SourcePreScanner.Scan(lines);
        }

        bool profiling = Profiler.Enabled;
        // Together with IndentLevelsToRemove these flags strip a fixed number of indent units from
        // the start of lines: once any line has been unindented, removal continues; if a code line
        // that is neither a brace nor starts with the indent unit comes first, removal is switched
        // off for the rest of the pass.
        bool indentationRemoved = false;
        bool indentationRemovalStopped = false;
        // Starts at -1 because the loop increments before reading; every continue therefore still
        // advances. When a static block is copied, index is set to the block's last line, so the
        // next iteration starts right after it.
        int index = -1;
        while (index < lines.Count - 1)
        {
            // Checked before every line; a cancelled run throws away all output collected so far.
            if (App.CancellationPending)
            {
                return "";
            }
            if (!isFragment)
            {
                // In a full pass warnings belong to one line and are written just before it, so
                // they are cleared per line; for fragments nothing here clears or writes them.
                Warnings.Clear();
            }

            // A fresh LineState per line keeps flags such as OpenBraceAfterCase from carrying over
            // to the next line.
            var lineState = new LineState();
            try
            {
                index++;
                lineState.Index = index;
                lineState.CurrentIndex = index;
                // Removes a carriage return left by line splitting, so the comparisons below work
                // on the bare text.
                string line = lines[index].TrimEnd('\r');
                // Entries overwritten with the "ignore" sentinel by ConvertLine or its helpers
                // (lines merged into others, dropped braces) are passed over without any output.
                if (line == "ignore")
                {
                    continue;
                }
                if (!isFragment)
                {
                    // Full passes record the untouched source line in App.SourceLine before any
                    // conversion changes it.
                    App.SourceLine = line;
                }

                //static constructors are copied unchanged
                if (line.TrimStart() == "static")
                {
                    // The block is copied only when the next code line is exactly an opening brace
                    // and a matching end is found; otherwise the lone "static" line falls through
                    // to normal conversion. Each copied line, including the first, is written with
                    // a leading line break.
                    int braceLine = LineSearch.FindNextCodeLine(lines, index + 1, true);
                    if (braceLine > -1 && lines[braceLine].TrimStart() == "{")
                    {
                        int blockEnd = BlockHelper.FindBlockEnd(lines, braceLine);
                        if (blockEnd > -1)
                        {
                            for (int i = index; i <= blockEnd; i++)
                            {
                                output.Append("\r\n" + lines[i]);
                            }
                            // Jumping to the block end makes the loop continue with the first line
                            // after the copied block.
                            index = blockEnd;
                            continue;
                        }
                    }
                }

                if (profiling)
                {
                    Profiler.LogLine(line, "MainPass", fileName, isFragment);
                }
                // Full passes always record the indentation of the line; fragments do so only when
                // trackIndentation is set.
                if (!isFragment | trackIndentation)
                {
                    LineHelper.CurrentIndentation = LineHelper.GetIndentation(line);
                }
                // Applies only in full passes, to lines that are not blank and not preprocessor
                // directives. Example: with IndentLevelsToRemove 2 and a four-character
                // IndentUnit, each line that starts with the unit loses its first 8 characters.
                if (!indentationRemovalStopped && !isFragment && TypeContext.Instance.IndentLevelsToRemove > 0 && line.Trim().Length > 0 && !LineHelper.StartsWithToken(line, 0, '#', true))
                {
                    // Only one leading indent unit is tested, while the removed width is the level
                    // count times the unit length.
                    if (TextHelper.StartsWithOrdinal(line, SourceFormat.IndentUnit))
                    {
                        line = LineHelper.RemoveIndentation(line, TypeContext.Instance.IndentLevelsToRemove * SourceFormat.IndentUnit.Length);
                        indentationRemoved = true;
                    }
                    else if (!indentationRemoved && !LineHelper.StartsWithToken(line, 0, '{', true) && !LineHelper.StartsWithToken(line, 0, '}', true))
                    {
                        // Reached only for a non-brace line that lacks the indent unit before any
                        // line has been unindented; from here on no line in this pass is
                        // unindented.
                        indentationRemovalStopped = true;
                    }
                }

                // ConvertLine rewrites line in place and may also insert or mark entries in lines
                // and write to output directly before returning its outcome.
                LineOutcome outcome = ConvertLine(context, lineState, ref line);
                if (outcome == LineOutcome.Cancel)
                {
                    return "";
                }
                if (outcome == LineOutcome.Skip)
                {
                    continue;
                }

                // Lines that are comments after conversion skip the remaining-token conversion and
                // are not scanned for imports.
                if (!LineHelper.StartsWithToken(line, 0, CommentHelper.Marker, true, true, true))
                {
                    Expressions.ConvertRemainingTokens(ref line);
                    context.State.Imports.CollectImports(ref line);
                }
                if (!isFragment)
                {
                    // Warnings raised while converting the line are written before the line
                    // itself, so they appear just above it in the output.
                    Warnings.WriteTo(output);
                }
                if (lineState.IsLocalFunction)
                {
                    if (lineState.AttributeRemainder.Length > 0)
                    {
                        // Uses the indentation of App.CurrentLine, which ConvertLine set to the
                        // line text as it stood when attribute parsing began.
                        output.Append("\r\n" + CommentHelper.CommentOut(LineHelper.GetIndentation(App.CurrentLine) + lineState.AttributeRemainder));
                    }
                }
                else
                {
                    // Each recognised attribute becomes its own annotation line, at the
                    // indentation of the converted line and written just before it.
                    if (lineState.Attributes.IsObsolete)
                    {
                        output.Append("\r\n" + LineHelper.GetIndentation(line) + "@Deprecated");
                    }
                    if (lineState.Attributes.IsWebService)
                    {
                        output.Append("\r\n" + LineHelper.GetIndentation(line) + "@WebService");
                    }
                    if (lineState.Attributes.IsWebMethod)
                    {
                        output.Append("\r\n" + LineHelper.GetIndentation(line) + "@WebMethod");
                    }
                }
                // LineMerger may attach the line to text already in output; otherwise the line is
                // appended, with no leading break only when output is still empty.
                if (!LineMerger.TryAppendMerged(ref line, output, context.State))
                {
                    if (output.Length == 0)
                    {
                        output.Append(line);
                    }
                    else
                    {
                        output.Append("\r\n" + line);
                    }
                }
                if (lineState.TrailingComment.Length > 0)
                {
                    output.Append(" " + CommentHelper.Marker + lineState.TrailingComment);
                }
                // The brace goes at the indentation of the innermost open block, on its own line
                // after the case line.
                if (lineState.OpenBraceAfterCase && context.State.Blocks.Count > 0)
                {
                    output.Append("\r\n" + context.State.Blocks.Peek().Indentation + "{");
                }
                // The do-while end line has now been written, so the DoWhile block on top is
                // closed and the scope depth is set to one more than the number of blocks still
                // open.
                if (lineState.CloseDoWhile && context.State.Blocks.Count > 0)
                {
                    bool closedClass, closedStruct, closedMethod, closedEnum, closedInterface, closedNamespace;
                    BlockCloser.CloseBlock(context.State, lines, index, false, out closedClass, out closedStruct, out closedMethod, out closedEnum, out closedInterface, out closedNamespace);
                    TypeRegistry.Instance.SetScopeDepth(context.State.Blocks.Count + 1);
                }
            }
            catch (Exception ex)
            {
                // Any exception in one line is reported into the output and the loop goes on with
                // the next line, so a single bad line does not stop the conversion.
                Warnings.ReportError(output, isFragment, ex);
            }
        }

        string imports;
        if (isFragment)
        {
            imports = "";
        }
        else
        {
            // Imports are built from what was collected across the pass; when any exist, a blank
            // line separates them from the following text.
            imports = context.State.Imports.BuildImports(output);
            if (imports.Length > 0)
            {
                imports += "\r\n\r\n";
            }
        }
        if (!isFragment)
        {
            // Declarations collected from custom attribute definitions are written at the end of
            // the converted body, and only for a full source.
            Expressions.AppendAttributeDeclarations(context.AttributeDeclarations, output);
        }

        string packageName = "";
        if (!isFragment)
        {
            // Namespaces pops innermost first, so each popped name is put in front. Example: "A"
            // then "B" pushed gives "B" after the first pop and "A.B" after the second.
            if (context.State.Namespaces.Count > 0)
            {
                while (context.State.Namespaces.Count > 0)
                {
                    if (packageName.Length == 0)
                    {
                        packageName = context.State.Namespaces.Pop();
                    }
                    else
                    {
                        packageName = context.State.Namespaces.Pop() + "." + packageName;
                    }
                }
            }
            else if (Options.Packages.DefaultPackage.Length > 0)
            {
                packageName = Options.Packages.DefaultPackage;
            }
        }

        if (profiling)
        {
            Profiler.LogElapsed(fileName, Environment.TickCount - startTicks, "MP");
        }

        if (!isFragment && packageName.Length > 0)
        {
            // Every appended line starts with a line break, so the body's leading breaks are
            // trimmed before it is joined. Example: package "A.B" and one import give "package
            // A.B;", a blank line, the import block, a blank line, then the code.
            return "package " + packageName + ";\r\n\r\n" + imports + output.ToString().TrimStart('\n', '\r');
        }
        if (!isFragment && imports.Length > 0)
        {
            return imports + output.ToString().TrimStart('\n', '\r');
        }
        // Fragments, and full sources with neither package nor imports, are returned exactly as
        // collected, including any leading line break.
        return output.ToString();
    }

    /// <summary>
    /// Converts one line in place and tells MainPass what to do with it. Early exits handle
    /// comments, directives, blank lines, fixed statements and extern aliases. Shared rewrites
    /// follow (aliases, member and type replacements, multiline strings, special forms, attributes,
    /// block statements). The line is then routed to enum-member, interface-member or, outside
    /// code, declaration handling chosen by LineAnalyzer.Classify; statement lines get control-flow
    /// handling. A long chain of conversions, each gated by the resulting lineType, runs last; each
    /// step works on the text left by the previous one.
    /// </summary>
    private static LineOutcome ConvertLine(PassContext context, LineState ls, ref string line)
    {
        // Lines that are already comments are emitted untouched.
        if (LineHelper.StartsWithToken(line, 0, CommentHelper.Marker, true, true, true))
        {
            return LineOutcome.Emit;
        }
        if (LineHelper.StartsWithToken(line, 0, '#', true))
        {
            bool skipDirective;
            // Directives go to ProcessDirective, which may swap context.State for a saved one; the
            // local state variable below is taken only after this check, so the swap takes effect
            // from the next line.
            ProcessDirective(ref line, ref context.State, context.Lines, ls.Index, context.SavedStates, context.SavedContexts, out skipDirective);
            return skipDirective ? LineOutcome.Skip : LineOutcome.Emit;
        }
        // Blank lines are emitted unchanged with no further processing.
        if (line.Trim().Length == 0)
        {
            return LineOutcome.Emit;
        }

        ConversionState state = context.State;
        List<string> lines = context.Lines;
        StringBuilder output = context.Output;
        int index = ls.Index;

        // Whitespace is removed first, so "fixed (byte* p = data)" also matches. The statement is
        // kept unchanged, and a FixedBlock is pushed so that its closing brace has a block to
        // close.
        if (TextHelper.StartsWithOrdinal(TextHelper.RemoveWhitespace(line), "fixed("))
        {
            state.InCodeBlock = true;
            state.Blocks.Push(new BlockInfo(BlockType.FixedBlock, LineHelper.GetIndentation(line)));
            Warnings.Add(Warning.NoEquivalentToFixedBlocks);
            return LineOutcome.Emit;
        }
        if (LineHelper.StartsWithToken(line, 0, "extern alias", true, true, true))
        {
            Warnings.Add(Warning.NoEquivalentToExternAlias);
            return LineOutcome.Emit;
        }

        // Per-line reset of the scope tracker, before any step that may register names.
        ScopeTracker.BeginLine();
        // The trailing comment is taken off first so no later rewrite touches comment text;
        // MainPass appends it again at the end.
        CommentHelper.ExtractTrailingComment(ref line, out ls.TrailingComment);
        // Type aliases are expanded before namespace aliases, each using the first target
        // registered for that alias.
        TypeRegistry.Instance.ExpandAliases(ref line, state.TypeAliases);
        TypeRegistry.Instance.ExpandAliases(ref line, state.NamespaceAliases);
        // A line starting with "using " and containing no parenthesis is treated as a using
        // directive and skips member and type replacement; using statements such as "using (var s
        // = ...)" contain a parenthesis and go through it.
        if (!LineHelper.StartsWithToken(line, 0, "using ", true, true, true) || line.IndexOf('(') != -1)
        {
            MemberReplacements.ApplyInstanceReplacements(ref line, lines, index);
            MemberReplacements.ApplyStaticReplacements(ref line);
            TypeReplacements.Apply(ref line, false);
        }
        StatementConverter.ConvertMultilineStrings(ref line, lines, index, ref ls.TrailingComment);
        // Expression-bodied members are rewritten only outside code blocks, which is where member
        // declarations are read.
        if (!state.InCodeBlock)
        {
            bool ignored;
            ControlFlow.ConvertExpressionBody(ref line, out ignored);
        }
        LineConverter.ConvertSpecialForms(ref line, output, lines, index, state);

        //a switch expression whose closing parenthesis is on the line after its block
        if (TextHelper.EndsWithChar(line, ')'))
        {
            // Finds the parenthesis matching the final ")"; the text right before it must end with
            // the switch keyword, and the line must not itself begin with switch, since that would
            // be a switch statement.
            int openParen = Parens.FindOpening(line, line.Length - 1);
            int blockStart;
            if (openParen > -1 && !LineHelper.StartsWithToken(line, 0, Keywords.Switch, false, false, true) && LineHelper.EndsWithTokenAt(line, openParen - 1, Keywords.Switch, true, false, true) && BlockHelper.HasBlock(line, lines, index, out blockStart))
            {
                int blockEnd = BlockHelper.FindBlockEnd(lines, blockStart);
                // The block must end before the last line so there is a following line to inspect.
                if (blockEnd > -1 && blockEnd < lines.Count - 1)
                {
                    int next = LineSearch.FindNextNonBlankLine(lines, blockEnd + 1);
                    if (next > -1)
                    {
                        string nextLine = lines[next].Trim();
                        if (TextHelper.StartsWithChar(nextLine, ')'))
                        {
                            // The parenthesis line is glued onto the block's last line and
                            // replaced with the "ignore" sentinel, so MainPass passes over it when
                            // it gets there. Example: a block ending in "    }" followed by "
                            // );" leaves "    });" on the block-end line.
                            lines[next] = "ignore";
                            lines[blockEnd] = lines[blockEnd].TrimEnd() + nextLine;
                        }
                    }
                }
            }
        }

        // Attribute lines: App.CurrentLine is set even for fragments, since the local-function
        // path in MainPass reads its indentation.
        if (LineHelper.StartsWithToken(line, 0, '[', true))
        {
            App.CurrentLine = line;
            // A custom attribute definition is recorded into AttributeDeclarations and its source
            // line produces no output here.
            if (SourceTypes.HandleCustomAttribute(line, context.FileName, context.AttributeDeclarations))
            {
                return LineOutcome.Skip;
            }
            // Attributes are parsed off the line; the resulting flags drive the annotation lines
            // MainPass writes, and the text after them stays in line.
            LineConverter.ParseAttributes(ref line, out ls.Attributes, out ls.AttributeRemainder);
            if (ls.Attributes.UnconvertedAttributes.Length > 0)
            {
                // The warning is written at once and cleared, so it appears before the attribute's
                // line rather than later with the line's own warnings.
                Warnings.Add(Warning.UnconvertedAttributes);
                Warnings.WriteTo(output);
                Warnings.Clear();
            }
            // An attribute-only line is emitted as an empty line; MainPass still writes its
            // annotation lines in front of it.
            if (line.Trim().Length == 0)
            {
                return LineOutcome.Emit;
            }
        }
        else if (!context.IsFragment)
        {
            App.CurrentLine = line;
        }

        // Character literals are converted before block statement detection, so that detection
        // works on the rewritten text.
        StatementConverter.ConvertCharacterLiterals(ref line);
        bool isBlockStatement, skipLine;
        // Handles braces, else, try, untyped catch, finally, do, checked, unchecked and unsafe;
        // any of these returns before the declaration and statement logic below.
        ProcessBlockStatement(ref line, state, out isBlockStatement, out skipLine, context.IsFragment, output, lines, index, ref ls.CurrentIndex, context.RefParameters, context.OutParameters, context.TempVariableCounts, context.TempValueCounts, context.DeclaredApiFunctions, ref ls.TrailingComment, ref context.CatchCount);
        if (skipLine)
        {
            return LineOutcome.Skip;
        }
        if (isBlockStatement)
        {
            return LineOutcome.Emit;
        }

        // A line holding only a semicolon is blanked at member level but kept inside code as an
        // empty statement.
        if (TextHelper.EndsWithChar(line, ';') && line.Trim() == ";")
        {
            if (!state.InCodeBlock)
            {
                line = "";
            }
            return LineOutcome.Emit;
        }

        if (state.InEnum)
        {
            bool enumLineHandled;
            // While InEnum is set, member lines go to EnumConverter, which receives the output
            // builder; lines it reports as handled produce nothing further here.
            state.EnumConverter.ConvertMemberLine(ref line, output, lines, index, ls.Attributes, ref ls.TrailingComment, out enumLineHandled);
            if (enumLineHandled)
            {
                return LineOutcome.Skip;
            }
        }
        else if (state.InInterface && !state.InCodeBlock)
        {
            // Interface members are read outside code blocks; classification gets an empty class
            // name here, unlike the general path below.
            line = line.TrimEnd();
            LineType memberType = LineAnalyzer.Classify(line, BlockHelper.HasBlock(line, lines, index), "");
            if (memberType == LineType.FieldDeclaration)
            {
                // Interface fields get their modifiers converted and then take the ordinary field
                // conversion with an empty AttributeInfo, so the line's own attributes are not
                // used for it.
                StatementConverter.ConvertInterfaceFieldModifiers(ref line);
                LineConverter.ConvertFieldDeclaration(ref line, false, lines, index, new AttributeInfo());
                ls.IsField = true;
            }
            else if (memberType == LineType.MethodHeader)
            {
                // A method without an access modifier gets "public" put in front so
                // ConvertMethodHeader sees a public member; the word is taken off again
                // afterwards, since interface members are implicitly public in Java.
                if (LineAnalyzer.GetAccessModifier(line).Length == 0)
                {
                    line = LineHelper.GetIndentation(line) + Keywords.Public + " " + line.TrimStart();
                }
                bool ignored, skip, emit;
                ConvertMethodHeader(ref line, state, output, lines, index, ls.Attributes, context.RefParameters, context.OutParameters, out ignored, out skip, out emit);
                if (skip)
                {
                    return LineOutcome.Skip;
                }
                if (emit)
                {
                    return LineOutcome.Emit;
                }
                line = LineHelper.ReplaceWord(line, Keywords.Public + " ", "", false, true);
                ls.IsMethodHeader = true;
            }
            else
            {
                // Other interface members are commented out in four cases: when ShouldCommentOut
                // says so, for events, and for tuple- or ref-returning methods, each of the last
                // three with its warning.
                if (LineAnalyzer.ShouldCommentOut(line))
                {
                    line = CommentHelper.CommentOut(line);
                    return LineOutcome.Emit;
                }
                if (LineAnalyzer.IsEventMember(line))
                {
                    line = CommentHelper.CommentOut(line);
                    Warnings.Add(Warning.EventCannotBeConvertedToJava);
                    return LineOutcome.Emit;
                }
                if (LineAnalyzer.IsTupleReturningMethod(line))
                {
                    Warnings.Add(Warning.TupleReturningMethod);
                    line = CommentHelper.CommentOut(line);
                    return LineOutcome.Emit;
                }
                if (LineAnalyzer.IsRefReturningMethod(line))
                {
                    Warnings.Add(Warning.RefReturningMethod);
                    line = CommentHelper.CommentOut(line);
                    return LineOutcome.Emit;
                }
                // BeginMember and EndMember wrap the header conversion so TypeContext knows which
                // member is being converted while it runs.
                TypeContext.Instance.BeginMember(line);
                string memberName = LineAnalyzer.GetMemberName(line);
                BlockType blockType;
                bool isConstructor;
                MethodReturnInfo returnInfo;
                LineConverter.ConvertMemberHeader(ref line, memberName, TypeContext.Instance.GetClassName(), true, false, false, false, context.RefParameters, context.OutParameters, out blockType, output, lines, index, false, out ls.IsStaticConstructor, ls.Attributes, out isConstructor, out state.MethodReturnType, false, out returnInfo, false);
                TypeContext.Instance.EndMember();
                string renamedMember;
                // A pending method rename from the registry is applied to the name followed by
                // "(", but never to property blocks.
                if (blockType != BlockType.PropertyBlock && TypeRegistry.Instance.TryGetMethodRename(out renamedMember))
                {
                    line = LineHelper.ReplaceWord(line, memberName + "(", renamedMember + "(", false, true);
                }
                // Property blocks produce no line here; their conversion happens elsewhere.
                if (blockType == BlockType.PropertyBlock)
                {
                    return LineOutcome.Skip;
                }
                // The flag set here fixes lineType below, bypassing the general classification for
                // this line.
                if (memberType == LineType.AutomaticProperty)
                {
                    ls.IsAutoProperty = true;
                }
                else
                {
                    ls.IsMethodHeader = true;
                }
            }
        }

        LineType lineType;
        if (ls.IsField)
        {
            lineType = LineType.FieldDeclaration;
        }
        else if (ls.IsMethodHeader)
        {
            lineType = LineType.MethodHeader;
        }
        else if (ls.IsAutoProperty)
        {
            lineType = LineType.AutomaticProperty;
        }
        else
        {
            // General path for lines not fixed by the interface branch: generic calls, object
            // initializers, nameof, casts and lambda parameters are converted before continuation
            // lines are merged in.
            line = line.TrimEnd();
            Expressions.ConvertGenericMethodCalls(ref line, lines, index);
            LineConverter.ConvertObjectInitializers(ref line, lines, index);
            Expressions.ConvertNameofExpressions(ref line);
            StatementConverter.ConvertCasts(ref line);
            ConvertLambdaParameters(ref line, state, lines, index);
            // Merging may pull following lines into this one and move CurrentIndex.
            LineMerger.MergeContinuationLines(ref line, lines, index, ref ls.CurrentIndex, state, output);
            // Inside code, or for a line left empty, everything counts as a statement
            // (LineType.Other) and is handled by ConvertCodeLine.
            if (state.InCodeBlock || line.Trim().Length == 0)
            {
                lineType = LineType.Other;
                LineConverter.ConvertCodeLine(ref line, lines, ref ls.CurrentIndex, output, state, context.IsFragment);
            }
            else
            {
                // Whether a block follows is computed once and reused by the method-header and
                // record cases below.
                bool hasFollowingBlock = BlockHelper.HasBlock(line, lines, index);
                lineType = LineAnalyzer.Classify(line, hasFollowingBlock, TypeContext.Instance.GetClassName());
                // An automatic property becomes a field only when the option is on and the line
                // has neither "private set" nor "private get"; the call may change lineType as
                // well.
                if (lineType == LineType.AutomaticProperty && Options.Conversion.ConvertAutomaticProperties && TextHelper.IndexOfOrdinal(line, "private set") == -1 && TextHelper.IndexOfOrdinal(line, "private get") == -1)
                {
                    AutoPropertyConverter.ConvertToField(ref line, ref lineType, TypeContext.Instance.PropertyFields);
                }

                switch (lineType)
                {
                    case LineType.PartialMethodDefinition:
                    {
                        // The definition is commented out with a warning; if the commented line
                        // still satisfies ShouldCommentOut it is emitted at once, otherwise it
                        // continues through the remaining steps.
                        Warnings.Add(Warning.PartialMethods);
                        line = CommentHelper.CommentOut(line);
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            return LineOutcome.Emit;
                        }
                        break;
                    }
                    case LineType.AbstractMethodHeader:
                    {
                        // Abstract methods that return tuples or by reference are commented out
                        // with a warning before any header conversion.
                        if (LineAnalyzer.IsTupleReturningMethod(line))
                        {
                            Warnings.Add(Warning.TupleReturningMethod);
                            line = CommentHelper.CommentOut(line);
                            return LineOutcome.Emit;
                        }
                        if (LineAnalyzer.IsRefReturningMethod(line))
                        {
                            Warnings.Add(Warning.RefReturningMethod);
                            line = CommentHelper.CommentOut(line);
                            return LineOutcome.Emit;
                        }
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            line = CommentHelper.CommentOut(line);
                            return LineOutcome.Emit;
                        }
                        // Same header conversion as for interface methods, but with the abstract
                        // flag and the static-class flag of the current type.
                        TypeContext.Instance.BeginMember(line);
                        string methodName = LineAnalyzer.GetMemberName(line);
                        BlockType blockType;
                        bool isConstructor;
                        MethodReturnInfo returnInfo;
                        LineConverter.ConvertMemberHeader(ref line, methodName, TypeContext.Instance.GetClassName(), false, true, false, false, context.RefParameters, context.OutParameters, out blockType, output, lines, index, false, out ls.IsStaticConstructor, ls.Attributes, out isConstructor, out state.MethodReturnType, TypeContext.Instance.IsStaticClass, out returnInfo, false);
                        string renamedMethod;
                        if (blockType != BlockType.PropertyBlock && TypeRegistry.Instance.TryGetMethodRename(out renamedMethod))
                        {
                            line = LineHelper.ReplaceWord(line, methodName + "(", renamedMethod + "(", false, true);
                        }
                        TypeContext.Instance.EndMember();
                        if (blockType == BlockType.PropertyBlock)
                        {
                            return LineOutcome.Skip;
                        }
                        break;
                    }
                    // The property line is never emitted: after ConvertMemberHeader, which
                    // receives output, only pending warnings are written and the line is skipped.
                    case LineType.AutomaticProperty:
                    {
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            line = CommentHelper.CommentOut(line);
                            return LineOutcome.Emit;
                        }
                        string propertyName = LineAnalyzer.GetMemberName(line);
                        BlockType blockType;
                        bool isConstructor;
                        MethodReturnInfo returnInfo;
                        LineConverter.ConvertMemberHeader(ref line, propertyName, TypeContext.Instance.GetClassName(), false, false, true, false, context.RefParameters, context.OutParameters, out blockType, output, lines, index, false, out ls.IsStaticConstructor, ls.Attributes, out isConstructor, out state.MethodReturnType, TypeContext.Instance.IsStaticClass, out returnInfo, false);
                        Warnings.WriteTo(output);
                        return LineOutcome.Skip;
                    }
                    case LineType.APIDeclaration:
                    {
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            line = CommentHelper.CommentOut(line);
                            return LineOutcome.Emit;
                        }
                        string apiName = LineAnalyzer.GetMemberName(line);
                        BlockType blockType;
                        bool isConstructor;
                        MethodReturnInfo returnInfo;
                        LineConverter.ConvertMemberHeader(ref line, apiName, TypeContext.Instance.GetClassName(), false, false, false, true, context.RefParameters, context.OutParameters, out blockType, output, lines, index, false, out ls.IsStaticConstructor, ls.Attributes, out isConstructor, out state.MethodReturnType, TypeContext.Instance.IsStaticClass, out returnInfo, false);
                        // Ref and out parameters found in the declaration register the matching
                        // helper classes for the output.
                        if (context.RefParameters.Count > 0)
                        {
                            HelperClassTracker.Require(HelperClass.RefObject);
                        }
                        if (context.OutParameters.Count > 0)
                        {
                            HelperClassTracker.Require(HelperClass.OutObject);
                        }
                        // extern becomes native, then "native static" is reordered. Example:
                        // "static extern int F()" gives "static native int F()", and "extern
                        // static" first gives "native static" and then "static native".
                        line = LineHelper.ReplaceWord(line, Keywords.Extern, "native", false, true);
                        line = LineHelper.ReplaceWord(line, "native static", "static native", false, true);
                        string nativeName;
                        if (NameMapper.TryGetNativeName(apiName, out nativeName))
                        {
                            line = LineHelper.ReplaceWord(line, apiName + "(", nativeName + "(", false, true);
                        }
                        // With a native library attribute, the declaration is written now, after
                        // keyword conversion, followed by a wrapper; the line is then skipped so
                        // it is not written twice.
                        if (ls.Attributes.NativeLibrary.Length > 0)
                        {
                            Warnings.WriteTo(output);
                            LineConverter.ConvertKeywords(ref line);
                            output.Append("\r\n" + line);
                            TypeConverter.WriteNativeWrapper(line, ls.Attributes.NativeLibrary, context.DeclaredApiFunctions, output);
                            return LineOutcome.Skip;
                        }
                        break;
                    }
                    case LineType.DelegateDeclaration:
                    {
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            line = CommentHelper.CommentOut(line);
                            return LineOutcome.Emit;
                        }
                        string delegateName = LineAnalyzer.GetDelegateName(line);
                        string delegateParameters = LineAnalyzer.GetDelegateParameters(line);
                        // The registry is searched by name and parameter list; an unknown delegate
                        // is emitted as it stands.
                        DelegateInfo delegateInfo = TypeRegistry.Instance.FindDelegate(delegateName, Generics.SplitArguments(delegateParameters));
                        if (delegateInfo == null)
                        {
                            return LineOutcome.Emit;
                        }
                        string access = LineAnalyzer.GetAccessModifier(line);
                        if (access.Length == 0)
                        {
                            // A delegate without an access modifier is treated as private before
                            // the modifier is mapped for the functional interface that replaces
                            // it.
                            access = Keywords.Private;
                        }
                        Expressions.WriteFunctionalInterface(delegateName, output, LineHelper.GetIndentation(line), AccessModifiers.ToJava(access), delegateInfo.ReturnType, delegateInfo.Parameters);
                        return LineOutcome.Skip;
                    }
                    case LineType.MethodHeader:
                    {
                        // A tuple-returning method is commented out together with its whole block.
                        if (LineAnalyzer.IsTupleReturningMethod(line))
                        {
                            BlockHelper.CommentOutBlock(ref line, lines, index);
                            Warnings.Add(Warning.TupleReturningMethod);
                            return LineOutcome.Emit;
                        }
                        if (LineAnalyzer.IsRefReturningMethod(line))
                        {
                            // A ref-returning method loses its block too when one follows,
                            // otherwise only its line.
                            if (hasFollowingBlock)
                            {
                                BlockHelper.CommentOutBlock(ref line, lines, index);
                            }
                            else
                            {
                                line = CommentHelper.CommentOut(line);
                            }
                            Warnings.Add(Warning.RefReturningMethod);
                            return LineOutcome.Emit;
                        }
                        bool skip, emit;
                        // ConvertMethodHeader pushes the method's block and may ask for the line
                        // to be skipped (property) or emitted at once (commented out, destructor,
                        // static constructor).
                        ConvertMethodHeader(ref line, state, output, lines, index, ls.Attributes, context.RefParameters, context.OutParameters, out ls.IsStaticConstructor, out skip, out emit);
                        if (skip)
                        {
                            return LineOutcome.Skip;
                        }
                        if (emit)
                        {
                            return LineOutcome.Emit;
                        }
                        break;
                    }
                    case LineType.ClassHeader:
                    {
                        // Marking a type as declared changes how later namespace statements are
                        // written; the member list of the previous type is cleared.
                        state.TypeDeclared = true;
                        ScopeTracker.ClearTypeMembers();
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            BlockHelper.CommentOutBlock(ref line, lines, index);
                            return LineOutcome.Emit;
                        }
                        string className = LineAnalyzer.GetClassName(line);
                        List<string> typeParameters;
                        Dictionary<string, List<string>> constraints;
                        Generics.ParseTypeParameters(line, out typeParameters, out constraints);
                        // A class counts as static when the static keyword appears as a whole word
                        // anywhere in its header.
                        bool isStatic = LineHelper.IndexOfWord(line, Keywords.Static, 0, true) > -1;
                        TypeConverter.RegisterTypeName(className);
                        string baseType;
                        int baseTypePosition;
                        bool hasImplementsClause, hasNoBaseClass;
                        List<string> interfaces;
                        LineConverter.ConvertClassHeader(ref line, className, out baseType, out baseTypePosition, out hasImplementsClause, out hasNoBaseClass, out interfaces);
                        // Serializable classes get java.io.Serializable added: after a comma when
                        // an implements clause exists, otherwise with a new implements clause.
                        if (ls.Attributes.IsSerializable)
                        {
                            if (hasImplementsClause)
                            {
                                line += ", java.io.Serializable";
                            }
                            else
                            {
                                line = line + " " + Keywords.Implements + " java.io.Serializable";
                            }
                        }
                        // The ClassBlock is pushed before registration; its closing brace later
                        // pops it.
                        state.Blocks.Push(new BlockInfo(BlockType.ClassBlock, LineHelper.GetIndentation(line)));
                        int typeParameterCount;
                        if (typeParameters != null)
                        {
                            typeParameterCount = typeParameters.Count;
                        }
                        else
                        {
                            typeParameterCount = 0;
                        }
                        string typePath = TypeContext.Instance.CurrentTypePath;
                        // Nested classes are registered under their enclosing path. Example: path
                        // "Outer" and class "Inner" give "Outer.Inner"; at top level the bare
                        // class name is used.
                        string qualifiedName = typePath.Length == 0 ? className : typePath + "." + className;
                        // The same set instance is handed to both the registry and the type
                        // context.
                        var baseTypes = new HashSet<BaseTypeInfo>();
                        TypeRegistry.Instance.RegisterTypeName(qualifiedName, typeParameterCount, baseTypes);
                        string baseName, baseArguments;
                        LineSearch.SplitGenericName(baseType, out baseName, out baseArguments);
                        TypeContext.Instance.RegisterType(className, typeParameters, constraints, TypeKind.ClassType, typeParameterCount, false, isStatic, hasNoBaseClass, interfaces, baseTypes);
                        TypeContext.Instance.SetBaseType(baseName, baseArguments);
                        TypeContext.Instance.SetBaseTypeArguments(baseName, Generics.SplitArguments(baseArguments));
                        TypeContext.Instance.SetInterfaces(interfaces);
                        TypeReplacements.RegisterGenericType(className, Generics.JoinTypeParameters(typeParameters));
                        if (baseName.Length > 0)
                        {
                            TypeReplacements.RegisterGenericType(baseName, baseArguments);
                        }
                        if (interfaces != null)
                        {
                            TypeReplacements.RegisterInterfaces(interfaces);
                        }
                        string renamedClass;
                        if (NameMapper.TryGetTypeRename(className, out renamedClass))
                        {
                            // A type rename replaces every whole-word occurrence of the class name
                            // in the header.
                            line = LineHelper.ReplaceWord(line, className, renamedClass, false, true);
                        }
                        break;
                    }
                    case LineType.StructureHeader:
                    {
                        state.TypeDeclared = true;
                        ScopeTracker.ClearTypeMembers();
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            BlockHelper.CommentOutBlock(ref line, lines, index);
                            return LineOutcome.Emit;
                        }
                        string structName = LineAnalyzer.GetStructName(line);
                        TypeConverter.RegisterTypeName(structName);
                        List<string> typeParameters;
                        Dictionary<string, List<string>> constraints;
                        Generics.ParseTypeParameters(line, out typeParameters, out constraints);
                        // Structures become reference types with a warning; their generic
                        // parameter count is read from TypeContext rather than from the parsed
                        // type parameter list.
                        Warnings.Add(Warning.NoUserDefinedValueTypes);
                        bool hasImplementsClause;
                        List<string> interfaces;
                        LineConverter.ConvertStructHeader(ref line, structName, out hasImplementsClause, out interfaces);
                        if (ls.Attributes.IsSerializable)
                        {
                            if (hasImplementsClause)
                            {
                                line += ", java.io.Serializable";
                            }
                            else
                            {
                                line = line + " " + Keywords.Implements + " java.io.Serializable";
                            }
                        }
                        state.Blocks.Push(new BlockInfo(BlockType.StructBlock, LineHelper.GetIndentation(line)));
                        int genericParameterCount = TypeContext.Instance.GenericParameterCount;
                        TypeContext.Instance.RegisterType(structName, typeParameters, constraints, TypeKind.DotNetStructType, genericParameterCount, true, false, true, interfaces, new HashSet<BaseTypeInfo>());
                        TypeContext.Instance.SetInterfaces(interfaces);
                        string renamedStruct;
                        if (NameMapper.TryGetTypeRename(structName, out renamedStruct))
                        {
                            line = LineHelper.ReplaceWord(line, structName, renamedStruct, false, true);
                        }
                        break;
                    }
                    case LineType.InterfaceHeader:
                    {
                        state.TypeDeclared = true;
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            BlockHelper.CommentOutBlock(ref line, lines, index);
                            return LineOutcome.Emit;
                        }
                        List<string> typeParameters;
                        Dictionary<string, List<string>> constraints;
                        Generics.ParseTypeParameters(line, out typeParameters, out constraints);
                        // From here on lines outside code blocks take the interface-member branch
                        // above, until the interface block closes and the flag is cleared.
                        state.InInterface = true;
                        string interfaceName = LineAnalyzer.GetInterfaceName(line);
                        TypeConverter.RegisterTypeName(interfaceName);
                        List<string> baseInterfaces;
                        LineConverter.ConvertInterfaceHeader(ref line, interfaceName, out baseInterfaces);
                        // Interfaces are registered with a parameter count of 0 and no interface
                        // list.
                        TypeContext.Instance.RegisterType(interfaceName, typeParameters, constraints, TypeKind.InterfaceType, 0, false, false, true, null, new HashSet<BaseTypeInfo>());
                        state.Blocks.Push(new BlockInfo(BlockType.InterfaceBlock, LineHelper.GetIndentation(line)));
                        string renamedInterface;
                        if (NameMapper.TryGetTypeRename(interfaceName, out renamedInterface))
                        {
                            line = LineHelper.ReplaceWord(line, interfaceName, renamedInterface, false, true);
                        }
                        break;
                    }
                    case LineType.RecordHeader:
                    {
                        // Records are not converted: with a following block the whole block is
                        // commented out, otherwise the single line.
                        Warnings.Add(Warning.RecordsNotConverted);
                        if (hasFollowingBlock)
                        {
                            BlockHelper.CommentOutBlock(ref line, lines, index);
                            return LineOutcome.Emit;
                        }
                        line = CommentHelper.CommentOut(line);
                        return LineOutcome.Emit;
                    }
                    case LineType.EnumHeader:
                    {
                        // Sets InEnum so following lines go to EnumConverter until the enum's
                        // closing brace is processed.
                        state.InEnum = true;
                        state.EnumConverter.BeginEnum(ref line, state, ls.Attributes);
                        break;
                    }
                    case LineType.EventDeclaration:
                    {
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            line = CommentHelper.CommentOut(line);
                            return LineOutcome.Emit;
                        }
                        LineConverter.ConvertEventDeclaration(ref line);
                        return LineOutcome.Emit;
                    }
                    case LineType.ExplicitEventHeader:
                    {
                        Warnings.Add(Warning.EventCannotBeConvertedToJava);
                        BlockHelper.CommentOutBlock(ref line, lines, index);
                        return LineOutcome.Emit;
                    }
                    case LineType.FieldDeclaration:
                    {
                        if (LineAnalyzer.ShouldCommentOut(line))
                        {
                            line = CommentHelper.CommentOut(line);
                            return LineOutcome.Emit;
                        }
                        // A field whose text holds the word fixed and ends in "]" once trailing
                        // semicolons and spaces are dropped, such as "fixed byte data[16];", is
                        // emitted with a warning and not converted.
                        if (LineHelper.IndexOfWord(line, "fixed", 0, true) > -1 && TextHelper.EndsWithChar(line.TrimEnd(';', ' '), ']'))
                        {
                            Warnings.Add(Warning.FixedSizeBuffers);
                            return LineOutcome.Emit;
                        }
                        bool ignored;
                        // readonly is converted first; the declaration flag then makes
                        // qualified-name conversion treat the line as a declaration.
                        StatementConverter.ConvertReadonlyModifier(ref line, out ignored);
                        ls.IsDeclaration = true;
                        LineConverter.ConvertFieldDeclaration(ref line, false, lines, index, ls.Attributes);
                        break;
                    }
                    case LineType.UsingDirective:
                    {
                        bool isRemoved;
                        string namespaceName, alias;
                        bool isTypeAlias;
                        LineConverter.ConvertUsingDirective(ref line, out isRemoved, out namespaceName, out alias, out isTypeAlias);
                        // Aliases are stored per kind; when the same alias appears again, the
                        // first registration is kept.
                        if (alias.Length > 0)
                        {
                            if (isTypeAlias)
                            {
                                if (!state.TypeAliases.ContainsKey(alias))
                                {
                                    state.TypeAliases.Add(alias, namespaceName);
                                }
                            }
                            else if (!state.NamespaceAliases.ContainsKey(alias))
                            {
                                state.NamespaceAliases.Add(alias, namespaceName);
                            }
                        }
                        // Directives for System, any System. namespace, or any Microsoft.
                        // namespace are dropped. Example: "System.Text" is dropped, but "SystemX"
                        // is not, since it is neither "System" nor starts with "System.".
                        if (namespaceName == "System" || TextHelper.StartsWithOrdinal(namespaceName, "System.") || TextHelper.StartsWithOrdinal(namespaceName, "Microsoft."))
                        {
                            return LineOutcome.Skip;
                        }
                        if (isRemoved)
                        {
                            return LineOutcome.Skip;
                        }
                        if (LineHelper.StartsWithToken(line, 0, CommentHelper.Marker, true, true, true))
                        {
                            return LineOutcome.Emit;
                        }
                        // The directive is both remembered for later package statements and
                        // emitted here.
                        state.PendingImports.Add(line.TrimStart());
                        return LineOutcome.Emit;
                    }
                    case LineType.NamespaceStatement:
                    {
                        string namespaceName = LineAnalyzer.GetNamespaceName(line);
                        TypeContext.Instance.EnterNamespace(namespaceName);
                        if (Options.Packages.RenameNamespaces)
                        {
                            NameMapper.RegisterPackage(TypeContext.Instance.PackageName);
                        }
                        // After a type has been declared, a further namespace gets its own package
                        // statement in the body, but only when the next code line is its opening
                        // brace and the first line inside is not another namespace.
                        if (state.TypeDeclared)
                        {
                            int braceLine = LineSearch.FindNextCodeLine(lines, index + 1, true);
                            if (braceLine > -1 && LineHelper.StartsWithToken(lines[braceLine], 0, '{', true))
                            {
                                int firstLine = LineSearch.FindNextCodeLine(lines, braceLine + 1, true);
                                if (firstLine > -1 && !LineHelper.StartsWithToken(lines[firstLine], 0, Keywords.Namespace + " ", true, true, true))
                                {
                                    if (!TextHelper.EndsWithOrdinal(output.ToString(), "\r\n"))
                                    {
                                        output.Append("\r\n");
                                    }
                                    // In project conversions with the per-file option, a warning
                                    // that the following package belongs in a separate output is
                                    // written just before it.
                                    if (App.IsProjectConversion && Options.Packages.WarnPerFile)
                                    {
                                        Warnings.Add(Warning.FollowingPackageShouldBeSavedToSeparateFile);
                                        Warnings.WriteTo(output);
                                    }
                                    output.Append("\r\npackage " + TypeContext.Instance.PackageName + ";\r\n");
                                    AppendParentPackageImports(output);
                                    AppendPendingImports(output, state);
                                }
                            }
                        }
                        else
                        {
                            // Before any type, the namespace name is kept so MainPass can build
                            // the leading package statement, and parent package imports are
                            // written now.
                            AppendParentPackageImports(output);
                            state.Namespaces.Push(namespaceName);
                        }
                        // Every namespace pushes a NamespaceBlock; its opening brace is swallowed
                        // by ProcessBlockStatement and the namespace line itself produces no
                        // output.
                        state.Blocks.Push(new BlockInfo(BlockType.NamespaceBlock, LineHelper.GetIndentation(line)));
                        return LineOutcome.Skip;
                    }
                }
            }
        }

        if (lineType == LineType.Other || lineType == LineType.FieldDeclaration)
        {
            StatementConverter.ConvertLiterals(ref line);
            int sizeofPosition = -1;
            // Each "sizeof(" is replaced with the size from TypeSizes; the search resumes one
            // character after the last hit.
            while ((sizeofPosition = LineHelper.IndexOfWord(line, "sizeof(", sizeofPosition + 1, true)) > -1)
            {
                if (App.CancellationPending)
                {
                    return LineOutcome.Cancel;
                }
                int openParen = line.IndexOf('(', sizeofPosition);
                int closeParen = Parens.FindClosing(line, openParen);
                string sizeofType = Parens.GetInner(line, openParen, closeParen);
                TypeConverter.ReplaceSizeOf(ref line, sizeofType, TypeSizes.GetSize(sizeofType), sizeofPosition, closeParen);
            }
            // Any sizeof still left after replacement raises a warning.
            if (LineHelper.IndexOfWord(line, "sizeof", 0, true) > -1)
            {
                Warnings.Add(Warning.NoEquivalentToSizeOf);
            }
            Expressions.ConvertCheckedExpressions(ref line);
        }

        if (lineType == LineType.Other)
        {
            StatementConverter.ConvertLocalModifiers(ref line);
            LineAnalyzer.NormalizeStatement(ref line);
            bool isTupleDeclaration = false;
            // Local declarations are only recognised inside code; the same call reports tuple
            // declarations.
            bool isLocalDeclaration = state.InCodeBlock && LineSearch.IsLocalDeclaration(line, out isTupleDeclaration);
            TypeRegistry.Instance.ConvertLocalTypes(ref line, isLocalDeclaration);
            bool readonlyIgnored;
            StatementConverter.ConvertReadonlyModifier(ref line, out readonlyIgnored);
            bool isAwait;
            bool isWhile, isDoWhileEnd;
            if (isLocalDeclaration)
            {
                ls.IsDeclaration = true;
                if (isTupleDeclaration)
                {
                    // A tuple variable declaration is emitted with a warning and no further
                    // conversion.
                    Warnings.Add(Warning.TupleVariable);
                    return LineOutcome.Emit;
                }
                LineConverter.ConvertLocalDeclaration(ref line, lines, index, state.Blocks.Count);
            }
            else if (ControlFlow.IsIf(line))
            {
                state.InCodeBlock = true;
                // Braces are added where the source omitted them before the IfBlock is pushed, so
                // the block stack matches the braces that later lines show.
                ControlFlow.AddMissingBraces(lines, index);
                state.Blocks.Push(new BlockInfo(BlockType.IfBlock, LineHelper.GetIndentation(line)));
            }
            else if (ControlFlow.IsElseIf(line))
            {
                state.InCodeBlock = true;
                // else if pushes its own block type but, unlike if, no braces are added here.
                state.Blocks.Push(new BlockInfo(BlockType.ElseIfBlock, LineHelper.GetIndentation(line)));
            }
            else if (ControlFlow.IsFor(line))
            {
                state.InCodeBlock = true;
                ControlFlow.AddMissingBraces(lines, index);
                LineConverter.ConvertForHeader(ref line, state.Blocks.Count);
                LoopConverter.ConvertForLoop(ref line, lines, index);
                var forBlock = new BlockInfo(BlockType.ForBlock, LineHelper.GetIndentation(line));
                state.Blocks.Push(forBlock);
            }
            else if (LineAnalyzer.IsForEach(line, out isAwait))
            {
                state.InCodeBlock = true;
                // "await " is removed for header conversion, a warning is added, and the word is
                // put back in front of the converted header.
                if (isAwait)
                {
                    line = LineHelper.ReplaceWord(line, "await ", "", false, true);
                    Warnings.Add(Warning.NoEquivalentToAwait);
                }
                ControlFlow.AddMissingBraces(lines, index);
                var forEachBlock = new BlockInfo(BlockType.ForEachBlock, LineHelper.GetIndentation(line));
                LineConverter.ConvertForEachHeader(ref line, lines, index, state.Blocks.Count);
                state.Blocks.Push(forEachBlock);
                if (isAwait)
                {
                    line = LineHelper.GetIndentation(line) + "await " + line.TrimStart();
                }
            }
            else if (ControlFlow.IsWhile(line, out isWhile, out isDoWhileEnd))
            {
                state.InCodeBlock = true;
                if (isWhile)
                {
                    // An empty-bodied loop such as "while (x);" gets a new line with just ";" one
                    // indent unit deeper, and the semicolon is removed from the header, so the
                    // loop has a body line when braces are added.
                    if (TextHelper.EndsWithChar(line, ';'))
                    {
                        lines.Insert(index + 1, LineHelper.GetIndentation(line) + SourceFormat.IndentUnit + ";");
                        line = line.TrimEnd(';');
                    }
                    ControlFlow.AddMissingBraces(lines, index);
                    state.Blocks.Push(new BlockInfo(BlockType.WhileBlock, LineHelper.GetIndentation(line)));
                    LoopConverter.ConvertWhileLoop(ref line, lines, index);
                }
                else if (isDoWhileEnd && state.Blocks.Count > 0 && state.Blocks.Peek().Type == BlockType.DoWhileBlock)
                {
                    ls.CloseDoWhile = true;
                }
            }
            else if (LineHelper.StartsWithToken(line, 0, Keywords.Return, true, false, true))
            {
                // CurrentMethodReturn is set by ConvertMethodHeader for methods with return
                // information and cleared when the method closes.
                if (state.CurrentMethodReturn != null)
                {
                    int returnPosition = TextHelper.IndexOfOrdinal(line, Keywords.Return);
                    if (returnPosition > -1)
                    {
                        // The value after the first occurrence of the return keyword is taken
                        // without semicolons and spaces. Example: "return count;" yields "count".
                        string returnValue = line.Substring(returnPosition + Keywords.Return.Length).TrimStart().TrimEnd(';', ' ');
                        if (state.CurrentMethodReturn.ConvertReturnValue(ref returnValue, "", false, false))
                        {
                            // The statement is rebuilt only when the converter reports that the
                            // value changed.
                            line = LineHelper.GetIndentation(line) + Keywords.Return + " " + returnValue + ";";
                        }
                    }
                }
            }
            else if (LineHelper.StartsWithToken(line, 0, Keywords.Catch, true, false, true))
            {
                LineConverter.ConvertCatchHeader(ref line, ref context.CatchCount, state.Blocks.Count, lines, index);
                state.Blocks.Push(new BlockInfo(BlockType.CatchBlock, LineHelper.GetIndentation(line)));
            }
            else if (LineHelper.StartsWithToken(line, 0, Keywords.Case, true, false, true))
            {
                state.InCodeBlock = true;
                // Arrow-form cases: an enum qualifier is removed from the case value. Example:
                // "case Color.Red ->" with Color known as an enum gives "case Red ->".
                if (LineHelper.IndexOfOutsideStrings(line, "->", 0, false, true) > -1)
                {
                    string caseValue = TypeParser.GetLeadingExpression(line.TrimStart().Substring(Keywords.Case.Length).TrimStart(), 0);
                    if (caseValue.Length > 0)
                    {
                        int lastDot = caseValue.LastIndexOf('.');
                        if (lastDot > -1)
                        {
                            string qualifier = caseValue.Substring(0, lastDot);
                            if (SourceTypes.IsEnum(qualifier))
                            {
                                // Every whole-word occurrence of the qualifier followed by a dot
                                // is removed from the line.
                                line = LineHelper.ReplaceWord(line, qualifier + ".", "", true, true);
                            }
                        }
                    }
                }
                else
                {
                    bool hasWhenClause, isPositionalPattern;
                    LineAnalyzer.AnalyzeCasePattern(line, out hasWhenClause, out isPositionalPattern);
                    if (hasWhenClause)
                    {
                        // A when guard becomes a logical and. Example: "case int n when n > 0:"
                        // gets "&&" in place of "when".
                        line = LineHelper.ReplaceWord(line, "when", "&&", false, true);
                    }
                    else if (isPositionalPattern)
                    {
                        Warnings.Add(Warning.CasePositionalPattern);
                    }
                    if (!isPositionalPattern)
                    {
                        TypeConverter.ConvertCaseLabel(ref line);
                    }
                    bool caseHandled;
                    // The innermost block handles the case label and may request an opening brace
                    // after it through OpenBraceAfterCase.
                    state.Blocks.Peek().ProcessCase(ref line, output, lines, index, ref ls.OpenBraceAfterCase, out caseHandled);
                    if (caseHandled)
                    {
                        return LineOutcome.Emit;
                    }
                }
            }
            else if (LineHelper.StartsWithToken(line, 0, Keywords.Switch, true, false, true))
            {
                state.InCodeBlock = true;
                int openParen = line.IndexOf('(');
                string switchExpression = Parens.GetInner(line, openParen);
                // A switch over several top-level values, such as "switch (a, b)", is commented
                // out from App.CurrentLine together with the block that follows.
                if (LineHelper.SplitTopLevel(switchExpression, ',', false).Length > 1)
                {
                    Warnings.Add(Warning.SwitchOnTuplePattern);
                    line = CommentHelper.CommentOut(App.CurrentLine);
                    BlockHelper.CommentOutNextBlock(lines, index);
                    return LineOutcome.Emit;
                }
                // The SwitchBlock is pushed before ProcessSwitch runs on it.
                var switchBlock = new BlockInfo(BlockType.SwitchBlock, LineHelper.GetIndentation(line));
                state.Blocks.Push(switchBlock);
                bool switchHandled;
                switchBlock.ProcessSwitch(ref line, switchExpression, lines, index, ref ls.CurrentIndex, out switchHandled);
                if (switchHandled)
                {
                    return LineOutcome.Emit;
                }
            }
            else if (TextHelper.RemoveWhitespace(line) == Keywords.Default + ":")
            {
                state.InCodeBlock = true;
                bool defaultHandled;
                state.Blocks.Peek().ProcessDefault(ref line, output, ref ls.OpenBraceAfterCase, out defaultHandled);
                if (defaultHandled)
                {
                    return LineOutcome.Emit;
                }
            }
            else if (LineHelper.StartsWithToken(line, 0, "lock", true, false, true))
            {
                state.InCodeBlock = true;
                ControlFlow.AddMissingBraces(lines, index);
                LineConverter.ConvertLockHeader(ref line);
                var lockBlock = new BlockInfo(BlockType.LockBlock, LineHelper.GetIndentation(line));
                state.Blocks.Push(lockBlock);
            }
            else if (LineHelper.StartsWithToken(line, 0, Keywords.Using, true, false, true))
            {
                state.InCodeBlock = true;
                StatementConverter.ConvertUsingDeclaration(ref line, lines, index);
                ControlFlow.AddMissingBraces(lines, index);
                bool hasBlock = BlockHelper.HasBlock(line, lines, index);
                // "using (null)" disappears completely: its braces become "ignore" sentinels and
                // its body lines stay, to be converted as ordinary lines.
                if (TextHelper.RemoveWhitespace(line) == "using(null)")
                {
                    if (hasBlock)
                    {
                        int braceLine = LineSearch.FindNextCodeLine(lines, index + 1, true);
                        int blockEnd = BlockHelper.FindBlockEnd(lines, braceLine);
                        if (blockEnd > -1)
                        {
                            lines[braceLine] = "ignore";
                            lines[blockEnd] = "ignore";
                        }
                    }
                    return LineOutcome.Skip;
                }
                string prefix, cleanup;
                LineConverter.ConvertUsingStatement(ref line, hasBlock, Options.Conversion.UseTryWithResources, out prefix, out cleanup);
                BlockInfo usingBlock;
                // With try-with-resources the converted header is written here directly; otherwise
                // the cleanup is stored in the UsingBlock and only the prefix is written. Both
                // paths skip the line so it is not written twice.
                if (Options.Conversion.UseTryWithResources)
                {
                    usingBlock = new BlockInfo(BlockType.UsingBlock, LineHelper.GetIndentation(line));
                    output.Append("\r\n" + line);
                }
                else
                {
                    usingBlock = new BlockInfo(BlockType.UsingBlock, LineHelper.GetIndentation(line), cleanup);
                    Warnings.WriteTo(output);
                    if (prefix.Length > 0)
                    {
                        output.Append(prefix);
                    }
                }
                state.Blocks.Push(usingBlock);
                return LineOutcome.Skip;
            }
            else if (state.Blocks.Count > 0 && state.Blocks.Peek().Type != BlockType.UnknownBlock && BlockHelper.HasBlock(line, lines, index) && LineAnalyzer.IsLocalFunction(line, ""))
            {
                Warnings.Add(Warning.LocalFunction);
                BlockHelper.CommentOutBlock(ref line, lines, index);
                ls.IsLocalFunction = true;
                return LineOutcome.Emit;
            }

            // Statements the analyzer marks as unsupported are emitted without further conversion.
            if (LineAnalyzer.IsUnsupportedStatement(line))
            {
                return LineOutcome.Emit;
            }
            string typeQualifier = TypeContext.Instance.TypeQualifier;
            if (typeQualifier.Length > 0)
            {
                NestedTypeQualifier.Qualify(ref line, typeQualifier);
            }
            Expressions.ConvertOperators(ref line);
            // Inside a switch, a goto to the case label that follows directly is dropped. Example:
            // "goto case 2;" gives the label "case 2", and a next line "case 2:" trimmed of its
            // colon matches, so the line is skipped. Any other goto gets a warning.
            if (LineHelper.IndexOfWord(line, Keywords.Goto, 0, true) > -1)
            {
                if (state.Blocks.Count > 0 && state.Blocks.Peek().Type == BlockType.SwitchBlock)
                {
                    string label = line.Trim().Substring(Keywords.Goto.Length).Trim().TrimEnd(';', ' ');
                    int next = LineSearch.FindNextCodeLine(lines, index + 1, true);
                    if (next > -1)
                    {
                        string nextLine = lines[next].Trim();
                        //a jump to the case label that directly follows is dropped
                        if (LineHelper.StartsWithToken(nextLine, 0, Keywords.Case, false, false, true) && label == nextLine.TrimEnd(':', ' '))
                        {
                            return LineOutcome.Skip;
                        }
                    }
                }
                Warnings.Add(Warning.NoGoto);
            }
            TypeRegistry.Instance.ConvertDelegateCalls(ref line, output);
            // When delegate-call conversion reduced the line to the "ignore" sentinel it is
            // emitted unchanged; FinalPass passes over lines that read exactly that.
            if (line == "ignore")
            {
                return LineOutcome.Emit;
            }
            // Event handler wiring is emitted with a warning and no further conversion.
            if (LineAnalyzer.IsStatement(line, StatementType.AddHandlerStatement, state.InInitializeComponent) || LineAnalyzer.IsStatement(line, StatementType.RemoveHandlerStatement, state.InInitializeComponent))
            {
                Warnings.Add(Warning.EventWireups);
                return LineOutcome.Emit;
            }
            TypeConverter.ConvertRefArguments(ref line, context.RefParameters);
            LineConverter.ConvertOutArguments(ref line, context.OutParameters);
            bool skip;
            // Deconstruction and multiline expressions may write their own output and ask for the
            // source line to be skipped.
            LineConverter.ConvertDeconstruction(ref line, lines, index, output, out skip);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            LineConverter.ConvertMultilineExpression(ref line, lines, ref ls.CurrentIndex, output, out skip);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            StatementConverter.ConvertModifiers(ref line, lineType);
        }

        // Qualified type names are converted for statements, fields, method headers and delegates;
        // the declaration flag is passed along.
        if (HasTypeReferences(lineType))
        {
            QualifiedNames.ConvertQualifiedTypes(ref line, ls.IsDeclaration);
        }
        if (lineType == LineType.Other || lineType == LineType.FieldDeclaration)
        {
            // Statistics are gathered only in project conversions; statements are counted only for
            // statement lines.
            if (App.IsProjectConversion)
            {
                Statistics.CountTypes(line);
                Statistics.CountMembers(line);
                if (lineType == LineType.Other)
                {
                    Statistics.CountStatements(line);
                }
            }
            LineAnalyzer.RegisterLocalNames(line);
            LineConverter.ConvertIsExpressions(ref line);
            LineConverter.ConvertAsExpressions(ref line);
            Expressions.ConvertConditionalExpressions(ref line);
        }
        // Keyword and primitive type conversion runs for every line type that reached this point.
        LineConverter.ConvertKeywords(ref line);
        Expressions.ConvertPrimitiveTypes(ref line);
        if (lineType == LineType.Other || lineType == LineType.FieldDeclaration)
        {
            TypeConverter.ConvertNullableTypes(ref line);
            TypeConverter.ConvertValueTuples(ref line);
            TypeConverter.ConvertPropertyNames(ref line);
            int defaultPosition = -1;
            // Each "default(T)" with a single, non-empty type argument is replaced by that type's
            // default value. Example: "default(int)" at position p with its ")" at c covers c - p
            // + 1 characters, all replaced. "default(A, B)" or "default()" stay, and the search
            // resumes after them.
            while ((defaultPosition = LineHelper.IndexOfWord(line, Keywords.Default + "(", defaultPosition + 1, true)) > -1)
            {
                if (App.CancellationPending)
                {
                    return LineOutcome.Cancel;
                }
                int openParen = line.IndexOf('(', defaultPosition);
                int closeParen = Parens.FindClosing(line, openParen);
                if (closeParen > -1)
                {
                    string defaultType = Parens.GetInner(line, openParen, closeParen);
                    if (defaultType.Length > 0 && LineHelper.SplitTopLevel(defaultType, ',', false).Length == 1)
                    {
                        string defaultValue = TypeConverter.GetDefaultValue(defaultType, "", false);
                        line = LineHelper.ReplaceRange(line, defaultPosition, 1 + closeParen - defaultPosition, defaultValue);
                    }
                }
            }
            // When the line is converted as a property statement, the do-while closing request is
            // dropped for this line.
            if (AutoPropertyConverter.ConvertPropertyStatement(ref line, lines, index, ref ls.CurrentIndex, ls.IsDeclaration))
            {
                ls.CloseDoWhile = false;
            }
            LineConverter.ConvertCompoundStatements(ref line, output, lines, index, state);
            string className = TypeContext.Instance.GetClassName();
            bool skip;
            // Instance, static, indexer and static indexer assignments are converted in that
            // order; each may write temp statements counted in the shared counters and ask for the
            // line to be skipped.
            TypeRegistry.Instance.ConvertPropertyAssignments(ref line, output, className, false, lines, index, ref ls.CurrentIndex, ls.IsDeclaration, context.TempVariableCounts, context.TempValueCounts, out skip, state);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            TypeRegistry.Instance.ConvertStaticPropertyAssignments(ref line, output, className, false, lines, index, ref ls.CurrentIndex, ls.IsDeclaration, context.TempVariableCounts, context.TempValueCounts, out skip, state);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            TypeRegistry.Instance.ConvertIndexerAssignments(ref line, output, className, lines, ref ls.CurrentIndex, ls.IsDeclaration, context.TempVariableCounts, context.TempValueCounts, out skip, state);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            TypeRegistry.Instance.ConvertStaticIndexerAssignments(ref line, output, className, lines, ref ls.CurrentIndex, ls.IsDeclaration, context.TempVariableCounts, context.TempValueCounts, out skip, state);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            LineConverter.ConvertTypeofExpressions(ref line);
            if (LineHelper.IndexOfWord(line, "stackalloc", 0, true) > -1)
            {
                Warnings.Add(Warning.StackAlloc);
            }
            if (TypeContext.Instance.LineFilters != null)
            {
                // Filters registered on the type context are applied in list order.
                foreach (LineFilter filter in TypeContext.Instance.LineFilters)
                {
                    filter.Apply(ref line, false);
                }
            }
            bool isNullConditional;
            // A null-conditional conversion turns off instance member-access conversion for this
            // line; static access is still converted.
            NullConditionalConverter.Convert(ref line, out isNullConditional);
            bool startsIfBlock;
            LineConverter.ConvertPatternIf(ref line, output, lines, index, state, out startsIfBlock);
            // A pattern if starting a new if block marks the innermost block as an else, opens its
            // brace and pushes an IfBlock for the new if.
            if (startsIfBlock)
            {
                state.Blocks.Peek().MarkAsElse();
                state.Blocks.Peek().OpenBrace();
                state.Blocks.Push(new BlockInfo(BlockType.IfBlock, LineHelper.GetIndentation(line)));
            }
            // Member access conversion runs only when the line contains a dot.
            if (line.IndexOf('.') > -1)
            {
                if (!isNullConditional)
                {
                    MemberAccessConverter.Instance.ConvertInstanceAccess(ref line, output, lines, ref ls.CurrentIndex, ls.IsDeclaration, className, context.TempVariableCounts, context.TempValueCounts, state.Blocks.Count, state);
                }
                MemberAccessConverter.Instance.ConvertStaticAccess(ref line, ls.IsDeclaration, className, output, lines, ref ls.CurrentIndex);
            }
            TypeRegistry.Instance.ConvertPropertyReads(ref line, false, className, output, lines, index, ref ls.CurrentIndex, ls.IsDeclaration, out skip, context.TempVariableCounts, context.TempValueCounts);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            TypeRegistry.Instance.ConvertStaticPropertyReads(ref line, false, className, output, lines, index, ref ls.CurrentIndex, ls.IsDeclaration, out skip, context.TempVariableCounts, context.TempValueCounts);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            TypeRegistry.Instance.ConvertIndexerReads(ref line, false, className, output, lines, ref ls.CurrentIndex, ls.IsDeclaration, out skip, context.TempVariableCounts, context.TempValueCounts);
            if (skip)
            {
                return LineOutcome.Skip;
            }
            if (lineType == LineType.Other)
            {
                // Event invocations are converted only in statements, not in field initializers.
                TypeRegistry.Instance.ConvertEventInvocations(ref line, false, className, output, lines, index, ref ls.CurrentIndex, ls.IsDeclaration, out skip, context.TempVariableCounts, context.TempValueCounts);
                if (skip)
                {
                    return LineOutcome.Skip;
                }
            }
            Expressions.ConvertRefParameterUses(ref line, context.RefParameters);
            StatementConverter.ConvertInterpolatedStrings(ref line);
        }
        // Property calls are converted for every line type.
        LineConverter.ConvertPropertyCalls(ref line, output, lines, ref ls.CurrentIndex, context.TempVariableCounts, context.TempValueCounts);
        if (lineType == LineType.Other)
        {
            LineConverter.ConvertThrowStatements(ref line);
        }
        if (lineType == LineType.Other || lineType == LineType.FieldDeclaration)
        {
            TypeConverter.ConvertEnumMembers(ref line);
            Expressions.ConvertNumericConversions(ref line);
        }
        // Lines that have become imports skip the string and math method conversions.
        if (!LineHelper.StartsWithToken(line, 0, "import ", true, true, true))
        {
            Expressions.ConvertStringMethods(ref line, lines, ref ls.CurrentIndex);
            if (lineType == LineType.Other || lineType == LineType.FieldDeclaration)
            {
                Expressions.ConvertMathMethods(ref line);
            }
        }
        // The date helper class is required as soon as its package-qualified name appears in the
        // line.
        if (Options.Conversion.IncludeHelperClasses && line.Contains(DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified))
        {
            HelperClassTracker.Require(HelperClass.DateHelper);
        }
        if (lineType == LineType.Other)
        {
            Expressions.ConvertObjectCreation(ref line, lines, index);
        }
        if (lineType == LineType.Other || lineType == LineType.FieldDeclaration)
        {
            TypeConverter.ConvertCollectionMethods(ref line);
            Lambdas.ConvertLambdas(ref line);
            Expressions.ConvertEqualityOperators(ref line);
        }
        // Lambdas are registered for statements, fields and both kinds of method header.
        if (lineType == LineType.Other || lineType == LineType.MethodHeader || lineType == LineType.AbstractMethodHeader || lineType == LineType.FieldDeclaration)
        {
            Lambdas.RegisterLambdas(line);
        }
        Expressions.RecordUsedTypes(line);
        LineConverter.ConvertArrayDeclarations(ref line);
        if (HasTypeReferences(lineType))
        {
            // Generic type arguments are converted with a flag that is true for method and
            // abstract method headers.
            Expressions.ConvertGenericTypeArguments(ref line, lineType == LineType.MethodHeader || lineType == LineType.AbstractMethodHeader);
        }
        if (lineType == LineType.Other || lineType == LineType.FieldDeclaration)
        {
            Expressions.ConvertArrayLengths(ref line);
        }
        if (lineType == LineType.Other)
        {
            TypeConverter.ConvertStringFormatCalls(ref line);
        }
        TypeConverter.ConvertBuiltInTypes(ref line);
        // A class implementing a java. interface gets a warning unless the line contains
        // java.io.Closeable, java.util.Comparator, java.lang.Comparable or java.io.Serializable;
        // any one of those anywhere in the line suppresses it.
        if (lineType == LineType.ClassHeader && line.Contains(" " + Keywords.Implements + " java.") && !line.Contains("java.io.Closeable") && !line.Contains("java.util.Comparator") && !line.Contains("java.lang.Comparable") && !line.Contains("java.io.Serializable"))
        {
            Warnings.Add(Warning.InterfaceMethodsWillNeedAdjustment);
        }
        if (lineType == LineType.Other)
        {
            if (!context.IsFragment)
            {
                // In full passes the registry's line cache is cleared after each statement.
                TypeRegistry.Instance.ClearLineCache();
            }
            TypeConverter.ConvertStatementKeywords(ref line);
            bool startsIfBlock;
            StatementConverter.ConvertPatternConditions(ref line, output, lines, index, state.Blocks.Count, out startsIfBlock);
            if (startsIfBlock)
            {
                state.Blocks.Peek().MarkAsElse();
                state.Blocks.Peek().OpenBrace();
                state.Blocks.Push(new BlockInfo(BlockType.IfBlock, LineHelper.GetIndentation(line)));
            }
        }
        if (lineType == LineType.Other || lineType == LineType.FieldDeclaration)
        {
            Expressions.ConvertCharMethods(ref line);
            TypeConverter.ConvertExceptionTypes(ref line);
            TypeConverter.ConvertConsoleCalls(ref line);
            StatementConverter.ConvertThrowExpressions(ref line);
        }
        TypeRegistry.Instance.ApplyTypeAliases(ref line, state.TypeAliases);
        NameMapper.ApplyRenames(ref line);
        if (HasTypeReferences(lineType))
        {
            QualifiedNames.ConvertParameterTypes(ref line);
            QualifiedNames.ConvertReturnTypes(ref line);
        }
        // A line starting with "if" under an else-if block still waiting for its opening brace
        // marks that block as an else, opens it, and pushes an IfBlock for the inner if.
        if (lineType == LineType.Other && state.Blocks.Count > 0 && state.Blocks.Peek().Type == BlockType.ElseIfBlock && state.Blocks.Peek().BraceState == BraceState.WaitingForOpeningBrace && TextHelper.StartsWithOrdinal(line.TrimStart(), "if"))
        {
            state.Blocks.Peek().MarkAsElse();
            state.Blocks.Peek().OpenBrace();
            state.Blocks.Push(new BlockInfo(BlockType.IfBlock, LineHelper.GetIndentation(line)));
        }
        TypeConverter.FinishLine(ref line);
        return LineOutcome.Emit;
    }

    /// <summary>
    /// Line types whose text can contain type names: statements, fields, method and abstract method
    /// headers, and delegates. Class, structure and interface headers are not included.
    /// </summary>
    private static bool HasTypeReferences(LineType lineType)
    {
        return lineType == LineType.Other || lineType == LineType.FieldDeclaration || lineType == LineType.AbstractMethodHeader || lineType == LineType.MethodHeader || lineType == LineType.DelegateDeclaration;
    }

    /// <summary>
    /// Second pass over converted text, returning the finished output or an empty string on
    /// cancellation. Each line goes through final directive handling and user replacements;
    /// comments get doc-comment markers and formatting; code lines get arrow, override, literal,
    /// string and formatting rewrites, can be joined with following lines, and are written with
    /// brace styling. Afterwards temporary prefixes are removed across the text, final string
    /// replacements run, and an optional header is put after the package statement.
    /// </summary>
    public static string FinalPass(string code, string fileName, bool suppressProgress = false)
    {
        int startTicks = Environment.TickCount;
        var output = new StringBuilder();
        var lines = new List<string>(LineHelper.SplitLines(code));
        // Comment from a final directive, written after the end of a line that has no trailing
        // comment; it is kept for later lines until then.
        string directiveComment = "";
        // Set by ProcessFinalDirective so the next line with more than one character is appended
        // without a line break.
        bool joinWithPrevious = false;
        // Counts code lines for progress reports; a report asking to stop ends the loop, and the
        // text so far still goes through the end steps.
        int progressCount = 0;
        bool profiling = Profiler.Enabled;
        int index = -1;
        while (index < lines.Count - 1)
        {
            if (App.CancellationPending)
            {
                return "";
            }
            index++;
            int currentIndex = index;
            string line = lines[index].TrimEnd('\r');
            if (line == "ignore")
            {
                continue;
            }
            if (profiling)
            {
                Profiler.LogLine(line, "FinalPass", fileName, false);
            }
            // Warnings are cleared per line so each written warning belongs to the line it
            // precedes.
            Warnings.Clear();
            bool appendWithoutNewLine = false;
            string trailingComment = "";
            try
            {
                bool isComment = false;
                bool lineDone = false;
                if (line.Trim().Length != 0)
                {
                    // Single-character lines such as "{" or "}" skip the directive and rewrite
                    // steps but still get line adjustment and indentation normalisation below.
                    if (line.Trim().Length > 1)
                    {
                        if (joinWithPrevious)
                        {
                            appendWithoutNewLine = true;
                            joinWithPrevious = false;
                        }
                        ControlFlow.ProcessFinalDirective(ref line, out directiveComment, out lineDone, out joinWithPrevious);
                        if (!lineDone)
                        {
                            TangibleSettings.ApplyUserReplacements(ref line);
                            if (LineHelper.StartsWithToken(line, 0, CommentHelper.Marker, true, true, true))
                            {
                                // Comments the control-flow logic drops produce no output.
                                if (ControlFlow.IsDroppedComment(lines, line, index))
                                {
                                    continue;
                                }
                                isComment = true;
                                TypeConverter.ConvertCommentText(ref line);
                                line = line.Replace(CommentHelper.Marker + "Tangible_doc_comment_start", "/**");
                                line = line.Replace(CommentHelper.Marker + "Tangible_doc_comment_body", "");
                                line = line.Replace(CommentHelper.Marker + "Tangible_doc_comment_end", "*/");
                                DocComments.Convert(ref line, ref trailingComment);
                            }
                            else
                            {
                                if (!suppressProgress && App.ShowProgress)
                                {
                                    progressCount++;
                                    if (App.ReportProgress(progressCount, output))
                                    {
                                        break;
                                    }
                                }
                                App.CurrentLine = line;
                                CommentHelper.ExtractTrailingComment(ref line, out trailingComment);
                                NameMapper.ApplyFinalRenames(ref line);
                                // Annotation and package lines only have their indentation
                                // normalised; lineDone keeps line adjustment from running on them.
                                if (LineHelper.StartsWithToken(line, 0, "@Deprecated", true, true, true) || LineHelper.StartsWithToken(line, 0, "@WebService", true, true, true) || LineHelper.StartsWithToken(line, 0, "@WebMethod", true, true, true) || LineHelper.StartsWithToken(line, 0, "package ", true, true, true))
                                {
                                    line = LineHelper.NormalizeIndentation(line);
                                    lineDone = true;
                                }
                                else
                                {
                                    // Lambda arrows outside strings become Java arrows before
                                    // lambda bodies are converted.
                                    line = LineHelper.ReplaceOutsideStrings(line, "=>", "->", true, false, true);
                                    TypeConverter.ConvertLambdaBodies(ref line);
                                    line = LineHelper.ReplaceWord(line, Keywords.Virtual + " ", "", false, true);
                                    // override is removed from the declaration and, unless the
                                    // option omits it, an @Override line is written before it at
                                    // the same indentation.
                                    if (LineHelper.IndexOfWord(line, Keywords.Override, 0, true) > -1)
                                    {
                                        line = LineHelper.ReplaceWord(line, Keywords.Override + " ", "", false, true);
                                        if (!Options.Conversion.OmitOverrideAnnotations)
                                        {
                                            output.Append("\r\n" + LineHelper.NormalizeIndentation(LineHelper.GetIndentation(line) + "@Override"));
                                        }
                                    }
                                    Expressions.ConvertFinalKeywords(ref line);
                                    TypeConverter.ConvertVarDeclarations(ref line);
                                    TypeConverter.ConvertForEachSyntax(ref line);
                                    Expressions.ConvertFinalOperators(ref line);
                                    TypeConverter.ConvertInstanceofChecks(ref line);
                                    // The suffixes M, UL, LU and U are each passed to RemoveSuffix
                                    // with an empty replacement; the two-letter forms go before
                                    // the lone U.
                                    NumericLiterals.RemoveSuffix(ref line, "M", "");
                                    NumericLiterals.RemoveSuffix(ref line, "UL", "");
                                    NumericLiterals.RemoveSuffix(ref line, "LU", "");
                                    NumericLiterals.RemoveSuffix(ref line, "U", "");
                                    LineSearch.ConvertLiterals(ref line);
                                    if (LineHelper.StartsWithToken(line, 0, "yield ", true, true, true))
                                    {
                                        Warnings.Add(Warning.YieldKeyword);
                                    }
                                    //a label directly before a closing brace needs an empty statement
                                    if (TextHelper.EndsWithChar(line, ':'))
                                    {
                                        // Example: a line "done:" followed by a line starting with
                                        // "}" becomes "done: ;".
                                        int next = LineSearch.FindNextNonBlankLine(lines, index + 1);
                                        if (next > -1 && LineHelper.StartsWithToken(lines[next], 0, '}', true))
                                        {
                                            line += " ;";
                                        }
                                    }
                                    Expressions.ConvertFinalStrings(ref line);
                                    StringMethodConverter.Convert(ref line);
                                    TypeConverter.ConvertStringLiterals(ref line);
                                    TypeConverter.ConvertEmptyStatements(ref line);
                                    MemberReplacements.ApplyFinalReplacements(ref line);
                                    // When the next line is joined in, nothing is written for this
                                    // line; only currentIndex, a copy of index, is passed by
                                    // reference, so the loop's own index is unchanged.
                                    if (LineSearch.TryJoinNextLine(line, lines, ref currentIndex, trailingComment))
                                    {
                                        continue;
                                    }
                                    Options.Formatting.FormatCode(ref line);
                                    // Warnings are written before the line so they appear directly
                                    // above it.
                                    Warnings.WriteTo(output);
                                }
                            }
                        }
                    }
                    if (!lineDone)
                    {
                        if (!isComment)
                        {
                            // Non-comment lines are adjusted first; all lines that reach this
                            // point have their indentation normalised.
                            Options.Formatting.AdjustLine(ref line, lines, index, false);
                        }
                        line = LineHelper.NormalizeIndentation(line);
                    }
                }

                // The global-scope qualifier is removed only when the line has a dot and is longer
                // than that qualifier, which skips the call for short lines.
                if (line.IndexOf('.') > -1 && line.Length > "TangibleGlobalScope".Length)
                {
                    line = LineHelper.ReplaceWord(line, "TangibleGlobalScope.", "", true, true);
                }
                LineConverter.RestoreMarkers(ref line);
                if (isComment)
                {
                    line = Options.Formatting.FormatComment(line);
                }
                else
                {
                    if (Options.Formatting.TrackBraces)
                    {
                        Options.Formatting.RecordBraces(line, lines, index);
                    }
                    bool skip;
                    // Brace styling may move index by reference and ask for the line to be
                    // dropped, for example when a brace is merged elsewhere.
                    Options.Formatting.ApplyBraceStyle(ref line, lines, ref index, out skip);
                    if (skip)
                    {
                        continue;
                    }
                    Options.Output.ApplyLineReplacements(ref line, lines, index);
                }
                // The very first line and lines flagged for joining are appended without a line
                // break; all others start a new line.
                if (output.Length == 0 | appendWithoutNewLine)
                {
                    output.Append(line);
                }
                else
                {
                    output.Append("\r\n" + line);
                }
                // A trailing comment takes priority; the directive comment is used only for a line
                // without one and is then cleared.
                if (trailingComment.Length > 0)
                {
                    output.Append(" " + Options.Formatting.FormatComment(CommentHelper.Marker + trailingComment));
                }
                else if (directiveComment.Length > 0)
                {
                    output.Append(" " + directiveComment);
                    directiveComment = "";
                }
            }
            catch
            {
                // Any exception in one line is reported into the output and the loop continues
                // with the next line.
                Warnings.ReportFinalPassError(output);
            }
        }

        // Single conversions always end with a line break; project conversions are left as they
        // are.
        if (!App.IsProjectConversion && !TextHelper.EndsWithOrdinal(output.ToString(), "\r\n"))
        {
            output.Append("\r\n");
        }
        // Temporary prefixes are removed across the whole text only after every line is done, so
        // earlier per-line steps still see them.
        output.Replace("TangibleTempFlag_", "");
        output.Replace(TempPrivatePrefix, "");
        if (profiling)
        {
            Profiler.LogElapsed(fileName, Environment.TickCount - startTicks, "FP");
        }
        string result = output.ToString();
        StringReplacements.ApplyFinalReplacements(ref result);
        // A header is added only for named inputs. When the text starts with a package statement
        // the header goes after the first semicolon. Example: "package a.b;" followed by "class X"
        // gives "package a.b;", a blank line, the header, then "class X", the rest being trimmed
        // at its start.
        if (fileName.Length > 0 && Options.Output.FileHeader.Length > 0)
        {
            if (TextHelper.StartsWithOrdinal(result, "package "))
            {
                int semicolon = result.IndexOf(';');
                if (semicolon > -1)
                {
                    string packageLine = result.Substring(0, semicolon + 1);
                    if (semicolon + 1 < result.Length)
                    {
                        return packageLine + "\r\n\r\n" + Options.Output.FileHeader + result.Substring(semicolon + 1).TrimStart();
                    }
                    return packageLine + "\r\n\r\n" + Options.Output.FileHeader;
                }
                return Options.Output.FileHeader + result;
            }
            return Options.Output.FileHeader + result;
        }
        return result;
    }

    /// <summary>
    /// Converts a method header and pushes its block. It sets InCodeBlock, IsStaticMethod,
    /// MethodReturnType and CurrentMethodReturn, and renames members of implemented collection
    /// interfaces to their Java names. finishLine asks the caller to emit the line at once
    /// (commented out, destructor, static constructor); skipLine asks it to drop the line (property
    /// block). It may insert lines into lines and write extra members such as a dispatch method or
    /// default constructor into output.
    /// </summary>
    private static void ConvertMethodHeader(ref string line, ConversionState state, StringBuilder output, List<string> lines, int index, AttributeInfo attributes, List<string> refParameters, List<string> outParameters, out bool isStaticConstructor, out bool skipLine, out bool finishLine)
    {
        skipLine = false;
        finishLine = false;
        isStaticConstructor = false;
        // A partial method only raises a warning here and is converted like any other method.
        if (LineHelper.IndexOfWord(line, "partial", 0, true) > -1)
        {
            Warnings.Add(Warning.PartialMethods);
        }
        if (LineAnalyzer.ShouldCommentOut(line))
        {
            // A header to be commented out takes its whole block with it and is finished at once,
            // with no block pushed.
            BlockHelper.CommentOutBlock(ref line, lines, index);
            finishLine = true;
            return;
        }
        line = LineHelper.ReplaceWord(line, Keywords.Extern + " ", "", false, true);
        // Following lines are treated as code until ResetMethodState clears this when the method
        // block closes.
        state.InCodeBlock = true;
        state.IsStaticMethod = LineHelper.IndexOfWord(line, Keywords.Static, 0, true) > -1;
        BlockType blockType;
        bool isExplicitImplementation;
        string interfaceName;
        string methodName = LineAnalyzer.GetMemberName(line, out isExplicitImplementation, out interfaceName);
        int parameterCount, optionalCount;
        bool hasParamsArray;
        List<MethodParameter> parameters;
        // Parameter count and list are used below for the dispatch method, the default constructor
        // check and signature replacements.
        TypeRegistry.Instance.ParseParameters(line, false, out parameterCount, out optionalCount, out hasParamsArray, out parameters);
        bool isRenamedCollectionMember = false;

        //destructor
        if (LineHelper.IndexOfOutsideStrings(line, '~', 0) > -1 && LineHelper.IndexOfWord(line, Keywords.Operator, 0, true) == -1)
        {
            blockType = BlockType.MethodBlock;
            line = LineHelper.GetIndentation(line) + Keywords.Protected + " void finalize() throws Throwable";
            state.Blocks.Push(new BlockInfo(blockType, LineHelper.GetIndentation(line)));
            finishLine = true;
            return;
        }

        // No EndMember follows in this method; ResetMethodState calls it when the method block
        // closes.
        TypeContext.Instance.BeginMember(line);
        bool isConstructor;
        MethodReturnInfo returnInfo;
        LineConverter.ConvertMemberHeader(ref line, methodName, TypeContext.Instance.GetClassName(), false, false, false, false, refParameters, outParameters, out blockType, output, lines, index, true, out isStaticConstructor, attributes, out isConstructor, out state.MethodReturnType, TypeContext.Instance.IsStaticClass, out returnInfo, isExplicitImplementation);
        if (blockType == BlockType.PropertyBlock)
        {
            state.InPropertyMethod = true;
        }
        string renamedType;
        // A constructor takes the renamed type name when its type has a rename.
        if (isConstructor && NameMapper.TryGetTypeRename(methodName, out renamedType))
        {
            line = LineHelper.ReplaceWord(line, methodName, renamedType, false, true);
        }

        //explicit interface implementations become prefixed methods, with one dispatching method when needed
        List<ExplicitImplementation> implementations;
        if (isExplicitImplementation && blockType == BlockType.MethodBlock && TypeRegistry.Instance.TryGetExplicitImplementations(methodName, parameters, out implementations))
        {
            // Explicit implementations of the same method in several interfaces get one dispatch
            // method, written only once: the first entry's IsWritten guards it, and every entry is
            // marked written.
            if (implementations != null && implementations.Count > 1 && !implementations[0].IsWritten)
            {
                // Builds the call arguments from parameter names. Example: parameters a and b give
                // "a, b".
                string arguments = "";
                if (parameters != null)
                {
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        if (i > 0)
                        {
                            arguments += ", ";
                        }
                        arguments += parameters[i].Name;
                    }
                }
                string dispatchHeader = line;
                // The dispatch header drops "java.util." qualifiers and puts Keywords.JavaDefault
                // after public.
                dispatchHeader = LineHelper.ReplaceWord(dispatchHeader, "java.util.", "", true, true);
                dispatchHeader = LineHelper.ReplaceWord(dispatchHeader, Keywords.Public, Keywords.Public + " " + Keywords.JavaDefault, false, true);
                bool isVoid = LineHelper.IndexOfWord(dispatchHeader, Keywords.Void, 0, true) > -1;
                string indentation = LineHelper.GetIndentation(line);
                output.Append("\r\n" + dispatchHeader);
                output.Append("\r\n" + indentation + "{");
                // Each interface gets an instanceof branch calling its prefixed method, with
                // return for non-void methods; a final else throws UnsupportedOperationException.
                // Example: interfaces IA and IB for Run give calls to IA_Run and IB_Run.
                for (int i = 0; i < implementations.Count; i++)
                {
                    if (i == 0)
                    {
                        output.Append("\r\n" + indentation + SourceFormat.IndentUnit + "if (this instanceof " + implementations[i].InterfaceName + ")");
                    }
                    else
                    {
                        output.Append("\r\n" + indentation + SourceFormat.IndentUnit + "else if (this instanceof " + implementations[i].InterfaceName + ")");
                    }
                    if (isVoid)
                    {
                        output.Append("\r\n" + indentation + SourceFormat.IndentUnit + SourceFormat.IndentUnit + implementations[i].InterfaceName + "_" + implementations[i].MethodName + "(" + arguments + ");");
                    }
                    else
                    {
                        output.Append("\r\n" + indentation + SourceFormat.IndentUnit + SourceFormat.IndentUnit + Keywords.Return + " " + implementations[i].InterfaceName + "_" + implementations[i].MethodName + "(" + arguments + ");");
                    }
                    implementations[i].MarkWritten();
                }
                output.Append("\r\n" + indentation + SourceFormat.IndentUnit + "else");
                output.Append("\r\n" + indentation + SourceFormat.IndentUnit + SourceFormat.IndentUnit + "throw new UnsupportedOperationException(\"No interface found.\");");
                output.Append("\r\n" + indentation + "}");
                output.Append("\r\n");
            }
            // The implementation itself is renamed to the interface name, an underscore and the
            // method name, made private, and loses the JavaDefault keyword.
            line = LineHelper.ReplaceWord(line, methodName, interfaceName + "_" + methodName, false, true);
            line = LineHelper.ReplaceWord(line, Keywords.Public, Keywords.Private, false, true);
            line = LineHelper.ReplaceWord(line, Keywords.JavaDefault + " ", "", false, true);
        }

        if (blockType == BlockType.PropertyBlock)
        {
            // A property block leaves code mode again and its header line is dropped.
            state.InCodeBlock = false;
            skipLine = true;
            return;
        }
        if (returnInfo != null && blockType == BlockType.MethodBlock)
        {
            // The return converter is kept for return statements in this method's body; other
            // block kinds clear it.
            state.CurrentMethodReturn = new ReturnConverter(returnInfo.ReturnType, returnInfo.ElementType, returnInfo.IsArray);
        }
        else
        {
            state.CurrentMethodReturn = null;
        }

        if (blockType == BlockType.OperatorBlock)
        {
            // For operators the name is read again from the converted line.
            methodName = LineAnalyzer.GetMemberName(line);
        }
        else if (!isConstructor && !state.IsStaticMethod)
        {
            //members of implemented collection interfaces get their Java names
            bool needsObjectParameter = false;
            string dictionaryKeyType = "";
            HashSet<InterfaceKind> interfaces = TypeContext.Instance.ImplementedInterfaces;
            if (interfaces != null)
            {
                // Collection-interface members are renamed only for instance methods that are not
                // constructors, and the renamed ones are not renamed again by the registry below.
                if (interfaces.Contains(InterfaceKind.GenericCollection) || interfaces.Contains(InterfaceKind.NonGenericCollection))
                {
                    if (methodName == "Clear")
                    {
                        methodName = "clear";
                        line = LineHelper.ReplaceWord(line, "Clear(", "clear(", false, true);
                        isRenamedCollectionMember = true;
                    }
                    else if (methodName == "getCount")
                    {
                        methodName = "size";
                        line = LineHelper.ReplaceWord(line, "getCount(", "size(", false, true);
                        isRenamedCollectionMember = true;
                    }
                    else if (methodName == "Contains")
                    {
                        needsObjectParameter = true;
                        methodName = "contains";
                        line = LineHelper.ReplaceWord(line, "Contains(", "contains(", false, true);
                        isRenamedCollectionMember = true;
                    }
                    else if (!interfaces.Contains(InterfaceKind.GenericDictionary) && !interfaces.Contains(InterfaceKind.NonGenericDictionary) && methodName == "Remove")
                    {
                        needsObjectParameter = true;
                        methodName = "remove";
                        line = LineHelper.ReplaceWord(line, "Remove(", "remove(", false, true);
                        isRenamedCollectionMember = true;
                    }
                }
                if (interfaces.Contains(InterfaceKind.GenericList) || interfaces.Contains(InterfaceKind.NonGenericList))
                {
                    if (methodName == "Insert")
                    {
                        methodName = "add";
                        line = LineHelper.ReplaceWord(line, "Insert(", "add(", false, true);
                        isRenamedCollectionMember = true;
                    }
                    else if (methodName == "RemoveAt")
                    {
                        methodName = "remove";
                        line = LineHelper.ReplaceWord(line, "RemoveAt(", "remove(", false, true);
                        isRenamedCollectionMember = true;
                    }
                    else if (methodName == "IndexOf")
                    {
                        needsObjectParameter = true;
                        methodName = "indexOf";
                        line = LineHelper.ReplaceWord(line, "IndexOf(", "indexOf(", false, true);
                        isRenamedCollectionMember = true;
                    }
                }
                if (interfaces.Contains(InterfaceKind.GenericDictionary) || interfaces.Contains(InterfaceKind.NonGenericDictionary))
                {
                    if (methodName == "ContainsKey")
                    {
                        needsObjectParameter = true;
                        methodName = "containsKey";
                        line = LineHelper.ReplaceWord(line, "ContainsKey(", "containsKey(", false, true);
                        isRenamedCollectionMember = true;
                    }
                    else if (methodName == "get")
                    {
                        // get keeps its name; the key type of an IDictionary base, converted to
                        // its Java name, is kept to decide below whether the parameter may become
                        // Object.
                        needsObjectParameter = true;
                        List<BaseTypeInfo> baseTypes = TypeRegistry.Instance.GetBaseTypes(TypeContext.Instance.CurrentTypePath, TypeContext.Instance.GenericParameterCount);
                        if (baseTypes != null)
                        {
                            foreach (BaseTypeInfo baseType in baseTypes)
                            {
                                if (baseType.IsInterface)
                                {
                                    if (baseType.Name == "IDictionary" || baseType.Name == "System.Collections.Generic.IDictionary")
                                    {
                                        dictionaryKeyType = JavaTypeNames.Convert(LineHelper.SplitTopLevel(Parens.GetInner(baseType.TypeArguments, 0), ',', false)[0].Trim());
                                    }
                                }
                            }
                        }
                        isRenamedCollectionMember = true;
                    }
                    else if (methodName == "getValues")
                    {
                        methodName = "values";
                        line = LineHelper.ReplaceWord(line, "getValues(", "values(", false, true);
                        isRenamedCollectionMember = true;
                    }
                }
                // The generic GetEnumerator is renamed only when the method's return type ends
                // with ">"; the non-generic one is renamed regardless.
                if (interfaces.Contains(InterfaceKind.GenericEnumerable) && methodName == "GetEnumerator" && TextHelper.EndsWithChar(state.MethodReturnType, '>'))
                {
                    methodName = "iterator";
                    line = LineHelper.ReplaceWord(line, "GetEnumerator(", "iterator(", false, true);
                    isRenamedCollectionMember = true;
                }
                if (interfaces.Contains(InterfaceKind.NonGenericEnumerable) && methodName == "GetEnumerator")
                {
                    methodName = "iterator";
                    line = LineHelper.ReplaceWord(line, "GetEnumerator(", "iterator(", false, true);
                    isRenamedCollectionMember = true;
                }
                if (interfaces.Contains(InterfaceKind.GenericComparer) || interfaces.Contains(InterfaceKind.NonGenericComparer))
                {
                    if (methodName == "Compare")
                    {
                        methodName = "compare";
                        line = LineHelper.ReplaceWord(line, "Compare(", "compare(", false, true);
                        isRenamedCollectionMember = true;
                    }
                }
                if (interfaces.Contains(InterfaceKind.Comparable) && methodName == "CompareTo")
                {
                    methodName = "compareTo";
                    line = LineHelper.ReplaceWord(line, "CompareTo(", "compareTo(", false, true);
                    isRenamedCollectionMember = true;
                }
                // Dispose becomes close only in its parameterless form, and the header gains
                // "throws java.io.IOException".
                if (interfaces.Contains(InterfaceKind.Disposable) && methodName == "Dispose" && line.Contains("Dispose()"))
                {
                    methodName = "close";
                    line = LineHelper.ReplaceWord(line, "Dispose()", "close()", false, true);
                    line = line + " throws java.io.IOException";
                    isRenamedCollectionMember = true;
                }
            }

            //Java declares these parameters as Object, so the typed parameter is restored by a cast in the body
            if (needsObjectParameter)
            {
                // Only a single parameter without a default value qualifies, and the method must
                // have a brace on the next code line.
                int openParen = line.IndexOf('(');
                if (openParen > -1)
                {
                    int closeParen = Parens.FindClosing(line, openParen);
                    string parameter = Parens.GetInner(line, openParen, closeParen);
                    if (parameter.Length > 0 && LineHelper.SplitTopLevel(parameter, ',', false).Length == 1 && parameter.IndexOf('=') == -1)
                    {
                        string parameterName = TypeParser.GetParameterName(parameter, -1);
                        if (parameterName.Length > 0 && index + 1 < lines.Count)
                        {
                            int braceLine = LineSearch.FindNextCodeLine(lines, index + 1, true);
                            if (braceLine > -1 && braceLine < lines.Count && LineHelper.StartsWithToken(lines[braceLine], 0, '{', true))
                            {
                                int namePosition = TextHelper.LastIndexOfOrdinal(parameter, parameterName);
                                string parameterType = parameter.Substring(0, namePosition).TrimEnd();
                                bool isDictionary = interfaces.Contains(InterfaceKind.GenericDictionary) || interfaces.Contains(InterfaceKind.NonGenericDictionary);
                                string objectName;
                                if (isDictionary)
                                {
                                    // Dictionary members use "objectKey", except the renamed
                                    // contains, which uses "objectValue"; other collections always
                                    // use "objectValue".
                                    if (methodName == "contains")
                                    {
                                        objectName = "objectValue";
                                    }
                                    else
                                    {
                                        objectName = "objectKey";
                                    }
                                }
                                else
                                {
                                    objectName = "objectValue";
                                }
                                // Dictionaries are changed only when no key type is known or it
                                // equals the parameter type, so a mismatching get keeps its typed
                                // parameter.
                                if (!isDictionary || dictionaryKeyType.Length == 0 || dictionaryKeyType == parameterType)
                                {
                                    line = LineHelper.ReplaceRange(line, openParen, 1 + closeParen - openParen, "(Object " + objectName + ")");
                                    string bodyIndentation;
                                    // The cast line takes the indentation of the first body line,
                                    // or one indent unit deeper than the header when there is
                                    // none.
                                    if (braceLine + 1 < lines.Count)
                                    {
                                        int firstBodyLine = LineSearch.FindNextCodeLine(lines, braceLine + 1, true);
                                        if (firstBodyLine > -1)
                                        {
                                            bodyIndentation = LineHelper.GetIndentation(lines[firstBodyLine]);
                                        }
                                        else
                                        {
                                            bodyIndentation = LineHelper.GetIndentation(line) + SourceFormat.IndentUnit;
                                        }
                                    }
                                    else
                                    {
                                        bodyIndentation = LineHelper.GetIndentation(line) + SourceFormat.IndentUnit;
                                    }
                                    // Example: "bool Contains(T item)" gets the list "(Object
                                    // objectValue)", and "T item = (T)objectValue;" is inserted
                                    // after the brace, to be converted later like any other
                                    // statement.
                                    lines.Insert(braceLine + 1, bodyIndentation + parameterType + " " + parameterName + " = (" + parameterType + ")" + objectName + ";");
                                }
                            }
                        }
                    }
                }
            }
        }

        string renamedMethod;
        RenameKind renameKind;
        // Registry renames skip collection-renamed members, constructors, properties and
        // operators; a rename kind other than None is also recorded.
        if (!isRenamedCollectionMember && !isConstructor && blockType != BlockType.PropertyBlock && blockType != BlockType.OperatorBlock && TypeRegistry.Instance.TryGetMethodRename(out renamedMethod, out renameKind))
        {
            if (renameKind != RenameKind.None)
            {
                TypeRegistry.Instance.RegisterRenamedMethod(methodName, renameKind);
            }
            line = LineHelper.ReplaceWord(line, methodName, renamedMethod, false, true);
            methodName = renamedMethod;
        }
        if (refParameters.Count > 0)
        {
            HelperClassTracker.Require(HelperClass.RefObject);
        }
        if (outParameters.Count > 0)
        {
            HelperClassTracker.Require(HelperClass.OutObject);
        }
        // Every path that gets here pushes the method's block, including static constructors.
        state.Blocks.Push(new BlockInfo(blockType, LineHelper.GetIndentation(line)));
        // A nested type that needs a default constructor gets one the first time one of its
        // constructors with parameters is converted.
        if (isConstructor && TypeContext.Instance.TypeDepth > 0 && TypeContext.Instance.NeedsDefaultConstructor && parameterCount > 0 && !TypeContext.Instance.DefaultConstructorAdded)
        {
            TypeConverter.AddDefaultConstructor(output, line);
            TypeContext.Instance.MarkDefaultConstructorAdded();
        }
        if (isStaticConstructor)
        {
            // A static constructor header becomes just "static" at its indentation and is finished
            // at once.
            line = LineHelper.GetIndentation(line) + Keywords.Static;
            finishLine = true;
            return;
        }
        // A void method whose header ends with the InitializeComponent call sets a flag that
        // changes how event-handler statements are recognised until the method closes.
        if (LineHelper.EndsWithTokenAt(line, -1, "InitializeComponent()", true, true, true) && LineHelper.IndexOfWord(line.Trim(), Keywords.Void, 0, true) > -1)
        {
            state.InInitializeComponent = true;
        }
        LineConverter.ConvertMethodModifiers(ref line, state.IsStaticMethod, isConstructor, TypeContext.Instance.IsStaticClass);
        // Optional parameters are converted with the block end found from this line.
        TypeConverter.ConvertOptionalParameters(ref line, lines, index, BlockHelper.FindBlockEnd(lines, index));
        if (!isConstructor)
        {
            // Signature replacements run for non-constructors and may change methodName through
            // the reference.
            TypeReplacements.ApplyToSignature(ref line, ref methodName, parameterCount);
        }
    }

    /// <summary>
    /// Turns a preprocessor line into a comment and feeds it to the conditional-compilation logic,
    /// which may replace state. Region lines are dropped when the option says so, in which case
    /// skipLine is set and the line is left unchanged.
    /// </summary>
    private static void ProcessDirective(ref string line, ref ConversionState state, List<string> lines, int index, Stack<ConversionState> savedStates, Stack<TypeContext> savedContexts, out bool skipLine)
    {
        skipLine = false;
        string directive = line.Trim();
        // Runs first for every directive, so conditional branches are tracked even for lines that
        // are dropped.
        SourceFormat.ProcessConditionalDirective(directive, lines, index, savedStates, ref state, savedContexts);
        // #else, #elif and #endif raise no warning; region lines warn only under the Warn option;
        // every other directive warns.
        if (!TextHelper.StartsWithOrdinal(directive, "#else") && !TextHelper.StartsWithOrdinal(directive, "#elif") && !TextHelper.StartsWithOrdinal(directive, "#endif"))
        {
            if (TextHelper.StartsWithOrdinal(directive, "#region") || TextHelper.StartsWithOrdinal(directive, "#endregion"))
            {
                if (Options.Conversion.RegionHandling == RegionOption.RemoveRegion)
                {
                    skipLine = true;
                    return;
                }
                if (Options.Conversion.RegionHandling == RegionOption.Warn)
                {
                    Warnings.Add(Warning.NoPreprocessor);
                }
            }
            else
            {
                Warnings.Add(Warning.NoPreprocessor);
            }
        }
        if (TypeConverter.IsRetainedDirective(directive))
        {
            // Retained directives become a marker comment; all others are prefixed with three
            // slashes, at the same indentation.
            line = LineHelper.GetIndentation(line) + CommentHelper.Marker + line.Trim();
            return;
        }
        line = LineHelper.GetIndentation(line) + "///" + line.Trim();
    }

    /// <summary>
    /// Handles lines that are themselves block statements: opening and closing braces, else, try,
    /// untyped catch, finally, do, checked, unchecked and unsafe. It keeps the block stack in step
    /// with the braces, resets method state when a method closes, and writes package statements and
    /// imports when a namespace closes. isBlockStatement tells ConvertLine to stop after this call;
    /// skipLine that nothing is to be written for the line.
    /// </summary>
    private static void ProcessBlockStatement(ref string line, ConversionState state, out bool isBlockStatement, out bool skipLine, bool isFragment, StringBuilder output, List<string> lines, int index, ref int currentIndex, List<string> refParameters, List<string> outParameters, Dictionary<string, int> tempVariableCounts, Dictionary<string, int> tempValueCounts, HashSet<string> declaredApiFunctions, ref string trailingComment, ref int catchCount)
    {
        skipLine = false;
        bool isTry, isCatchWithoutType, isFinally, isElse, isDo, isChecked, isUnchecked, isUnsafe, isOpeningBrace, isClosingBrace, mayBeSkipped;
        LineAnalyzer.ClassifyBlockStatement(line, state.InEnum, out isBlockStatement, out isTry, out isCatchWithoutType, out isFinally, out isElse, out isDo, out isChecked, out isUnchecked, out isUnsafe, out isOpeningBrace, out isClosingBrace, out mayBeSkipped);
        if (!isBlockStatement)
        {
            return;
        }
        line = line.TrimEnd();
        if (isOpeningBrace)
        {
            BlockInfo currentBlock;
            if (state.Blocks.Count > 0)
            {
                currentBlock = state.Blocks.Peek();
            }
            else
            {
                // With an empty stack a placeholder is used only for the checks below; it is never
                // pushed.
                currentBlock = new BlockInfo(BlockType.UnknownBlock, "");
            }
            // Namespace braces are swallowed because the namespace becomes a package statement.
            if (state.Blocks.Count > 0 && currentBlock.Type == BlockType.NamespaceBlock)
            {
                currentBlock.OpenBrace();
                skipLine = true;
                return;
            }
            // Without try-with-resources, the first brace of a using block is swallowed; the
            // block's stored cleanup stands in for it.
            if (state.Blocks.Count > 0 && currentBlock.BraceState != BraceState.WaitingForClosingBrace && currentBlock.Type == BlockType.UsingBlock && !Options.Conversion.UseTryWithResources)
            {
                currentBlock.OpenBrace();
                skipLine = true;
                return;
            }
            // A brace nobody is waiting for opens an UnknownBlock that already waits for its
            // closing brace, so the matching "}" has a block to close.
            if (state.Blocks.Count == 0 || currentBlock.BraceState != BraceState.WaitingForOpeningBrace)
            {
                state.Blocks.Push(new BlockInfo(BlockType.UnknownBlock, BraceState.WaitingForClosingBrace, LineHelper.GetIndentation(line)));
                return;
            }
            currentBlock.OpenBrace();
            return;
        }

        if (isClosingBrace)
        {
            if (state.Blocks.Count > 0)
            {
                bool closedClass, closedStruct, closedMethod, closedEnum, closedInterface, closedNamespace;
                BlockCloser.CloseBlock(state, lines, index, true, out closedClass, out closedStruct, out closedMethod, out closedEnum, out closedInterface, out closedNamespace);
                if (closedEnum)
                {
                    state.InEnum = false;
                    state.EnumConverter.EndEnum(line, output);
                }
                else if (closedMethod)
                {
                    // Closing a method resets the per-method state; closing an enum hands the
                    // closing line to EnumConverter instead.
                    ResetMethodState(state, refParameters, outParameters, tempVariableCounts, tempValueCounts, ref catchCount);
                }
                if (closedNamespace)
                {
                    TypeContext.Instance.LeaveNamespace();
                    if (TypeContext.Instance.PackageName.Length > 0)
                    {
                        int next = LineSearch.FindNextCodeLine(lines, index + 1, true);
                        // After a namespace closes, a new package statement is written only when
                        // more code follows that is neither another closing brace nor another
                        // namespace.
                        if (next > -1 && !LineHelper.StartsWithToken(lines[next], 0, '}', true) && !LineHelper.StartsWithToken(lines[next], 0, Keywords.Namespace, true, true, true))
                        {
                            if (!TextHelper.EndsWithOrdinal(output.ToString(), "\r\n"))
                            {
                                output.Append("\r\n");
                            }
                            output.Append("\r\npackage " + TypeContext.Instance.PackageName + ";");
                            // The extra line break is added only when the next source line is not
                            // blank.
                            if (index + 1 < lines.Count && lines[index + 1].Trim().Length > 0)
                            {
                                output.Append("\r\n");
                            }
                            AppendParentPackageImports(output);
                            AppendPendingImports(output, state);
                        }
                    }
                }
                if (closedClass | closedStruct)
                {
                    ScopeTracker.ClearTypeMembers();
                    if (TypeContext.Instance.NeedsDefaultConstructor && TypeContext.Instance.TypeDepth > 0)
                    {
                        // A class or structure that needs a parameterless constructor gets it
                        // written just before its closing brace.
                        Expressions.AddParameterlessConstructor(TypeContext.Instance.GetClassName(), output, LineHelper.GetIndentation(line));
                    }
                    declaredApiFunctions.Clear();
                }
                if (closedClass | closedStruct | closedInterface)
                {
                    if (closedInterface)
                    {
                        state.InInterface = false;
                    }
                    // Classes, structures and interfaces leave the type context; enums do not.
                    TypeContext.Instance.LeaveType();
                }
                if (!isFragment)
                {
                    Warnings.WriteTo(output);
                }
                // The closing brace is written here with the trailing comment, so the line itself
                // is skipped.
                BlockCloser.WriteClosingBrace(line, output, ref trailingComment);
                TypeRegistry.Instance.SetScopeDepth(state.Blocks.Count + 1);
                skipLine = true;
                return;
            }
            // A closing brace with no open block only resets the scope depth and is emitted as it
            // stands.
            TypeRegistry.Instance.SetScopeDepth(state.Blocks.Count + 1);
            return;
        }

        if (mayBeSkipped && state.Blocks.Count > 0)
        {
            BlockInfo enclosingBlock = null;
            // Stacks enumerate from the top, so this finds the innermost block that is not
            // unknown.
            foreach (BlockInfo block in state.Blocks)
            {
                if (block.Type != BlockType.UnknownBlock)
                {
                    enclosingBlock = block;
                    break;
                }
            }
            if (enclosingBlock != null && enclosingBlock.SkipsInnerLines)
            {
                skipLine = true;
                return;
            }
        }
        if (isElse)
        {
            state.Blocks.Push(new BlockInfo(BlockType.ElseBlock, LineHelper.GetIndentation(line)));
            return;
        }
        if (isTry)
        {
            state.InCodeBlock = true;
            state.Blocks.Push(new BlockInfo(BlockType.TryBlock, LineHelper.GetIndentation(line)));
            return;
        }
        if (isCatchWithoutType)
        {
            // Untyped catches get numbered exception names. Example: the first in a method gives
            // "catch (java.lang.Exception e)", the second uses "e2".
            catchCount = catchCount + 1;
            string exceptionName = "e";
            if (catchCount > 1)
            {
                exceptionName = exceptionName + catchCount.ToString();
            }
            line = line + " (java.lang.Exception " + exceptionName + ")";
            state.Blocks.Push(new BlockInfo(BlockType.CatchBlock, LineHelper.GetIndentation(line)));
            return;
        }
        if (isFinally)
        {
            state.Blocks.Push(new BlockInfo(BlockType.FinallyBlock, LineHelper.GetIndentation(line)));
            return;
        }
        if (isDo)
        {
            state.InCodeBlock = true;
            ControlFlow.AddMissingBraces(lines, index);
            state.Blocks.Push(new BlockInfo(BlockType.DoWhileBlock, LineHelper.GetIndentation(line)));
            return;
        }
        if (isChecked)
        {
            state.InCodeBlock = true;
            state.Blocks.Push(new BlockInfo(BlockType.CheckedBlock, LineHelper.GetIndentation(line)));
            Warnings.Add(Warning.NoCheckedBlocks);
            return;
        }
        if (isUnchecked)
        {
            state.InCodeBlock = true;
            state.Blocks.Push(new BlockInfo(BlockType.UncheckedBlock, LineHelper.GetIndentation(line)));
            Warnings.Add(Warning.NoUncheckedBlocks);
            return;
        }
        if (isUnsafe)
        {
            state.InCodeBlock = true;
            Warnings.Add(Warning.CSharpUnsafeCode);
            // Unsafe blocks are commented out along with their contents; no block is pushed.
            BlockHelper.CommentOutBlock(ref line, lines, index);
        }
    }

    /// <summary>
    /// Rewrites parenthesised lambda parameter lists on the line through
    /// LineConverter.ConvertParameters; single unparenthesised parameters such as "x =&gt;" are
    /// left alone.
    /// </summary>
    private static void ConvertLambdaParameters(ref string line, ConversionState state, List<string> lines, int index)
    {
        int arrowPosition = -1;
        // The search stops when no arrow is found or when one is found at position 0, since no
        // parameter list can come before it there.
        while ((arrowPosition = LineHelper.IndexOfOutsideStrings(line, "=>", arrowPosition + 1, false, true)) > 0)
        {
            if (App.CancellationPending)
            {
                return;
            }
            if (LineHelper.PreviousNonSpaceChar(line, arrowPosition - 1) == ')')
            {
                int closeParen = line.LastIndexOf(')', arrowPosition - 1);
                int openParen = Parens.FindOpening(line, closeParen);
                if (openParen > -1)
                {
                    string parameterList = Parens.GetInner(line, openParen, closeParen);
                    if (parameterList.Length > 0)
                    {
                        // When the line ends with the arrow, the body is on later lines, and the
                        // current block depth is passed; otherwise -1.
                        bool endsWithArrow = TextHelper.EndsWithOrdinal(line, "=>");
                        string[] parameters = LineHelper.SplitTopLevel(parameterList, ',', false);
                        int count = parameters.Length;
                        var names = new string[count];
                        var types = new string[count];
                        var refNames = new List<string>();
                        var outNames = new List<string>();
                        int convertedCount;
                        string converted = LineConverter.ConvertParameters(parameters, true, null, names, types, refNames, outNames, out convertedCount, lines, index, true, endsWithArrow ? state.Blocks.Count : -1);
                        // Only the text between the parentheses is replaced.
                        line = LineHelper.ReplaceRange(line, openParen + 1, closeParen - openParen - 1, converted);
                    }
                }
            }
        }
    }

    /// <summary>
    /// For each dot in the package name, the part before it is imported with a wildcard when it is
    /// a known package other than System or a System. package. Example: "a.b.c" checks "a" and
    /// "a.b". A blank line goes before the first import written.
    /// </summary>
    private static void AppendParentPackageImports(StringBuilder output)
    {
        if (TypeContext.Instance.PackageName.IndexOf('.') > -1)
        {
            bool isFirst = true;
            int dotPosition = -1;
            while ((dotPosition = TypeContext.Instance.PackageName.IndexOf('.', dotPosition + 1)) > -1)
            {
                if (App.CancellationPending)
                {
                    return;
                }
                string parentPackage = TypeContext.Instance.PackageName.Substring(0, dotPosition);
                if (QualifiedNames.IsKnownPackage(parentPackage) && !TextHelper.StartsWithOrdinal(parentPackage, "System.") && parentPackage != "System")
                {
                    if (isFirst)
                    {
                        isFirst = false;
                        output.Append("\r\n");
                    }
                    output.Append("import " + parentPackage + ".*;\r\n");
                    QualifiedNames.MarkImported(parentPackage);
                }
            }
        }
    }

    /// <summary>
    /// Writes a blank line and then each pending import on its own line; the list is not cleared,
    /// so every later package statement gets the same imports.
    /// </summary>
    private static void AppendPendingImports(StringBuilder output, ConversionState state)
    {
        if (state.PendingImports.Count > 0)
        {
            output.Append("\r\n");
            foreach (string import in state.PendingImports)
            {
                output.Append(import + "\r\n");
            }
        }
    }

    /// <summary>
    /// Clears everything that belongs to one method when its block closes: code mode, flags, return
    /// type and converter, member context, locals, catch numbering, temp counters and ref and out
    /// parameter lists.
    /// </summary>
    private static void ResetMethodState(ConversionState state, List<string> refParameters, List<string> outParameters, Dictionary<string, int> tempVariableCounts, Dictionary<string, int> tempValueCounts, ref int catchCount)
    {
        state.InCodeBlock = false;
        state.IsStaticMethod = false;
        state.InInitializeComponent = false;
        state.InPropertyMethod = false;
        state.MethodReturnType = "";
        state.CurrentMethodReturn = null;
        TypeContext.Instance.EndMember();
        ScopeTracker.ClearLocals();
        catchCount = 0;
        tempVariableCounts.Clear();
        tempValueCounts.Clear();
        refParameters.Clear();
        outParameters.Clear();
    }

    ///<summary>
    ///<para>Conversion state that is kept from line to line and can be saved for conditional compilation branches.</para>
    ///</summary>
    internal class ConversionState
    {
        /// <summary>
        /// Set by ConvertMethodHeader for methods with return information and used to convert
        /// return statements in their bodies.
        /// </summary>
        public ReturnConverter CurrentMethodReturn;
        /// <summary>
        /// True while lines are read as code (method bodies and statements); false at declaration
        /// level, where lines are classified as members or types.
        /// </summary>
        public bool InCodeBlock;
        public bool IsStaticMethod;
        public bool InInitializeComponent;
        public bool InPropertyMethod;
        public bool InInterface;
        /// <summary>
        /// Set by any class, structure or interface header; after that, namespace statements write
        /// their own package lines in the body instead of feeding the leading package.
        /// </summary>
        public bool TypeDeclared;
        public bool InEnum;

        /// <summary>
        /// Copy used when saving state, for example for conditional compilation branches.
        /// </summary>
        public ConversionState DeepCopy
        {
            get
            {
                // MemberwiseClone copies every field by reference; only PendingImports, Blocks
                // (block by block) and Namespaces are replaced with copies, so the alias
                // dictionaries, Imports, EnumConverter and CurrentMethodReturn stay shared with
                // the original.
                var copy = (ConversionState)MemberwiseClone();
                copy.PendingImports = CollectionHelper.DeepCopy<string>(PendingImports, null);
                copy.Blocks = CollectionHelper.DeepCopy<BlockInfo>(Blocks, block => block.DeepCopy);
                copy.Namespaces = CollectionHelper.DeepCopy<string>(Namespaces, null);
                return copy;
            }
        }

        public Dictionary<string, string> TypeAliases = new Dictionary<string, string>();
        public Dictionary<string, string> NamespaceAliases = new Dictionary<string, string>();
        /// <summary>
        /// Open blocks with the innermost on top; ConvertLine and ProcessBlockStatement push, and
        /// closing braces pop through BlockCloser.
        /// </summary>
        public Stack<BlockInfo> Blocks = new Stack<BlockInfo>();
        /// <summary>
        /// Namespaces seen before the first type, pushed outer to inner; MainPass pops them to
        /// build the leading package name.
        /// </summary>
        public Stack<string> Namespaces = new Stack<string>();
        public ImportTracker Imports = new ImportTracker();
        /// <summary>
        /// Import lines from kept using directives, written again after each package statement that
        /// appears in the body.
        /// </summary>
        public List<string> PendingImports = new List<string>();
        /// <summary>
        /// Filled by member header conversion; checked for a trailing "&gt;" when renaming
        /// GetEnumerator and cleared when the method closes.
        /// </summary>
        public string MethodReturnType = "";
        public EnumConverter EnumConverter = new EnumConverter();
    }
}
