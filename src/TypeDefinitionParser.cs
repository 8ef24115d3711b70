/*
 * Carries information from the moment a block is popped to the moment its header text is written.
 * PopStackBlockInfo pops from the type-definition stack, reports the kind of block through out
 * flags, clears pending enum or interface bookkeeping and saves the block's attributes and type as
 * a pending header in static state. LastHeaderParsedTypePostProcess must be called after a pop has
 * set that header. It writes the attributes, the header line unless the block is a namespace, and
 * an opening brace when whitespace is given.
 */
using System.Text;
using System.Collections.Generic;

internal static class TypeDefinitionParser
{
    /// <summary>
    /// Shared across calls and never reset; a pop that finds no qualifying block leaves the
    /// previous header in place.
    /// </summary>
    private static PendingHeader _pendingHeader;

    /// <summary>
    /// Throws if no pop has set the pending header yet. Non-empty whitespace is written after the
    /// brace and then cleared through the ref parameter, so the caller cannot add it twice.
    /// </summary>
    public static void LastHeaderParsedTypePostProcess(string nextLine, StringBuilder sb, ref string whitespace)
    {
        _pendingHeader.AppendTo(sb, nextLine);
        if (whitespace.Length > 0)
        {
            sb.Append(" " + SourceLineFuncs.OpenBrace + whitespace);

            whitespace = "";
        }
    }

    /// <summary>
    /// With an empty stack every flag stays false and the pending header is left unchanged.
    /// </summary>
    public static void PopStackBlockInfo(ParserState.TypeDefinitionStack typeDefStack, List<string> arrayLines, int index, bool InsideOfTypeDefinitionOnly, out bool testIsClass, out bool testIsStruct, out bool testMethodOperator, out bool testEnumBlock, out bool testInterface, out bool testNamespace)
    {
        testIsClass = testIsStruct = false;
        testMethodOperator = false;
        testEnumBlock = testInterface = false;
        testNamespace = false;

        if (typeDefStack.BlockInfoStack.Count == 0)
        {
            return;
        }

        TypeDefinitionBlockInfo typeDefBlockInfo = typeDefStack.BlockInfoStack.Pop();
        // When only type definitions matter, blocks not waiting for their closing brace are
        // dropped first, and only a block waiting for it produces flags and a pending header.
        while (InsideOfTypeDefinitionOnly && typeDefBlockInfo.State != BlockState.WaitingForClosingBrace && typeDefStack.BlockInfoStack.Count > 0)
        {
            typeDefBlockInfo = typeDefStack.BlockInfoStack.Pop();
        }
        // When InsideOfTypeDefinitionOnly is false, the single popped block is used whatever its
        // state.
        if (!InsideOfTypeDefinitionOnly || typeDefBlockInfo.State == BlockState.WaitingForClosingBrace)
        {
            switch (typeDefBlockInfo.BlockType)
            {
                case BlockType.MethodBlock:
                case BlockType.OperatorBlock:
                    {
                        testMethodOperator = true;
                        break;
                    }
                case BlockType.EnumBlock:
                    {
                        // Closing an enum or interface cancels any constant or method that was
                        // left open to fill in later.
                        typeDefStack.hasOpenConstantToPopulateLater = false;

                        testEnumBlock = true;
                        break;
                    }
                case BlockType.InterfaceBlock:
                    {
                        typeDefStack.hasOpenMethodToPopulateLater = false;

                        testInterface = true;
                        break;
                    }
                case BlockType.ClassBlock:
                    {
                        testIsClass = true;
                        break;
                    }
                case BlockType.StructBlock:
                    {
                        testIsStruct = true;
                        break;
                    }
                case BlockType.NamespaceBlock:
                    {
                        testNamespace = true;
                        break;
                    }
            }

            _pendingHeader = new PendingHeader(typeDefBlockInfo.Attributes, typeDefBlockInfo.BlockType);
        }
    }

    private class PendingHeader
    {
        private readonly BlockType _blockType;
        private readonly string _attributes;

        public PendingHeader(string attributes, BlockType blockType)
        {
            _attributes = attributes;
            _blockType = blockType;
        }

        /// <summary>
        /// Attributes are written first; for a namespace the header line is left out while its
        /// attributes are still written.
        /// </summary>
        public void AppendTo(StringBuilder sb, string nextLine)
        {
            if (_attributes.Length > 0)
            {
                sb.Append(_attributes);
            }

            if (_blockType != BlockType.NamespaceBlock)
            {
                sb.Append("\r\n" + nextLine);
            }
        }
    }
}
