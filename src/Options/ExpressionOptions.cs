using System;
using System.Collections.Generic;

namespace Options
{
	// Final-pass passes that depend on the target-language options. Inside namespace Options the
	// name Options means the class Options.Options, so other classes here are named directly.

	/// <summary>Expression-level rewrites of the final pass.</summary>
	public static class Expressions
	{
		/// <summary>
		/// On: interfaces with a single abstract method get "@FunctionalInterface", so lambdas can
		/// stand for them (see ExpressionsAsLambdas).
		/// </summary>
		public static bool EnableAtTopLine => OptionSetForJavaOutput.FunctionalInterfaceAnnotation;

		/// <summary>
		/// An expression-bodied method "int Twice(int x) => x * 2;" becomes a block body "int
		/// Twice(int x) { return x * 2; }" ("{ x; }" for void); lambdas in the line stay lambdas.
		/// </summary>
		public static void LambdaInExpressions(ref string line)
		{
			int arrow = CodeText.IndexOfCode(line, "=>", 0, false, true);
			int open = HelperFunctions.IndexOfParameterListStart(line);
			if (arrow == -1 || open == -1 || open > arrow || CodeText.PreviousNonSpaceChar(line, arrow - 1) != ')')
			{
				return;
			}
			int close = Brackets.FindClosing(line, open);
			if (close == -1 || CodeText.NextNonSpaceChar(line, close + 1) != '=' || line.IndexOf("=>", close, StringComparison.Ordinal) != arrow)
			{
				return;
			}
			// A lambda argument "Run((x) => …)" also ends with ')' before the arrow, but there the
			// parameter list is not the one of the declaration.
			if (_g1215._g1269(line).Length == 0 || HelperFunctions.GetReturnType(line).Length == 0)
			{
				return;
			}
			string body = line.Substring(arrow + 2).Trim().TrimEnd(';').Trim();
			bool isVoid = CodeText.IndexOfWord(line.Substring(0, open), Keywords.Void, 0, true) > -1;
			line = line.Substring(0, close + 1) + " { " + (isVoid ? "" : Keywords.Return + " ") + body + "; }";
		}

		/// <summary>A lone '\n' in the line (left by joins) becomes the CRLF line break.</summary>
		public static void LineBreakFixer(ref string line)
		{
			line = line.Replace("\r\n", "\n").Replace("\n", "\r\n");
		}

		/// <summary>
		/// The null-coalescing operator with plain operands, "a ?? b", becomes "(a != null) ? a
		/// : b" and is noted; other operands are only noted.
		/// </summary>
		public static void ExpressionFixer(ref string line, List<string> lines, int lineIndex, bool isNested)
		{
			int index = CodeText.IndexOfCode(line, "??", 0, false, true);
			while (index > -1)
			{
				if (index + 2 < line.Length && line[index + 2] == '=')
				{
					break;
				}
				int leftEnd = index;
				while (leftEnd > 0 && line[leftEnd - 1] == ' ')
				{
					leftEnd--;
				}
				int leftStart = leftEnd;
				while (leftStart > 0 && (CodeText.IsWordChar(line[leftStart - 1]) || line[leftStart - 1] == '.'))
				{
					leftStart--;
				}
				int rightEnd = index + 2;
				while (rightEnd < line.Length && line[rightEnd] == ' ')
				{
					rightEnd++;
				}
				int rightStart = rightEnd;
				if (rightEnd < line.Length && (line[rightEnd] == '"' || line[rightEnd] == '\''))
				{
					rightEnd = CommentHelper.EndOfLiteral(line, rightEnd);
				}
				else
				{
					while (rightEnd < line.Length && (CodeText.IsWordChar(line[rightEnd]) || line[rightEnd] == '.'))
					{
						rightEnd++;
					}
					// A call ("GetDefault()") is taken with its argument list.
					if (rightEnd < line.Length && line[rightEnd] == '(' && rightEnd > rightStart)
					{
						int close = Brackets.FindClosing(line, rightEnd);
						rightEnd = close > -1 ? close + 1 : rightStart;
					}
				}
				string left = line.Substring(leftStart, leftEnd - leftStart);
				string right = line.Substring(rightStart, rightEnd - rightStart).Trim();
				ConversionNotes.Add(Conversion_Exception_Kind.CoalesceOperator);
				if (left.Length == 0 || right.Length == 0)
				{
					break;
				}
				string replacement = "(" + left + " != null) ? " + left + " : " + right;
				line = line.Substring(0, leftStart) + replacement + line.Substring(rightEnd);
				index = CodeText.IndexOfCode(line, "??", leftStart + replacement.Length, false, true);
			}
		}

		/// <summary>
		/// A comment (or documentation line) as written: tabs become the indent unit and trailing
		/// white space is removed.
		/// </summary>
		public static string SeparatorFixer(string comment)
		{
			return comment.Replace("\t", Formatting.IndentUnit).TrimEnd();
		}

		/// <summary>
		/// When the next code line declares an interface with exactly one abstract method and no
		/// annotation precedes it, "@FunctionalInterface" is inserted as the line before it, so the
		/// loop writes it next.
		/// </summary>
		public static void ExpressionsAsLambdas(string line, List<string> lines, int lineIndex)
		{
			if (line.Trim().StartsWith("@"))
			{
				return;
			}
			int next = SwitchStatementFixer.NextCodeLineIndex(lines, lineIndex + 1);
			if (next == -1 || next != lineIndex + 1)
			{
				return;
			}
			string header = lines[next];
			List<string> words = TypeParser.SplitWords(header);
			if (!words.Contains("interface"))
			{
				return;
			}
			int end = BlockHelper.FindClosingBraceLine(lines, next);
			if (end == -1)
			{
				return;
			}
			int abstractMethods = 0;
			for (int index = next + 1; index < end; index++)
			{
				string text = lines[index].Trim();
				if (HelperFunctions.IndexOfParameterListStart(text) > -1 && CodeText.EndsWith(text, ';') &&
					CodeText.IndexOfWord(text, Keywords.Default, 0, true) == -1 && CodeText.IndexOfWord(text, Keywords.Static, 0, true) == -1)
				{
					abstractMethods++;
				}
			}
			if (abstractMethods == 1)
			{
				lines.Insert(next, CodeText.GetIndentation(header) + "@FunctionalInterface");
			}
		}

		/// <summary>
		/// C# type keywords still in the code become Java types (unsigned ones the signed type of
		/// the same size, with a note); a line reduced to "ignore" is removed, and the blank lines
		/// after a blank line are consumed, so the output has no runs of blank lines.
		/// </summary>
		public static void AllDataTypeFixes(ref string line, List<string> lines, ref int lineIndex, out bool removeLine)
		{
			removeLine = line.Trim() == "ignore";
			if (removeLine)
			{
				return;
			}
			if (line.Trim().Length == 0)
			{
				while (lineIndex + 1 < lines.Count && lines[lineIndex + 1].Trim().Length == 0)
				{
					lineIndex++;
				}
				return;
			}
			if (CodeText.StartsWith(line.TrimStart(), CommentHelper.CommentStart))
			{
				return;
			}
			foreach (string unsigned in new[] { "uint", "ulong", "ushort", "sbyte" })
			{
				if (CodeText.IndexOfWord(line, unsigned, 0, true) > -1)
				{
					ConversionNotes.Add(Conversion_Exception_Kind.UnsignedIntegerTypesUsed);
					line = CodeText.ReplaceWord(line, unsigned, TypeMapper.ToJavaType(unsigned), true, true);
				}
			}
			foreach (string keyword in new[] { "string", "bool", "object", "decimal" })
			{
				line = CodeText.ReplaceWord(line, keyword, TypeMapper.ToJavaType(keyword), true, true);
			}
		}
	}

	public static partial class Project
	{
		private static readonly Dictionary<string, string> JavaInterfaces = new Dictionary<string, string>
		{
			{ "IDisposable", "AutoCloseable" },
			{ "IComparable", "Comparable" },
			{ "IEnumerable", "Iterable" },
			{ "ICloneable", "Cloneable" },
			{ "IComparer", "java.util.Comparator" },
		};

		/// <summary>
		/// In a type header, the .NET interfaces that have Java counterparts are replaced by them
		/// (IDisposable → AutoCloseable, IComparable&lt;T&gt; → Comparable&lt;T&gt; …).
		/// </summary>
		public static void Interfaces(ref string line, List<string> lines, int lineIndex)
		{
			int implementsIndex = CodeText.IndexOfWord(line, Keywords.Implements, 0, true);
			if (implementsIndex == -1)
			{
				implementsIndex = CodeText.IndexOfWord(line, Keywords.Extends, 0, true);
			}
			if (implementsIndex == -1)
			{
				return;
			}
			string head = line.Substring(0, implementsIndex);
			string list = line.Substring(implementsIndex);
			foreach (KeyValuePair<string, string> pair in JavaInterfaces)
			{
				list = CodeText.ReplaceWord(list, pair.Key, pair.Value, true, true);
				list = CodeText.ReplaceWord(list, "System." + pair.Value, pair.Value, false, true);
			}
			line = head + list;
		}
	}
}
