/// <summary>
/// Closes blocks in two steps that share the static lastClosedBlock. CloseBlock pops the parser's
/// open-block stack, reports through out flags which kind of block ended, and records that block.
/// WriteClosing then writes the recorded block's closing text and any pending comment to the
/// output. CloseBlock must therefore run before WriteClosing.
/// </summary>
internal static class BlockClosingHandler
{
    private static BlockClosingHandler.ClosedBlock lastClosedBlock;

    public static void WriteClosing(string indentation, System.Text.StringBuilder output, ref string pendingComment)
    {
        lastClosedBlock.AppendClosing(output, indentation);
        // The pending comment goes on the same line as the closing text. It is cleared through the
        // ref parameter so it is written only once.
        if (pendingComment.Length > 0)
        {
            output.Append(" " + CommentSyntax.LineCommentPrefix + pendingComment);
            pendingComment = "";
        }
    }

    public static void CloseBlock(SourceParser.ParserState state, System.Collections.Generic.List<string> lines, int lineIndex, bool onlyWhenWaitingForBrace, out bool closedClass, out bool closedStruct, out bool closedMethod, out bool closedEnum, out bool closedInterface, out bool closedNamespace)
    {
        // Every flag starts false, so an empty stack or an unmatched brace reports that nothing
        // was closed.
        closedClass = false;
        closedStruct = false;
        closedMethod = false;
        closedEnum = false;
        closedInterface = false;
        closedNamespace = false;
        if (state.OpenBlocks.Count == 0)
        {
            return;
        }
        // A block on top that is not waiting for its closing brace (a header whose brace never
        // came) is dropped, and the brace closes the block under it.
        OpenBlock block = state.OpenBlocks.Pop();
        while (onlyWhenWaitingForBrace && block.Status != BlockStatus.WaitingForClosingBrace && state.OpenBlocks.Count > 0)
        {
            block = state.OpenBlocks.Pop();
        }
        // If the loop empties the stack without finding a waiting block, the popped blocks are
        // discarded and lastClosedBlock keeps its earlier value.
        if (!onlyWhenWaitingForBrace || block.Status == BlockStatus.WaitingForClosingBrace)
        {
            BlockKind kind = block.Kind;
            switch (kind)
            {
                case BlockKind.MethodBlock:
                case BlockKind.OperatorBlock:
                    closedMethod = true;
                    break;
                case BlockKind.EnumBlock:
                    // Closing an enum also clears the shared InsideEnum state.
                    state.InsideEnum = false;
                    closedEnum = true;
                    break;
                case BlockKind.InterfaceBlock:
                    closedInterface = true;
                    break;
                case BlockKind.ClassBlock:
                    closedClass = true;
                    break;
                case BlockKind.StructBlock:
                    closedStruct = true;
                    break;
                case BlockKind.NamespaceBlock:
                    closedNamespace = true;
                    break;
            }
            lastClosedBlock = new BlockClosingHandler.ClosedBlock(block.ClosingText, block.Kind);
        }
    }

    private sealed class ClosedBlock
    {
        private readonly BlockKind kind;
        private readonly string closingText;

        public ClosedBlock(string closingText, BlockKind kind)
        {
            this.closingText = closingText;
            this.kind = kind;
        }

        public void AppendClosing(System.Text.StringBuilder output, string indentation)
        {
            if (closingText.Length > 0)
            {
                output.Append(closingText);
            }
            // Every kind except a namespace is followed by CRLF plus the given indentation. An
            // empty closing text still gets that break.
            if (kind != BlockKind.NamespaceBlock)
            {
                output.Append("\r\n" + indentation);
            }
        }
    }
}
