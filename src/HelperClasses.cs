/// <summary>
/// Supplies the names and Java source texts of helper classes, which HelperClassManager stores and
/// emits. Every text is rebuilt from App.HelperClassPackageName each time it is read. The same
/// class also takes one converted Java text at a time and writes it to a file named after its first
/// top-level type, dropping duplicate top-level types. To do that, FindTopLevelTypes finds the line
/// range of each type by counting braces, and DeclaredTypeName decides whether a line starts a type
/// declaration.
/// </summary>
internal static class HelperClasses
{
	/// <summary>
	/// TryParseHelperText writes result.outArgValue literally instead of reading this property, so
	/// the two must stay in agreement.
	/// </summary>
	public static string OutArgValueFieldName => "outArgValue";
	public static string OutObjectClassName => "OutObject";
	/// <summary>
	/// With package "a.b" this gives "a.b.OutObject"; with an empty package name it gives just
	/// "OutObject".
	/// </summary>
	public static string OutObjectClassNamePackageQualified
	{
		get
		{
			if (App.HelperClassPackageName.Length > 0)
			{
				return App.HelperClassPackageName + "." + OutObjectClassName;
			}
			else
			{
				return OutObjectClassName;
			}
		}
	}
	/// <summary>
	/// The Java lines are separated by "\r" alone, and the text ends at "}" with no line break. The
	/// writer in HelperClassManager adds the final CRLF.
	/// </summary>
	public static string OutObjectText => "package " + App.HelperClassPackageName + ";\r" + 
	"\r" + 
	"// ----------------------------------------------------------------------------------------\r" + 
	"// Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " LorriVik, Inc.\r" + 
	"// This class can be used by anyone provided that the copyright notice remains intact.\r" + 
	"//\r" + 
	"// This class is used to replicate the ability to have 'out' parameters in Java.\r" + 
	"// ----------------------------------------------------------------------------------------\r" + 
	"public final class " + OutObjectClassName + "<T>\r" + 
	"{\r" + 
	"\tpublic T " + OutArgValueFieldName + ";\r" + 
	"}";

	public static string TryParseHelperClassName => "TryParseHelper";
	/// <summary>
	/// Refers to OutObject through the package-qualified name, so it needs OutObject in the same
	/// package. On NumberFormatException the numeric methods return false and leave outArgValue
	/// unchanged, while tryParseBoolean first sets it to false. For example, " TRUE " passes the
	/// trimmed, case-insensitive check and yields true, but "yes" throws inside and returns false.
	/// </summary>
	public static string TryParseHelperText => "package " + App.HelperClassPackageName + ";\r" + 
	"\r" + 
	"// ----------------------------------------------------------------------------------------\r" + 
	"// Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " LorriVik, Inc.\r" + 
	"// This class can be used by anyone provided that the copyright notice remains intact.\r" + 
	"//\r" + 
	"// This class is used to convert some of the C# TryParse methods to Java.\r" + 
	"// ----------------------------------------------------------------------------------------\r" + 
	"public final class " + TryParseHelperClassName + "\r" + 
	"{\r" + 
	"\tpublic static boolean tryParseInt(String s, " + App.HelperClassPackageName + ".OutObject<Integer> result)\r" + 
	"\t{\r" + 
	"\t\ttry\r" + 
	"\t\t{\r" + 
	"\t\t\tresult.outArgValue = Integer.parseInt(s);\r" + 
	"\t\t\treturn true;\r" + 
	"\t\t}\r" + 
	"\t\tcatch (NumberFormatException e)\r" + 
	"\t\t{\r" + 
	"\t\t\treturn false;\r" + 
	"\t\t}\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic static boolean tryParseShort(String s, " + App.HelperClassPackageName + ".OutObject<Short> result)\r" + 
	"\t{\r" + 
	"\t\ttry\r" + 
	"\t\t{\r" + 
	"\t\t\tresult.outArgValue = Short.parseShort(s);\r" + 
	"\t\t\treturn true;\r" + 
	"\t\t}\r" + 
	"\t\tcatch (NumberFormatException e)\r" + 
	"\t\t{\r" + 
	"\t\t\treturn false;\r" + 
	"\t\t}\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic static boolean tryParseLong(String s, " + App.HelperClassPackageName + ".OutObject<Long> result)\r" + 
	"\t{\r" + 
	"\t\ttry\r" + 
	"\t\t{\r" + 
	"\t\t\tresult.outArgValue = Long.parseLong(s);\r" + 
	"\t\t\treturn true;\r" + 
	"\t\t}\r" + 
	"\t\tcatch (NumberFormatException e)\r" + 
	"\t\t{\r" + 
	"\t\t\treturn false;\r" + 
	"\t\t}\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic static boolean tryParseByte(String s, " + App.HelperClassPackageName + ".OutObject<Byte> result)\r" + 
	"\t{\r" + 
	"\t\ttry\r" + 
	"\t\t{\r" + 
	"\t\t\tresult.outArgValue = Byte.parseByte(s);\r" + 
	"\t\t\treturn true;\r" + 
	"\t\t}\r" + 
	"\t\tcatch (NumberFormatException e)\r" + 
	"\t\t{\r" + 
	"\t\t\treturn false;\r" + 
	"\t\t}\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic static boolean tryParseDouble(String s, " + App.HelperClassPackageName + ".OutObject<Double> result)\r" + 
	"\t{\r" + 
	"\t\ttry\r" + 
	"\t\t{\r" + 
	"\t\t\tresult.outArgValue = Double.parseDouble(s);\r" + 
	"\t\t\treturn true;\r" + 
	"\t\t}\r" + 
	"\t\tcatch (NumberFormatException e)\r" + 
	"\t\t{\r" + 
	"\t\t\treturn false;\r" + 
	"\t\t}\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic static boolean tryParseFloat(String s, " + App.HelperClassPackageName + ".OutObject<Float> result)\r" + 
	"\t{\r" + 
	"\t\ttry\r" + 
	"\t\t{\r" + 
	"\t\t\tresult.outArgValue = Float.parseFloat(s);\r" + 
	"\t\t\treturn true;\r" + 
	"\t\t}\r" + 
	"\t\tcatch (NumberFormatException e)\r" + 
	"\t\t{\r" + 
	"\t\t\treturn false;\r" + 
	"\t\t}\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic static boolean tryParseBoolean(String s, " + App.HelperClassPackageName + ".OutObject<Boolean> result)\r" + 
	"\t{\r" + 
	"\t\ttry\r" + 
	"\t\t{\r" + 
	"\t\t\tresult.outArgValue = false;\r" + 
	"\t\t\tif (s == null || !(s.trim().equalsIgnoreCase(\"true\") || s.trim().equalsIgnoreCase(\"false\")))\r" + 
	"\t\t\t\tthrow new NumberFormatException();\r" + 
	"\t\t\tresult.outArgValue = Boolean.parseBoolean(s.trim());\r" + 
	"\t\t\treturn true;\r" + 
	"\t\t}\r" + 
	"\t\tcatch (NumberFormatException e)\r" + 
	"\t\t{\r" + 
	"\t\t\treturn false;\r" + 
	"\t\t}\r" + 
	"\t}\r" + 
	"}";

	public static string EventArgsClassName => "EventArgs";
	/// <summary>
	/// In Java, Empty is declared with no initializer, so it holds null until code assigns it.
	/// </summary>
	public static string EventArgsText => "package " + App.HelperClassPackageName + ";\r" + 
	"\r" + 
	"public class " + EventArgsClassName + "\r" + 
	"{\r" + 
	"\tpublic static " + EventArgsClassName + " Empty;\r" + 
	"\r" + 
	"\tpublic " + EventArgsClassName + "()\r" + 
	"\t{\r" + 
	"\t}\r" + 
	"}";

	public static string EventHandlerClassName => "EventHandler";
	/// <summary>
	/// The generic bound names EventArgs, so this interface compiles only when the EventArgs helper
	/// is also present in the package. Requiring one helper does not flag the other.
	/// </summary>
	public static string EventHandlerText => "package " + App.HelperClassPackageName + ";\r" + 
	"\r" + 
	"@FunctionalInterface\r" + 
	"public interface " + EventHandlerClassName + "<T extends " + EventArgsClassName + ">\r" + 
	"{\r" + 
	"\tvoid invoke(Object sender, T e);\r" + 
	"}";

	public static string EventSimulationClassName => "Event";
	/// <summary>
	/// Named listeners are keyed by method name, and a second add under the same name is ignored.
	/// Anonymous listeners keep every add, duplicates included, and removeListener cannot remove
	/// them. listeners() returns a new list with the named ones first, in HashMap order, then the
	/// anonymous ones in the order they were added.
	/// </summary>
	public static string EventSimulationText => "package " + App.HelperClassPackageName + ";\r" + 
	"\r" + 
	"// ----------------------------------------------------------------------------------------\r" + 
	"// Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " LorriVik, Inc.\r" + 
	"// This class can be used by anyone provided that the copyright notice remains intact.\r" + 
	"//\r" + 
	"// This class is used to convert C# events to Java.\r" + 
	"// ----------------------------------------------------------------------------------------\r" + 
	"public final class " + EventSimulationClassName + "<T>\r" + 
	"{\r" + 
	"\tprivate java.util.Map<String, T> namedListeners = new java.util.HashMap<String, T>();\r" + 
	"\tprivate java.util.List<T> anonymousListeners = new java.util.ArrayList<T>();\r" + 
	"\r" + 
	"\tpublic void addListener(String methodName, T namedEventHandlerMethod)\r" + 
	"\t{\r" + 
	"\t\tif (!namedListeners.containsKey(methodName))\r" + 
	"\t\t\tnamedListeners.put(methodName, namedEventHandlerMethod);\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic void addListener(T unnamedEventHandlerMethod)\r" + 
	"\t{\r" + 
	"\t\tanonymousListeners.add(unnamedEventHandlerMethod);\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic void removeListener(String methodName)\r" + 
	"\t{\r" + 
	"\t\tif (namedListeners.containsKey(methodName))\r" + 
	"\t\t\tnamedListeners.remove(methodName);\r" + 
	"\t}\r" + 
	"\r" + 
	"\tpublic java.util.List<T> listeners()\r" + 
	"\t{\r" + 
	"\t\tjava.util.List<T> allListeners = new java.util.ArrayList<T>();\r" + 
	"\t\tallListeners.addAll(namedListeners.values());\r" + 
	"\t\tallListeners.addAll(anonymousListeners);\r" + 
	"\t\treturn allListeners;\r" + 
	"\t}\r" + 
	"}";

	/// <summary>
	/// The folder of the helper-class package under the output folder.
	/// </summary>
	public static string DirectoryName => App.HelperClassPackageName.Replace('.', System.IO.Path.DirectorySeparatorChar);

	/// <summary>
	/// Marks a helper class as used by the converted text, so it is emitted with the output.
	/// </summary>
	public static void Require(HelperClass helperClass)
	{
		// The helper is matched by the text of its ToString to an enum member of the same name.
		// Enum.Parse throws ArgumentException if no member has that name.
		HelperClassManager.HelperClassWasRequired((JavaHelperReference)System.Enum.Parse(typeof(JavaHelperReference), helperClass.ToString()));
	}

	/// <summary>
	/// The eighth pass for one converted file, which it writes itself into outputFileDirectory
	/// under the name of its first top-level type, as Java wants it. A further top-level type
	/// whose file this pass already wrote to that folder (writtenFiles, shared by all files of the
	/// run), or that is a helper class file in the helper folder, is a duplicate and is removed.
	/// When this pass already wrote a file of the same name (a class split over several files),
	/// that file is moved aside under outputPath, for FileUtilities.PerformRecovery. A text with no
	/// type is not written: writeHere tells the caller to write it.
	/// </summary>
	public static void RemoveDuplicateClasses(string code, string outputFileDirectory, string outputPath, System.Collections.Generic.List<string> writtenFiles, System.Text.Encoding encoding, out bool writeHere)
	{
		var lines = new System.Collections.Generic.List<string>(CodeText.SplitLines(code));
		var types = FindTopLevelTypes(lines);
		// When no type is found, nothing is written and writtenFiles is left unchanged.
		writeHere = types.Count == 0;
		if (writeHere)
		{
			return;
		}

		// Dots in the package name become folders, so package "a.b" gives outputPath/a/b.
		string helperDirectory = System.IO.Path.Combine(outputPath, DirectoryName);
		// The loop runs backwards, so removing a later type does not shift the Start and End of
		// earlier ones. Index 0 is never removed.
		for (int i = types.Count - 1; i > 0; i--)
		{
			string file = types[i].Name + App.OutputExtension;
			if (writtenFiles.Contains(System.IO.Path.Combine(outputFileDirectory, file)) || System.IO.File.Exists(System.IO.Path.Combine(helperDirectory, file)))
			{
				// Start and End are both inclusive: Start 10 and End 14 remove 5 lines.
				lines.RemoveRange(types[i].Start, types[i].End - types[i].Start + 1);
			}
		}

		string target = System.IO.Path.Combine(outputFileDirectory, types[0].Name + App.OutputExtension);
		// A file is moved aside only if this run wrote it. A file left by an earlier run is simply
		// overwritten.
		if (writtenFiles.Contains(target) && System.IO.File.Exists(target))
		{
			// The moved copy keeps the target's path relative to outputPath, inside the
			// moved-files folder.
			string moved = System.IO.Path.Combine(outputPath, FileUtilities.MovedFilesFolderName, FileUtilities.RelativePath(outputPath, target));
			// If that name is taken, "Name - 2", then "Name - 3" and so on are tried in the same
			// folder until one is free.
			for (int count = 2; System.IO.File.Exists(moved); count++)
			{
				moved = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(moved), types[0].Name + " - " + count + App.OutputExtension);
			}
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(moved));
			System.IO.File.Move(target, moved);
		}
		// Lines are joined with CRLF, and leading CR and LF characters are stripped, so removing a
		// leading type does not leave the file starting with blank lines.
		FileUtilities.WriteTextFile(target, string.Join("\r\n", lines).TrimStart('\n', '\r'), encoding);
		// Each path is added only once, however many split parts write to it.
		if (!writtenFiles.Contains(target))
		{
			writtenFiles.Add(target);
		}
	}

	/// <summary>
	/// These are the words allowed before a type keyword. "non-sealed" works as one entry because
	/// lines are split only on spaces and tabs.
	/// </summary>
	private static readonly string[] TypeModifiers = { "public", "protected", "private", "static", "final", "abstract", "sealed", "non-sealed", "strictfp" };

	/// <summary>
	/// The top-level types of Java code: name, first line (with the annotation and comment lines
	/// just above it) and last line.
	/// </summary>
	private static System.Collections.Generic.List<(string Name, int Start, int End)> FindTopLevelTypes(System.Collections.Generic.List<string> lines)
	{
		var types = new System.Collections.Generic.List<(string Name, int Start, int End)>();
		// start is -1 while outside a type. opened records whether the current type's first '{'
		// has been seen, so a declaration line with no brace, still at depth 0, does not close the
		// type straight away.
		int depth = 0;
		int start = -1;
		bool opened = false;
		string name = "";
		for (int index = 0; index < lines.Count; index++)
		{
			string line = lines[index];
			// Declarations are looked for only at depth 0 and outside a type, so nested and inner
			// types are not found.
			if (depth == 0 && start == -1)
			{
				name = DeclaredTypeName(line);
				if (name.Length > 0)
				{
					start = index;
					opened = false;
					// start moves up over annotation and "//" lines directly above the
					// declaration. It stops at a blank line or any other line, such as the
					// previous type's closing "}".
					while (start > 0 && (lines[start - 1].TrimStart().StartsWith("@") || lines[start - 1].TrimStart().StartsWith("//")))
					{
						start--;
					}
				}
			}
			// Only characters that CodeMask marks true are counted as braces.
			bool[] code = CodeText.CodeMask(line);
			for (int i = 0; i < line.Length; i++)
			{
				if (code[i] && line[i] == '{')
				{
					depth++;
					opened = true;
				}
				else if (code[i] && line[i] == '}')
				{
					depth--;
				}
			}
			// For example, "class A {" brings depth to 1, and a later "}" brings it back to 0,
			// which records A from start to this line. Resetting depth keeps a surplus '}' from
			// carrying a negative count into the next type. A type whose braces never close is not
			// added.
			if (start > -1 && opened && depth <= 0)
			{
				types.Add((name, start, index));
				start = -1;
				depth = 0;
			}
		}
		return types;
	}

	/// <summary>
	/// "public final class Foo&lt;T&gt; extends Bar {" gives "Foo"; a line that declares no type
	/// gives "".
	/// </summary>
	private static string DeclaredTypeName(string line)
	{
		string text = line.Trim();
		// Leading annotations such as "@Deprecated" or "@SuppressWarnings(...)" are skipped, so
		// "@Override public class Foo" gives "Foo". "@interface" is kept because it is itself a
		// declaration keyword.
		while (text.StartsWith("@") && !text.StartsWith("@interface"))
		{
			int end = 1;
			// Dots are part of the name, so "@java.lang.Deprecated" is skipped whole.
			while (end < text.Length && (CodeText.IsWordChar(text[end]) || text[end] == '.'))
			{
				end++;
			}
			if (end < text.Length && text[end] == '(')
			{
				int close = Brackets.FindClosing(text, end);
				// If no closing parenthesis is found, the rest of the line is dropped and ""
				// results.
				end = close == -1 ? text.Length : close + 1;
			}
			text = text.Substring(end).TrimStart();
		}
		string[] words = text.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
		// The loop stops one word early, so a keyword always has a following word to read the name
		// from.
		for (int i = 0; i < words.Length - 1; i++)
		{
			if (words[i] == "class" || words[i] == "interface" || words[i] == "@interface" || words[i] == "enum" || words[i] == "record")
			{
				string declared = words[i + 1];
				int length = 0;
				// Only leading word characters are kept, so "Foo<T>" and "Foo{" both give "Foo".
				while (length < declared.Length && CodeText.IsWordChar(declared[length]))
				{
					length++;
				}
				return declared.Substring(0, length);
			}
			// Any word before the keyword that is not a modifier means the line is not a
			// declaration. For example, "public static void main" stops at "void".
			if (System.Array.IndexOf(TypeModifiers, words[i]) == -1)
			{
				return "";
			}
		}
		return "";
	}
}
