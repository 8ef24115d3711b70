using System.Collections.Generic;
using System.Text;

// The helpers the enum converter (CommentEnum) calls under its readable names: the enum header,
// member attributes and values, naming, and the Java members that end an enum.

/// <summary>Names in type declarations.</summary>
internal static class DeclarationParser
{
	/// <summary>
	/// The name a type declaration declares: the word after enum, class, struct or interface,
	/// without type parameters and base list ("public enum Color : byte" gives "Color").
	/// </summary>
	public static string GetTypeName(string line)
	{
		List<string> words = TypeParser.SplitWords(line.Replace(":", " : "));
		for (int i = 0; i < words.Count - 1; i++)
		{
			if (words[i] == Keywords.Enum || words[i] == Keywords.Class || words[i] == Keywords.Struct || words[i] == "interface")
			{
				string name = words[i + 1];
				int angle = name.IndexOf('<');
				return (angle > -1 ? name.Substring(0, angle) : name).TrimEnd('{').Trim();
			}
		}
		return "";
	}
}

/// <summary>Registration of enums and the Java members an enum needs.</summary>
internal static class EnumConversionHelper
{
	/// <summary>
	/// Records the enum as a type of the current file in the user symbol table; its values are
	/// integers.
	/// </summary>
	public static void RegisterEnumName(string enumName)
	{
		if (enumName.Length > 0)
		{
			_g4429._g4050._g219(enumName, _g403.Int, false);
		}
	}

	/// <summary>
	/// Appends the members that end a converted enum, indented from the terminator line ("}"),
	/// which the main pass writes itself after this. An enum
	/// with explicit values gets a value field, a constructor that records each constant by
	/// value, getValue() and forValue(value) (the main pass writes calls to both); a flags enum,
	/// written as a class, gets the value field, its constructor, getValue() and forValue; any
	/// other enum gets SIZE, getValue() (the ordinal) and forValue(value) (by position).
	/// </summary>
	public static void AppendEnumEnding(StringBuilder output, string terminator, string enumName, string underlyingType, bool hasExplicitValues, bool isFlags)
	{
		string indentation = CodeText.GetIndentation(terminator) + Formatting.IndentUnit;
		string inner = indentation + Formatting.IndentUnit;
		string valueType = TypeMapper.ToJavaType(underlyingType.Length > 0 ? underlyingType : "int");
		string wrapper = BoxedTypes.ToBoxedType(valueType);
		if (isFlags)
		{
			output.Append("\r\n\r\n" + indentation + "private final " + valueType + " value;");
			output.Append("\r\n\r\n" + indentation + "public " + enumName + "(" + valueType + " value)");
			output.Append("\r\n" + indentation + "{\r\n" + inner + "this.value = value;\r\n" + indentation + "}");
			output.Append("\r\n\r\n" + indentation + "public " + valueType + " getValue()");
			output.Append("\r\n" + indentation + "{\r\n" + inner + "return value;\r\n" + indentation + "}");
			output.Append("\r\n\r\n" + indentation + "public static " + enumName + " forValue(" + valueType + " value)");
			output.Append("\r\n" + indentation + "{\r\n" + inner + "return new " + enumName + "(value);\r\n" + indentation + "}");
		}
		else if (hasExplicitValues)
		{
			string map = "java.util.HashMap<" + wrapper + ", " + enumName + ">";
			output.Append("\r\n\r\n" + indentation + "private final " + valueType + " value;");
			output.Append("\r\n" + indentation + "private static " + map + " mappings;");
			output.Append("\r\n\r\n" + indentation + "private static " + map + " getMappings()");
			output.Append("\r\n" + indentation + "{");
			output.Append("\r\n" + inner + "if (mappings == null)");
			output.Append("\r\n" + inner + "{");
			output.Append("\r\n" + inner + Formatting.IndentUnit + "mappings = new " + map + "();");
			output.Append("\r\n" + inner + "}");
			output.Append("\r\n" + inner + "return mappings;");
			output.Append("\r\n" + indentation + "}");
			output.Append("\r\n\r\n" + indentation + "private " + enumName + "(" + valueType + " value)");
			output.Append("\r\n" + indentation + "{\r\n" + inner + "this.value = value;\r\n" + inner + "getMappings().put(value, this);\r\n" + indentation + "}");
			output.Append("\r\n\r\n" + indentation + "public " + valueType + " getValue()");
			output.Append("\r\n" + indentation + "{\r\n" + inner + "return value;\r\n" + indentation + "}");
			output.Append("\r\n\r\n" + indentation + "public static " + enumName + " forValue(" + valueType + " value)");
			output.Append("\r\n" + indentation + "{\r\n" + inner + "return getMappings().get(value);\r\n" + indentation + "}");
		}
		else
		{
			output.Append("\r\n\r\n" + indentation + "public static final int SIZE = java.lang." + wrapper + ".SIZE;");
			output.Append("\r\n\r\n" + indentation + "public " + valueType + " getValue()");
			output.Append("\r\n" + indentation + "{\r\n" + inner + "return this.ordinal();\r\n" + indentation + "}");
			output.Append("\r\n\r\n" + indentation + "public static " + enumName + " forValue(" + valueType + " value)");
			output.Append("\r\n" + indentation + "{\r\n" + inner + "return values()[value];\r\n" + indentation + "}");
		}
	}
}

/// <summary>The stored settings of comment conversion.</summary>
internal sealed class CommentConversion
{
	public static CommentConversion Instance { get; } = new CommentConversion();

	private CommentConversion() {}

	private const string ConvertDocComments_Key = "convert_xml_doc_comments";

	/// <summary>On: XML documentation text in comments is rewritten as Javadoc.</summary>
	public bool Commentconversionsettings
	{
		get => TorbeLio.LoadBool(ConvertDocComments_Key, true);
		set => TorbeLio.SaveBool(ConvertDocComments_Key, value);
	}
}

/// <summary>Modifiers, attributes, comments and literals of enum headers and members.</summary>
internal static class CommentAnnotationModifierConversion
{
	/// <summary>
	/// A documentation comment ("/// …") at the end of a declaration line has its XML tags
	/// rewritten as Javadoc when convertDocComments is on; it stays a line comment.
	/// </summary>
	public static void ConvertJavadoc(ref string line, bool convertDocComments, bool isDeclaration)
	{
		CommentHelper.SplitTrailingComment(ref line, out string comment);
		if (comment.Length == 0)
		{
			return;
		}
		if (convertDocComments && CodeText.StartsWith(comment, "/"))
		{
			comment = comment.TrimStart('/').Trim();
			JavaConversionHelpers.ConvertXmlDocComment(ref comment);
			comment = " " + comment.Trim();
		}
		line = line + " " + CommentHelper.CommentStart + comment;
	}

	/// <summary>Access modifiers of an enum header: a nested enum is a member of its type.</summary>
	public static void Convertmodifiers(ref string line)
	{
		MainConversionMethods.ConvertAccessModifiers(ref line, _g4249._g4050._g3204.Length == 0, _g4249._g4050._g3204.Length > 0);
	}

	/// <summary>Splits the attribute sections off an enum member (see _g4089._g4100).</summary>
	public static void ExtractAttributes(ref string member, out CommentAnnotationModifiers attributes, out string otherAttributes)
	{
		_g4089._g4100(ref member, out attributes, out otherAttributes);
	}

	/// <summary>
	/// A member value as Java needs it: true and false stand for 1 and 0, and C# literal suffixes
	/// are fixed.
	/// </summary>
	public static void Convertbooleanliterals(ref string value)
	{
		value = CodeText.ReplaceWord(value, "true", "1", true, true);
		value = CodeText.ReplaceWord(value, "false", "0", true, true);
		NumericLiterals.Fixer(ref value);
	}
}

/// <summary>Naming of enums and their constants; the main pass's naming (_g2747) holds the renames.</summary>
internal static class NameConversion
{
	/// <summary>The identifier style applied to converted names; None applies none.</summary>
	public static NameConversionMode Mode => _g2747._g2782;

	/// <summary>The Java name of a type name that Java cannot use as written (a keyword, '@').</summary>
	public static bool TryConvertTypeName(string typeName, out string javaName) => _g2747._g2788(typeName, out javaName);

	/// <summary>The Java name of an enum constant that must change; it is recorded for the file.</summary>
	public static bool TryConvertEnumConstantName(string name, out string javaName) => _g2747._g2798(name, out javaName);
}

/// <summary>Applies the renames recorded for the file to converted text.</summary>
internal sealed class IdentifierRenamer
{
	public static IdentifierRenamer Instance { get; } = new IdentifierRenamer();

	private IdentifierRenamer() {}

	/// <summary>
	/// Applies the recorded identifier renames to text (outside literals and comments, and not
	/// after a comment index that is given); converted tells whether the text changed. Names in
	/// excludedNames keep their spelling.
	/// </summary>
	public void RenameIdentifiers(ref string text, bool isDeclaration, string typeName, HashSet<string> excludedNames, Dictionary<string, string> extraRenames,
		ref int commentIndex, bool skipQualified, out bool converted, StringBuilder notes)
	{
		string original = text;
		string code = commentIndex > -1 && commentIndex < text.Length ? text.Substring(0, commentIndex) : text;
		string rest = text.Substring(code.Length);
		string renamed = code;
		if (extraRenames != null)
		{
			foreach (KeyValuePair<string, string> rename in extraRenames)
			{
				if (excludedNames == null || !excludedNames.Contains(rename.Key))
				{
					renamed = CodeText.ReplaceWord(renamed, rename.Key, rename.Value, skipQualified, true);
				}
			}
		}
		_g2747._g2805(ref renamed);
		if (commentIndex > -1)
		{
			commentIndex += renamed.Length - code.Length;
		}
		text = renamed + rest;
		converted = text != original;
	}

	/// <summary>
	/// Applies the recorded renames to the members of typeName referenced in text
	/// ("Color.@default" → "Color.default_Renamed").
	/// </summary>
	public void RenameTypeMembers(ref string text, string typeName)
	{
		int index = CodeText.IndexOfCode(text, typeName + ".", 0, true, true);
		while (index > -1)
		{
			int memberStart = index + typeName.Length + 1;
			int memberEnd = memberStart;
			while (memberEnd < text.Length && (CodeText.IsWordChar(text[memberEnd]) || text[memberEnd] == '@'))
			{
				memberEnd++;
			}
			string member = text.Substring(memberStart, memberEnd - memberStart);
			if (member.Length > 0 && _g2747._g2798(member, out string javaName))
			{
				text = CodeText.ReplaceAt(text, memberStart, member.Length, javaName);
			}
			index = CodeText.IndexOfCode(text, typeName + ".", memberStart, true, true);
		}
	}
}

/// <summary>Line searches over the lines of a file.</summary>
internal static class LineHelper
{
	/// <summary>
	/// The index of the next line at or after start that is not blank (nor a comment line when
	/// skipComments is set); the last line when there is none.
	/// </summary>
	public static int NextNonBlankLineIndex(List<string> lines, int start, bool skipComments)
	{
		for (int index = System.Math.Max(start, 0); index < lines.Count; index++)
		{
			string text = lines[index].Trim();
			if (text.Length > 0 && !(skipComments && CodeText.StartsWith(text, CommentHelper.CommentStart)))
			{
				return index;
			}
		}
		return lines.Count - 1;
	}
}

/// <summary>Inline comments inside enum member lines.</summary>
internal static class CommentStripComment
{
	/// <summary>
	/// Removes "/* … */" comments from a member line, so they do not break the split at commas;
	/// isDeprecated is set when a removed comment carries the Javadoc "@deprecated" tag.
	/// </summary>
	public static void CommentExtraction(ref string member, out bool isDeprecated)
	{
		isDeprecated = false;
		int start = member.IndexOf("/*", System.StringComparison.Ordinal);
		while (start > -1 && !CodeText.IsWithinLiteral(member, start))
		{
			int end = member.IndexOf("*/", start + 2, System.StringComparison.Ordinal);
			if (end == -1)
			{
				break;
			}
			string comment = member.Substring(start, end + 2 - start);
			isDeprecated |= comment.IndexOf("@deprecated", System.StringComparison.OrdinalIgnoreCase) > -1;
			member = member.Remove(start, comment.Length);
			start = member.IndexOf("/*", start, System.StringComparison.Ordinal);
		}
	}
}

/// <summary>Comment prefixes the enum converter writes.</summary>
internal static class CommentTags
{
	/// <summary>Written before a trailing comment moved to the end of a converted member line.</summary>
	public const string WarningPrefix = CommentHelper.CommentStart;
}
