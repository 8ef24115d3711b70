/*
 * Converts C# enum declarations to Java one line at a time, and keeps a registry of Java helper
 * classes that converted code may need. EnumAttributeInfo records whether an enum carries the
 * Flags attribute. EnumConverter depends on a fixed call order: ProcessEnumHeader sets up the
 * state for one enum, ProcessEnumMemberLine runs for each body line, and ProcessEnumEnd writes the
 * closing code and resets that state. A Flags enum becomes a final class with public static final
 * instances; any other enum becomes a Java enum whose constants take constructor arguments.
 * HelperClassManager keeps a static table of helper sources: Add marks an entry as used, and
 * AppendHelperClasses or WriteHelperClassFiles emit the marked entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CSharpToJavaConverter
{
    /// <summary>
    /// Recognises Flags, FlagsAttribute, System.Flags and System.FlagsAttribute; every other
    /// attribute is handed to the base parser.
    /// </summary>
    internal class EnumAttributeInfo : AttributeInfo
    {

        public bool HasFlagsAttribute { get; private set; }

        public override bool ParseAttribute(string attribute)
        {
            // The identifier is read as qualified from position 0, so "System.Flags" comes back
            // whole and can match the qualified spellings.
            string attributeName = IdentifierUtility.GetQualifiedIdentifier(attribute, 0);

            if (attributeName == "Flags" || attributeName == "FlagsAttribute" || attributeName == "System.Flags" || attributeName == "System.FlagsAttribute")
            {
                HasFlagsAttribute = true;
                // Returns without calling the base parser, so a Flags attribute is never also
                // recorded by the base class.
                return true;
            }

            return base.ParseAttribute(attribute);
        }

    }
    internal class EnumConverter
    {
        private string enumName = "";
        /// <summary>
        /// Holds the text after the colon in the header, e.g. "byte" for an enum declared ": byte";
        /// it stays empty when the header has no base type.
        /// </summary>
        private string associatedIntegerTypeName = "";
        private bool isFlags = false;
        /// <summary>
        /// Set once a member gets an explicit value or a starting 0; from then on, members without
        /// an initializer get an increment of currentValue instead.
        /// </summary>
        private bool associatedIntegerValueAssigned = false;
        /// <summary>
        /// Maps each original C# member name to its value text, so a later initializer that names
        /// an earlier member can be rewritten in terms of that value.
        /// </summary>
        private readonly Dictionary<string, string> constantNamesToMemberNames = new Dictionary<string, string>();
        /// <summary>
        /// Value text of the most recently emitted member, which is the base for the next implicit
        /// value.
        /// </summary>
        private string currentValue = "";

        /// <summary>
        /// Resets the per-enum state, marks the context as inside an enum, and rewrites the header
        /// line in place before any member line is processed.
        /// </summary>
        public void ProcessEnumHeader(ref string line, FileConverter.ConversionContext context, EnumAttributeInfo attributes)
        {
            enumName = DeclarationParser.GetTypeName(line);
            isFlags = attributes.HasFlagsAttribute;
            associatedIntegerValueAssigned = false;
            currentValue = "";

            context.InEnum = true;
            EnumBodyWriter.StartEnum(enumName);
            DeclarationConverter.ConvertModifiers(ref line, Options.Instance.DefaultAccessModifier, true);

            // Any base type is stored and removed from the Java header: for a header ending in ":
            // byte", "byte" is kept and the colon and everything after it are dropped.
            int indexOfColon = line.IndexOf(':');
            if (indexOfColon > -1)
            {
                associatedIntegerTypeName = line.Substring(indexOfColon + 1).Trim();
                TypeUsage.Register(associatedIntegerTypeName);

                line = line.Substring(0, indexOfColon);
            }
            else
            {
                associatedIntegerTypeName = "";
            }

            DeclarationConverter.ConvertDeclaration(ref line);

            // Flags enums are declared as a final class because their members are emitted as
            // static final instances built with new, not as enum constants.
            if (isFlags)
            {
                line = StringUtility.ReplaceWholeWord(line, Keywords.Enum, Keywords.FinalClass, false, true);
            }

            // The pushed EnumBlock keeps the header's indentation on the context's block stack.
            context.Blocks.Push(new Block(BlockType.EnumBlock, StringUtility.GetIndentation(line)));

            string eventName;
            // The out variable receives the renamed type name, which replaces the enum name as a
            // whole word in the header.
            if (NameMapping.TryGetRenamedType(enumName, out eventName))
            {
                line = StringUtility.ReplaceWholeWord(line, enumName, eventName, false, true);
            }
        }

        public void ProcessEnumEnd(string line, StringBuilder output)
        {
            // The writer gets all of the collected state; the resets after it let the next header
            // start from empty values and an empty constant map.
            EnumBodyWriter.FinishEnum(output, line, enumName, associatedIntegerTypeName, associatedIntegerValueAssigned, isFlags);

            enumName = "";
            associatedIntegerValueAssigned = false;
            currentValue = "";
            constantNamesToMemberNames.Clear();
            isFlags = false;
            associatedIntegerTypeName = "";
        }

        /// <summary>
        /// Blank lines and lone braces are left for the caller with handled false; any other line
        /// is rewritten into output and handled is set true.
        /// </summary>
        public void ProcessEnumMemberLine(ref string line, FileConverter.ConversionContext context, StringBuilder output, List<string> lines, int lineIndex, EnumAttributeInfo attributes, ref string trailingComment, out bool handled)
        {
            handled = false;

            if (line.Trim().Length > 0 && line.Trim() != "{" && line.Trim() != "}")
            {
                String indent = StringUtility.GetIndentation(line);
                TypeUsage.Register(line);

                PendingComments.AppendTo(output);

                // A member without '=' still gets explicit values when a later member has one. If
                // "A," is followed by "B = 5,", the scan sets this flag and A is emitted as A(0).
                bool autoAssignValues = line.IndexOf('=') > -1;
                bool semiColonNeeded = false;

                if (!autoAssignValues && StringExtensions.EndsWithChar(line, ','))
                {
                    for (int i = lineIndex + 1; i < lines.Count; i++)
                    {
                        // The forward scan stops at the first line that contains '}', so
                        // initializers after the end of the enum are never considered.
                        if (lines[i].TrimStart().IndexOf('}') > -1)
                            break;
                        if (lines[i].IndexOf('=') > -1)
                        {
                            autoAssignValues = true;
                            break;
                        }
                    }
                }

                // When the next code line starts with '}', this line holds the last members, and a
                // non-Flags Java enum must end its constant list with ';'.
                int lastLineNum = LineUtility.GetNextCodeLineIndex(lines, lineIndex + 1, true);
                if (StringUtility.CharAtPosition(lines[lastLineNum], 0, '}', true))
                    semiColonNeeded = true;
                else
                    semiColonNeeded = false;

                bool commentOutMemberName;
                MemberNameConverter.ConvertMemberNames(ref line, out commentOutMemberName);

                // An Obsolete attribute found before the line becomes @Deprecated above the
                // emitted members.
                if (attributes.IsObsolete)
                    output.Append("\r\n" + indent + "@Deprecated");

                // Splitting only on commas outside brackets lets several members share one line
                // without breaking commas inside attribute arguments. A trailing comma yields an
                // empty final part; it is skipped but still counts toward parts.Length.
                string[] parts = StringUtility.SplitOutsideBrackets(line, ',', false);
                for (int i = 0; i < parts.Length; i++)
                {
                    string part = parts[i].Trim();
                    if (part.Length > 0)
                    {
                        if (StringExtensions.StartsWithChar(part, '['))
                        {
                            // An attribute written inline before a member is removed from the
                            // part, so the identifier read below is the member name.
                            DeclarationConverter.ExtractAttributes(ref part, out EnumAttributeInfo memberAttributes, out string attributeToAddBackToTop);

                            if (memberAttributes.IsObsolete)
                                output.Append("\r\n" + indent + "@Deprecated");

                            if (memberAttributes.UnsupportedAttributes.Length > 0)
                            {
                                PendingComments.Add(Messages.Attributes_DotNetToJava);
                                PendingComments.AppendTo(output);
                                PendingComments.Clear();
                            }
                        }

                        string memberName = IdentifierUtility.GetIdentifier(part, 0);
                        // The unrenamed name is kept as the map key, because later initializers
                        // refer to members by their C# names.
                        string memberNameCleaned = memberName;
                        if (NameMapping.TryGetRenamedMember(memberName, out string eventName))
                            memberName = eventName;

                        int indexOfEquals = part.IndexOf('=');

                        String modifiedCode;
                        if (indexOfEquals > -1)
                        {
                            currentValue = part.Substring(indexOfEquals + 1).TrimStart();

                            // Each earlier member is checked in turn, and each check works on the
                            // result of the previous one. "A + 1" or "A+1" is replaced as a whole
                            // by Increment of A's stored value; otherwise A is replaced wherever
                            // it appears as a whole word.
                            foreach (string constantName in constantNamesToMemberNames.Keys)
                            {
                                if (currentValue == constantName + " + 1" || currentValue == constantName + "+1")
                                    currentValue = ExpressionHelper.Increment(constantNamesToMemberNames[constantName]);
                                else
                                    currentValue = StringUtility.ReplaceWholeWord(currentValue, constantName, constantNamesToMemberNames[constantName], true, true);
                            }
                            DeclarationConverter.ConvertExpression(ref currentValue);

                            if (isFlags)
                                modifiedCode = "public static final " + enumName + " " + memberName + " = new " + enumName + "(" + currentValue + ")";
                            else
                            {
                                // With a declared base type, the literal is converted as that type
                                // before it becomes the constructor argument.
                                if (associatedIntegerTypeName.Length > 0)
                                {
                                    TypeCastConverter castConverter = new TypeCastConverter(associatedIntegerTypeName, "", "");
                                    castConverter.ConvertLiteral(ref currentValue, "", true, false);
                                }

                                modifiedCode = memberName + "(" + currentValue + ")";
                            }

                            associatedIntegerValueAssigned = true;
                        }
                        else if ((autoAssignValues || isFlags) && !associatedIntegerValueAssigned)
                        {
                            currentValue = "0";
                            modifiedCode = isFlags ? "public static final " + enumName + " " + memberName + " = new " + enumName + "(0)" : memberName + "(0)";
                            associatedIntegerValueAssigned = true;
                        }
                        else
                        {
                            // Later members without '=' take the increment of the previous value.
                            // With no value known yet, as in a plain enum with no initializers,
                            // the bare name is emitted, e.g. "Red".
                            if (currentValue.Length > 0)
                            {
                                string newValue = ExpressionHelper.Increment(currentValue);
                                modifiedCode = isFlags ? "public static final " + enumName + " " + memberName + " = new " + enumName + "(" + newValue + ")" : memberName + "(" + newValue + ")";
                                currentValue = newValue;
                            }
                            else
                                modifiedCode = memberName;
                        }

                        // Only the first occurrence of a name is recorded, so a repeated name
                        // keeps its first value.
                        if (!constantNamesToMemberNames.ContainsKey(memberNameCleaned))
                            constantNamesToMemberNames.Add(memberNameCleaned, currentValue);

                        if (NameMapping.Style != NamingStyle.None)
                        {
                            List<CodeSegment> segments = new List<CodeSegment>();
                            int position = -1;
                            bool changed;

                            // These steps must stay in order: identifier conversion fills
                            // segments, the naming style is applied with them, and Restore writes
                            // the segments back into the code.
                            IdentifierConverter.Instance.ConvertIdentifiers(ref modifiedCode, false, "", null, null, ref position, false, out changed, null, null, segments, context.Blocks.Count);
                            IdentifierConverter.Instance.ApplyNamingStyle(ref modifiedCode, enumName, context, segments);
                            CodeSegmentList.Restore(ref modifiedCode, segments);
                        }

                        // Flags members are separate field statements ending in ';'. Enum
                        // constants take ',' unless they are the last part: for "A," the parts are
                        // "A" and "", so A keeps its comma.
                        if (isFlags)
                            output.Append("\r\n" + indent + modifiedCode + ";");
                        else if (i < parts.Length - 1)
                            output.Append("\r\n" + indent + modifiedCode + ",");
                        else
                            output.Append("\r\n" + indent + modifiedCode);
                    }
                }

                if (semiColonNeeded && !isFlags)
                    output.Append(";");

                if (trailingComment.Length > 0)
                {
                    // The trailing comment is written after the members and then cleared, so the
                    // caller does not write it a second time.
                    output.Append(" " + App.CommentPrefix + trailingComment);
                    trailingComment = "";
                }

                handled = true;
            }
        }

    }
    static class HelperClassManager
    {
        /// <summary>
        /// One entry per HelperClassType, filled by the static constructor through ResetAll; types
        /// missing from the table are ignored by every method here.
        /// </summary>
        private static readonly Dictionary<HelperClassType, HelperClassInfo> helperClasses;

        static HelperClassManager()
        {
            helperClasses = new Dictionary<HelperClassType, HelperClassInfo>();
            ResetAll();
        }

        /// <summary>
        /// Rebuilds every entry and drops every Added mark. The ProjectHelper entry has an empty
        /// name, file and code, because its sources come from ProjectHelperCode.HelperClasses when
        /// it is emitted.
        /// </summary>
        public static void ResetAll()
        {
            helperClasses.Clear();

            helperClasses.Add(HelperClassType.ProjectHelper, new HelperClassInfo("", "", ""));
            helperClasses.Add(HelperClassType.SystemEventHandler, new HelperClassInfo(HelperClassesCSharpToJava.EventHandlerClassName, HelperClassesCSharpToJava.EventHandlerClassName + ".java", HelperClassesCSharpToJava.EventHandlerText));
            helperClasses.Add(HelperClassType.SystemEventArgs, new HelperClassInfo(HelperClassesCSharpToJava.EventArgsClassName, HelperClassesCSharpToJava.EventArgsClassName + ".java", HelperClassesCSharpToJava.EventArgsText));
            helperClasses.Add(HelperClassType.RefObject, new HelperClassInfo(DotNetToJavaHelperClasses.RefObjectClassName, DotNetToJavaHelperClasses.RefObjectClassName + ".java", DotNetToJavaHelperClasses.RefObjectText));
            helperClasses.Add(HelperClassType.OutObject, new HelperClassInfo(HelperClassesCSharpToJava.OutObjectClassName, HelperClassesCSharpToJava.OutObjectClassName + ".java", HelperClassesCSharpToJava.OutObjectText));
            helperClasses.Add(HelperClassType.DateHelper, new HelperClassInfo(DotNetToJavaHelperClasses.DateHelperClassName, DotNetToJavaHelperClasses.DateHelperClassName + ".java", DotNetToJavaHelperClasses.DateHelperText));
            helperClasses.Add(HelperClassType.EnumHelper, new HelperClassInfo(DotNetToJavaHelperClasses.EnumHelperClassName, DotNetToJavaHelperClasses.EnumHelperClassName + ".java", DotNetToJavaHelperClasses.EnumHelperText));
            helperClasses.Add(HelperClassType.StringHelper, new HelperClassInfo(DotNetToJavaHelperClasses.StringHelperClassName, DotNetToJavaHelperClasses.StringHelperClassName + ".java", DotNetToJavaHelperClasses.StringHelperText));
            helperClasses.Add(HelperClassType.TryParseHelper, new HelperClassInfo(HelperClassesCSharpToJava.TryParseHelperClassName, HelperClassesCSharpToJava.TryParseHelperClassName + ".java", HelperClassesCSharpToJava.TryParseHelperText));
            helperClasses.Add(HelperClassType.EventSimulation, new HelperClassInfo(HelperClassesCSharpToJava.EventSimulationClassName, HelperClassesCSharpToJava.EventSimulationClassName + ".java", HelperClassesCSharpToJava.EventSimulationText));
            helperClasses.Add(HelperClassType.FloatingPointToIntegerHelper, new HelperClassInfo(DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + ".java", DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassText));
            helperClasses.Add(HelperClassType.ListHelper, new HelperClassInfo(DotNetToJavaHelperClasses.ListHelperClassName, DotNetToJavaHelperClasses.ListHelperClassName + ".java", DotNetToJavaHelperClasses.ListHelperText));
            helperClasses.Add(HelperClassType.IntegerLists, new HelperClassInfo(DotNetToJavaHelperClasses.IntegerListsClassName, DotNetToJavaHelperClasses.IntegerListsClassName + ".java", DotNetToJavaHelperClasses.IntegerListsText));
            helperClasses.Add(HelperClassType.ShortLists, new HelperClassInfo(DotNetToJavaHelperClasses.ShortListsClassName, DotNetToJavaHelperClasses.ShortListsClassName + ".java", DotNetToJavaHelperClasses.ShortListsText));
            helperClasses.Add(HelperClassType.ByteLists, new HelperClassInfo(DotNetToJavaHelperClasses.ByteListsClassName, DotNetToJavaHelperClasses.ByteListsClassName + ".java", DotNetToJavaHelperClasses.ByteListsText));
            helperClasses.Add(HelperClassType.LongLists, new HelperClassInfo(DotNetToJavaHelperClasses.LongListsClassName, DotNetToJavaHelperClasses.LongListsClassName + ".java", DotNetToJavaHelperClasses.LongListsText));
            helperClasses.Add(HelperClassType.FloatLists, new HelperClassInfo(DotNetToJavaHelperClasses.FloatListsClassName, DotNetToJavaHelperClasses.FloatListsClassName + ".java", DotNetToJavaHelperClasses.FloatListsText));
            helperClasses.Add(HelperClassType.DoubleLists, new HelperClassInfo(DotNetToJavaHelperClasses.DoubleListsClassName, DotNetToJavaHelperClasses.DoubleListsClassName + ".java", DotNetToJavaHelperClasses.DoubleListsText));
            helperClasses.Add(HelperClassType.BooleanLists, new HelperClassInfo(DotNetToJavaHelperClasses.BooleanListsClassName, DotNetToJavaHelperClasses.BooleanListsClassName + ".java", DotNetToJavaHelperClasses.BooleanListsText));
            helperClasses.Add(HelperClassType.CharacterLists, new HelperClassInfo(DotNetToJavaHelperClasses.CharacterListsClassName, DotNetToJavaHelperClasses.CharacterListsClassName + ".java", DotNetToJavaHelperClasses.CharacterListsText));
        }

        /// <summary>
        /// Marks a helper as needed; a type with no entry, such as None, does nothing.
        /// </summary>
        public static void Add(HelperClassType helperClassType)
        {
            if (helperClasses.ContainsKey(helperClassType))
                helperClasses[helperClassType].Add();
        }

        public static bool IsAdded(HelperClassType helperClassType)
        {
            return helperClasses.ContainsKey(helperClassType) && helperClasses[helperClassType].Added;
        }

        /// <summary>
        /// Keeps the entries and only unmarks them.
        /// </summary>
        public static void Clear()
        {
            foreach (HelperClassType helperClassType in helperClasses.Keys)
            {
                helperClasses[helperClassType].Clear();
            }
        }

        /// <summary>
        /// Appends each marked helper's source after a header comment, then unmarks it, so a second
        /// call appends nothing until Add is called again.
        /// </summary>
        public static void AppendHelperClasses(ref string code)
        {
            foreach (HelperClassType helperClassType in helperClasses.Keys)
            {
                if (helperClasses[helperClassType].Added)
                {
                    string helperCode = "";
                    if (helperClassType == HelperClassType.ProjectHelper)
                        foreach (string HelperClassForProjectFileIOSystem in ProjectHelperCode.HelperClasses)
                        {
                            helperCode += "\r\n\r\n" + App.CommentPrefix + "Helper class added by " + App.ProductName + ":";
                            helperCode += "\r\n\r\n" + HelperClassForProjectFileIOSystem;
                        }
                    else
                    {
                        helperCode += "\r\n\r\n" + App.CommentPrefix + "Helper class added by " + App.ProductName + ":";
                        helperCode += "\r\n\r\n" + helperClasses[helperClassType].Code;
                    }

                    code += helperCode;
                    helperClasses[helperClassType].Clear();
                }
            }
        }

        public static void WriteHelperClassFiles(string folder)
        {
            // Trailing backslashes are trimmed, or trailing slashes only if the path does not end
            // in a backslash, before the separator and file name are added.
            if (StringExtensions.EndsWithChar(folder, '\\'))
                folder = folder.TrimEnd('\\');
            else if (StringExtensions.EndsWithChar(folder, '/'))
                folder = folder.TrimEnd('/');

            foreach (HelperClassType helperClassType in helperClasses.Keys)
            {
                if (helperClasses[helperClassType].Added)
                {
                    // HelperClassName holds the file name passed to the constructor, i.e. the
                    // class name plus ".java".
                    string filePath = folder + Path.DirectorySeparatorChar + helperClasses[helperClassType].HelperClassName;

                    if (helperClassType == HelperClassType.ProjectHelper)
                    {
                        // Each project helper is written to a file named after the identifier that
                        // follows " interface ". A source without one is written to EventArgs.java
                        // only if it contains "class EventArgs"; any other source is not written.
                        foreach (string helperCode in ProjectHelperCode.HelperClasses)
                        {
                            int indexOfInterface = StringExtensions.IndexOfText(helperCode, " interface ");
                            if (indexOfInterface > -1)
                            {
                                string interfaceName = IdentifierUtility.GetIdentifier(helperCode, indexOfInterface + " interface ".Length);
                                if (interfaceName.Length > 0)
                                    FileWriter.WriteAllText(folder + Path.DirectorySeparatorChar + interfaceName + ".java", helperCode, new UTF8Encoding(FileWriter.EmitByteOrderMark));
                            }
                            else if (StringExtensions.IndexOfText(helperCode, "class EventArgs") > -1)
                                FileWriter.WriteAllText(folder + Path.DirectorySeparatorChar + "EventArgs.java", helperCode, new UTF8Encoding(FileWriter.EmitByteOrderMark));
                        }
                        // Skips the shared write below, whose file name would be empty for
                        // ProjectHelper. Unlike AppendHelperClasses, this method leaves the Added
                        // marks set.
                        continue;
                    }

                    FileWriter.WriteAllText(filePath, helperClasses[helperClassType].Code, new UTF8Encoding(FileWriter.EmitByteOrderMark));
                }
            }
        }

        public static bool AnyAdded
        {
            get
            {
                foreach (HelperClassType helperClassType in helperClasses.Keys)
                {
                    if (helperClasses[helperClassType].Added)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Maps a C# primitive type name to a package-qualified list helper, with unsigned types
        /// sharing the signed helper and "boolean" accepted next to "bool". The caller receives the
        /// type to pass to Add; an unknown name yields None and "".
        /// </summary>
        public static string GetListsHelperClass(string typeName, out HelperClassType helperClassTypeToAdd)
        {
            switch (typeName)
            {
                case "int":
                case "uint":
                    helperClassTypeToAdd = HelperClassType.IntegerLists;
                    return DotNetToJavaHelperClasses.IntegerListsClassNamePackageQualified;
                case "short":
                case "ushort":
                    helperClassTypeToAdd = HelperClassType.ShortLists;
                    return DotNetToJavaHelperClasses.ShortListsClassNamePackageQualified;
                case "long":
                case "ulong":
                    helperClassTypeToAdd = HelperClassType.LongLists;
                    return DotNetToJavaHelperClasses.LongListsClassNamePackageQualified;
                case "byte":
                case "sbyte":
                    helperClassTypeToAdd = HelperClassType.ByteLists;
                    return DotNetToJavaHelperClasses.ByteListsClassNamePackageQualified;
                case "float":
                    helperClassTypeToAdd = HelperClassType.FloatLists;
                    return DotNetToJavaHelperClasses.FloatListsClassNamePackageQualified;
                case "double":
                    helperClassTypeToAdd = HelperClassType.DoubleLists;
                    return DotNetToJavaHelperClasses.DoubleListsClassNamePackageQualified;
                case "bool":
                case "boolean":
                    helperClassTypeToAdd = HelperClassType.BooleanLists;
                    return DotNetToJavaHelperClasses.BooleanListsClassNamePackageQualified;
                case "char":
                    helperClassTypeToAdd = HelperClassType.CharacterLists;
                    return DotNetToJavaHelperClasses.CharacterListsClassNamePackageQualified;
                default:
                    helperClassTypeToAdd = HelperClassType.None;
                    return "";
            }
        }

        #region HelperClassInfo Class

        /// <summary>
        /// Holds one helper's Java source, its file name and whether the current conversion has
        /// asked for it.
        /// </summary>
        private class HelperClassInfo
        {
            private readonly string className;
            public string HelperClassName { get; private set; }
            public string Code { get; private set; }
            public bool Added { get; private set; }

            public HelperClassInfo(string className, string fileName, string code)
            {
                this.className = className;
                HelperClassName = fileName;
                Code = code;
            }

            public void Add()
            {
                // Usage is recorded only when tracking is on and the class name is not empty, so
                // ProjectHelper is never recorded.
                Added = true;

                if (App.TrackHelperClasses && className.Length > 0)
                    HelperClassUsage.Add(className);
            }

            public void Clear()
            {
                Added = false;
            }
        }

        #endregion

    }
}
