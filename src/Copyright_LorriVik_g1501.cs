/*
 * Rewrites C# source text, passed by ref as a string, into Java equivalents for console I/O,
 * string comparison and formatting, nullable types, char helpers, collection initializers,
 * parenthesized casts and the two-argument String constructor. Each routine first normalizes
 * qualified spellings. It then walks occurrences by index, finds the matching parentheses or
 * brackets, splits the argument list on commas and splices in the Java text. Format literals from
 * Console and String.Format calls all pass through _g1553, which turns .NET placeholders into Java
 * % specifiers. Calls that cannot be mapped are either reported through _g3102._g3125 or left
 * unchanged.
 */
using System;
using System.Collections.Generic;


static partial class Copyright_LorriVik_g1501
{
	#region _g1547

	/// <summary>
	/// Converts Console output and input calls. Qualified and Out/In forms are collapsed to the
	/// short Console names first, because the later steps search only for those short names. Write
	/// is handled before WriteLine, and the Error forms after the plain ones.
	/// </summary>
	static void _g1547(ref string code)
	{
		// When code has no '.', the method returns before any rewrite.
		if (code.IndexOf('.') == -1)
			return;
		
		code = Copyright_LorriVik_g3686._g3734(code, "System.Console", "Console", true, true);
		
		code = Copyright_LorriVik_g3686._g3734(code, "Console.Out.Write", "Console.Write", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "Console.Out.WriteLine", "Console.WriteLine", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "Console.In.Read", "Console.Read", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "Console.In.ReadLine", "Console.ReadLine", true, true);

		_g1548(ref code, "Console.Write", "System.out");
		_g1549(ref code, "Console.WriteLine", "System.out");
		
		_g1548(ref code, "Console.Error.Write", "System.err");
		_g1549(ref code, "Console.Error.WriteLine", "System.err");

		// Console.Read( is matched with its parenthesis, so Console.ReadLine is not caught here
		// and is left for the next step.
		code = Copyright_LorriVik_g3686._g3734(code, "Console.Read(", "System.in.read(", true, true);
		
		// Each ReadLine call gets its own java.util.Scanner over System.in, e.g.
		// Console.ReadLine() becomes new java.util.Scanner(System.in).nextLine().
		if (Copyright_LorriVik_g3686._g3740(code, "Console.ReadLine", 0, true) > -1)
			code = Copyright_LorriVik_g3686._g3734(code, "Console.ReadLine(", "new java.util.Scanner(System.in).nextLine(", true, true);
	}

	/// <summary>
	/// Rewrites the first occurrence of a Write-style method to print or printf on the given stream
	/// and returns whether code changed. A single argument gives stream.print with the argument
	/// kept. Several arguments are converted only when the first is a quoted literal: it goes
	/// through _g1553 and the call becomes printf. Empty argument lists, non-literal format
	/// arguments and unbalanced parentheses return false and leave code as it was.
	/// </summary>
	static bool _g1548(ref string code, string methodName, string stream)
	{
		int startIndex = Copyright_LorriVik_g3686._g3740(code, methodName, 0, true);
		if (startIndex > -1)
		{
			if (!Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, 0, methodName, true, false, true) && !Copyright_LorriVik_g3686._g3717(code, startIndex - 1, "->", true, true, true) && !Copyright_LorriVik_g3686._g3717(code, startIndex - 1, "=>", true, true, true))
				return false;

			// Requiring '(' right after the name stops a Console.Write search from matching the
			// start of Console.WriteLine, whose next character is 'L'.
			if (Copyright_LorriVik_g3686._g3755(code, startIndex + methodName.Length) == '(')
			{
				int openingParenIndex = code.IndexOf('(', startIndex);
				string args = _g382._g388(code, openingParenIndex);
				if (args.Length == 0)
					return false;
				string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
				if (argsSeparated.Length == 1)
				{
					// Only the method-name span is replaced and the argument list stays, e.g.
					// Console.Write(x) becomes System.out.print(x).
					code = _g1003._g1005(code, startIndex, methodName.Length, stream + ".print");
					return true;
				}
				else
				{
					string firstArg = argsSeparated[0].Trim();
					if (_g1003._g1009(firstArg, "\"") && _g1003.Copyright_LorriVik_g1011(firstArg, "\""))
					{
						string transformedFirstArg = _g1553(firstArg);
						int closingParenIndex = _g382._g390(code, openingParenIndex);
						if (closingParenIndex == -1)
							return false;
						// The literal lies after startIndex, so swapping it for a longer Java form
						// does not shift the name position used in the next step.
						code = Copyright_LorriVik_g3686._g3733(code, firstArg, transformedFirstArg);
						code = _g1003._g1005(code, startIndex, methodName.Length, stream + ".printf");
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Works like _g1548 but for WriteLine-style methods, producing println or printf. An empty
	/// argument list is accepted here and gives stream.println(), so a bare Console.WriteLine()
	/// becomes System.out.println().
	/// </summary>
	internal static bool _g1549(ref string code, string methodName, string stream)
	{
		int startIndex = Copyright_LorriVik_g3686._g3740(code, methodName, 0, true);
		if (startIndex > -1)
		{
			if (!Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, 0, methodName, true, false, true) && Copyright_LorriVik_g3686._g3717(code, startIndex - 1, "->", true, true, true) && Copyright_LorriVik_g3686._g3717(code, startIndex - 1, "=>", true, true, true))
				return false;

			if (Copyright_LorriVik_g3686._g3755(code, startIndex + methodName.Length) == '(')
			{
				int openingParenIndex = code.IndexOf('(', startIndex);
				string args = _g382._g388(code, openingParenIndex);
				if (args.Length == 0)
				{
					code = _g1003._g1005(code, startIndex, methodName.Length, stream + ".println");
					return true;
				}
				string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
				if (argsSeparated.Length == 1)
				{
					code = _g1003._g1005(code, startIndex, methodName.Length, stream + ".println");
					return true;
				}
				else
				{
					string firstArg = argsSeparated[0].Trim();
					if (_g1003._g1009(firstArg, "\"") && _g1003.Copyright_LorriVik_g1011(firstArg, "\""))
					{
						string transformedFirstArg = _g1553(firstArg);
						int closingParenIndex = _g382._g390(code, openingParenIndex);
						if (closingParenIndex == -1)
							return false;
						// printf adds no line ending, so a CR LF literal is concatenated to the
						// converted format. If _g1553 maps "{0} items" to "%1$s items", then
						// Console.WriteLine("{0} items", n) becomes System.out.printf("%1$s items"
						// + "\r\n", n).
						transformedFirstArg += " + \"\\r\\n\"";
						code = Copyright_LorriVik_g3686._g3733(code, firstArg, transformedFirstArg);
						code = _g1003._g1005(code, startIndex, methodName.Length, stream + ".printf");
						return true;
					}
				}
			}
		}
		return false;
	}
	#endregion _g1547

	
	#region _g1550

	/// <summary>
	/// Converts String.Compare calls. A three-argument call whose third argument is true or
	/// OrdinalIgnoreCase becomes compareToIgnoreCase on the first argument, and Ordinal gives
	/// compareTo. Two-argument calls, other argument counts, other third arguments and a literal
	/// null first argument are reported as StringCompareNotConverted and left in place.
	/// </summary>
	static void _g1550(ref string code)
	{
		code = Copyright_LorriVik_g3686._g3734(code, "System.String.Compare", "String.Compare", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "string.Compare", "String.Compare", true, true);

		int startIndex = -1;
		while ((startIndex = Copyright_LorriVik_g3686._g3740(code, "String.Compare", startIndex + 1, true)) > -1)
		{
			// Each loop in these routines returns as soon as App._g58 is true, leaving the text
			// converted only up to that point.
			if (App._g58)
				return;

			if (Copyright_LorriVik_g3686._g3755(code, startIndex + "String.Compare".Length) == '(')
			{
				int openingParenIndex = code.IndexOf('(', startIndex);
				int closingParenIndex = _g382._g390(code, openingParenIndex);
				string args = _g382._g388(code, openingParenIndex, closingParenIndex);
				if (args.Length != 0)
				{
					string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
					if (argsSeparated.Length == 2)
						_g3102._g3125(_g453.StringCompareNotConverted);
					else if (argsSeparated.Length == 3)
					{
						if (argsSeparated[0].Trim() != "null")
						{
							// The whole call, from startIndex through its closing parenthesis (1 +
							// closingParenIndex - startIndex characters), is replaced, e.g.
							// String.Compare(a, b, true) becomes a.compareToIgnoreCase(b).
							if (argsSeparated[2].Trim() == "true" || argsSeparated[2].Trim() == "StringComparison.OrdinalIgnoreCase" || argsSeparated[2].Trim() == "System.StringComparison.OrdinalIgnoreCase")
								code = _g1003._g1005(code, startIndex, 1 + closingParenIndex - startIndex, argsSeparated[0].Trim() + ".compareToIgnoreCase(" + argsSeparated[1].Trim() + ")");
							else if (argsSeparated[2].Trim() == "StringComparison.Ordinal" || argsSeparated[2].Trim() == "System.StringComparison.Ordinal")
								code = _g1003._g1005(code, startIndex, 1 + closingParenIndex - startIndex, argsSeparated[0].Trim() + ".compareTo(" + argsSeparated[1].Trim() + ")");
							else
								_g3102._g3125(_g453.StringCompareNotConverted);
						}
						else
							_g3102._g3125(_g453.StringCompareNotConverted);
					}
					else
						_g3102._g3125(_g453.StringCompareNotConverted);
				}
			}
		}
	}
	#endregion _g1550


	#region _g1551

	/// <summary>
	/// Converts two-argument String.CompareOrdinal(a, b) to a.compareTo(b). Calls with another
	/// argument count, or with a literal null first argument, are left unchanged and, unlike in
	/// _g1550, are not reported.
	/// </summary>
	static void Copyright_LorriVik_g1551(ref string code)
	{
		code = Copyright_LorriVik_g3686._g3734(code, "System.String.CompareOrdinal", "String.CompareOrdinal", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "string.CompareOrdinal", "String.CompareOrdinal", true, true);

		int startIndex = -1;
		while ((startIndex = Copyright_LorriVik_g3686._g3740(code, "String.CompareOrdinal", startIndex + 1, true)) > -1)
		{
			if (App._g58)
				return;
			
			if (Copyright_LorriVik_g3686._g3755(code, startIndex + "String.CompareOrdinal".Length) == '(')
			{
				int openingParenIndex = code.IndexOf('(', startIndex);
				int closingParenIndex = _g382._g390(code, openingParenIndex);
				string args = _g382._g388(code, openingParenIndex, closingParenIndex);
				if (args.Length != 0)
				{
					string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
					if (argsSeparated.Length == 2)
					{
						if (argsSeparated[0].Trim() != "null")
							code = _g1003._g1005(code, startIndex, 1 + closingParenIndex - startIndex, argsSeparated[0].Trim() + ".compareTo(" + argsSeparated[1].Trim() + ")");
					}
				}
			}
		}
	}
	#endregion _g1551


	#region _g1552

	/// <summary>
	/// Converts String.Format in two passes. The first pass turns x.ToString("fmt") calls that
	/// _g1608 accepts into String.Format calls, so the second pass converts them along with the
	/// ones written directly. The second pass rewrites the format literal through _g1553 and
	/// renames the call to String.format. A final sweep renames any String.Format still left.
	/// </summary>
	static void _g1552(ref string code)
	{
		code = Copyright_LorriVik_g3686._g3734(code, "System.String.Format", "String.Format", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "string.Format", "String.Format", true, true);

		int startIndex = -1;
		while ((startIndex = Copyright_LorriVik_g3686._g3739(code, ".ToString(", startIndex + 1, false, true)) > -1)
		{
			if (App._g58)
				return;
			
			int openingParenIndex = code.IndexOf('(', startIndex);
			int closingParenIndex = _g382._g390(code, openingParenIndex);
			if (closingParenIndex > -1)
			{
				string args = _g382._g388(code, openingParenIndex, closingParenIndex);
				if (args.Length > 0)
				{
					string argsBefore = Copyright_LorriVik_g3401._g3463(code, startIndex, _g3399.None);
					if (argsBefore.Length > 0)
					{
						int startPos = _g1003.Copyright_LorriVik_g1016(code, argsBefore, startIndex);
						
						argsBefore = Copyright_LorriVik_g3401._g3474(argsBefore);
						
						string arg = "";
						
						string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
						
						string firstArg = argsSeparated[0].Trim();
						if (argsSeparated.Length < 3 && _g1608(firstArg))
						{
							// The literal's quotes are dropped and its contents wrapped as a
							// zero-index placeholder, e.g. x.ToString("F2") becomes
							// String.Format("{0:F2}", x). With a second argument p the result is
							// String.Format(p, "{0:F2}", x), which is why the second pass also
							// checks the second argument.
							string formatSpecifier = "\"{0:" + firstArg.Substring(1, firstArg.Length - 2) + "}\"";
							if (argsSeparated.Length == 2)
								arg = argsSeparated[1].Trim() + ", " + formatSpecifier;
							else if (argsSeparated.Length == 1)
								arg = formatSpecifier;
							code = _g1003._g1005(code, startPos, 1 + closingParenIndex - startPos, "String.Format(" + arg + ", " + argsBefore + ")");
						}
					}
				}
			}
		}

		int chunkStartIndex = -1;
		while ((chunkStartIndex = Copyright_LorriVik_g3686._g3740(code, "String.Format", chunkStartIndex + 1, true)) > -1)
		{
			if (App._g58)
				return;

			if (Copyright_LorriVik_g3686._g3755(code, chunkStartIndex + "String.Format".Length) == '(')
			{
				int openingParenIndex = code.IndexOf('(', chunkStartIndex);
				string args = _g382._g388(code, openingParenIndex);
				if (args.Length != 0)
				{
					// A single argument has no placeholders to bind, so only the name changes.
					string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
					if (argsSeparated.Length == 1)
						code = _g1003._g1005(code, chunkStartIndex, "String.Format".Length, "String.format");
					else
					{
						string formatString = argsSeparated[0].Trim();
						// If the first argument is not a quoted literal containing braces, it is
						// taken as a leading extra argument and the second one is tried. This only
						// happens when a third argument exists to fill the placeholders.
						if (!_g1003._g1009(formatString, "\"") || !_g1003.Copyright_LorriVik_g1011(formatString, "\"") || formatString.IndexOf('{') == -1 || formatString.IndexOf('}') == -1)
						{
							if (argsSeparated.Length <= 2)
								continue;
							formatString = argsSeparated[1].Trim();
							if (!_g1003._g1009(formatString, "\"") || !_g1003.Copyright_LorriVik_g1011(formatString, "\"") || formatString.IndexOf('{') == -1 || formatString.IndexOf('}') == -1)
								continue;
						}
						int closingParenIndex = _g382._g390(code, openingParenIndex);
						// An unbalanced call ends the whole method, skipping the final rename.
						if (closingParenIndex == -1)
							return;
						string transformedFormatStr = _g1553(formatString);
						// Example: if _g1489 reads "{0:F2}" as parameter 0, type F and right part
						// 2, the literal becomes "%1$.2f" and the call becomes
						// String.format("%1$.2f", x).
						code = Copyright_LorriVik_g3686._g3733(code, formatString, transformedFormatStr);
						code = _g1003._g1005(code, chunkStartIndex, "String.Format".Length, "String.format");
					}
				}
			}
		}

		code = Copyright_LorriVik_g3686._g3734(code, "String.Format", "String.format", true, true);
	}
	#endregion _g1552


	/// <summary>
	/// Turns a quoted .NET composite-format literal into a quoted Java format literal, or returns
	/// "" when the argument is not quoted. Each placeholder is parsed by _g1474._g1489 and replaced
	/// by %[n+1$][-][width][.precision]type. Placeholders whose type falls outside the switch below
	/// are reported with FormatSpecifierIsNotConverted and left in the text. Percent signs are
	/// doubled first, so only the inserted ones act as Java specifiers.
	/// </summary>
	internal static string _g1553(string quotedFormat)
	{
		// Escape any percent characters.
		string ret = quotedFormat.Replace("%", "%%");

		// Get rid of quotation marks.

		if (_g1003._g1009(ret, "\"") && _g1003.Copyright_LorriVik_g1011(ret, "\""))
			ret = ret.Substring(1, ret.Length - 2); // Get rid of quotation marks.
		else
			return "";

		// Each search starts one past the last brace found. A replaced placeholder starts with '%'
		// and contains no brace, so the search moves straight on to the next placeholder.
		int idx = -1;
		while ((idx = ret.IndexOf('{', idx + 1)) > -1)
		{
			if (App._g58)
				return "";

			// Escape curly braces.
			if (ret[idx + 1] == '{')
			{
				// For "{{" the second brace is removed and the search resumes after the first one,
				// so a single literal brace stays in the text.
				ret = ret.Remove(idx + 1, 1);
				continue;
			}

			int closingCurlyBraceIndex = _g382._g390(ret, idx);
			if (closingCurlyBraceIndex == -1)
				return ret;
			string chunk = _g382._g387(ret, idx, closingCurlyBraceIndex);
			if (chunk.Length == 0)
				return ret;
			
			string param = chunk;
			
			bool unsupported;
			int parameterNumber;
			string precifiersLeft, precifiersRight;
			bool leftJustify;
			char type;
			_g1474._g1489(chunk, out unsupported, out parameterNumber, out precifiersLeft, out precifiersRight, out leftJustify, out type);

			char transformedType;
			// No type becomes Java s. d and D become d, and f and F become f. g maps to s and G to
			// S, while e, E, x and X keep their case. Any other letter, such as N or C, marks the
			// placeholder unsupported.
			switch (type)
			{
				case '\0': transformedType = 's'; break;
				case 'd':
				case 'D': transformedType = 'd'; break;
				case 'e': transformedType = 'e'; break;
				case 'E': transformedType = 'E'; break;
				case 'f':
				case 'F': transformedType = 'f'; break;
				case 'g': transformedType = 's'; break;
				case 'G': transformedType = 'S'; break;
				case 'x': transformedType = 'x'; break;
				case 'X': transformedType = 'X'; break;
				default: transformedType = (char)0; unsupported = true; break;
			}

			if (unsupported)
			{
				_g3102._g3125(_g453.FormatSpecifierIsNotConverted, param);
				continue;
			}

			string transformedMatchStr = "%";
			if (parameterNumber > -1) // The .NET format starts counting at zero, and the Java format starts counting at one.
			{
				int temp = parameterNumber + 1;
				transformedMatchStr += temp.ToString() + "$";
			}
			if (leftJustify)
				transformedMatchStr += "-";
			// Example: if _g1489 gives left part "0" and right part "5" for a d type, they become
			// the width "05" and the result is %1$05d. With an empty right part the lone "0" is
			// dropped, giving %1$d.
			if ((transformedType == 'd' || transformedType == 'x' || transformedType == 'X') && precifiersLeft == "0")
			{
				if (precifiersRight.Length > 0)
				{
					precifiersLeft = "0" + precifiersRight;
					precifiersRight = "";
				}
				else
					precifiersLeft = "";
			}
			// Other combinations are copied as they are: an empty left part with right part 2 and
			// type f gives %1$.2f.
			transformedMatchStr += precifiersLeft;
			if (precifiersRight.Length > 0)
				transformedMatchStr += "." + precifiersRight;
			transformedMatchStr += transformedType;
			
			// The span from '{' through its matching '}' (1 + closingCurlyBraceIndex - idx
			// characters) is replaced by the Java specifier.
			ret = _g1003._g1005(ret, idx, 1 + closingCurlyBraceIndex - idx, transformedMatchStr);
		}

		// Remaining "}}" pairs are escaped closing braces in .NET and become a single brace.
		ret = ret.Replace("}}", "}");

		// Put back the quotation marks.
		return "\"" + ret + "\"";
	}


	#region _g1554

	public static void _g1554(ref string _p0)
	{
		int startIndex = -1;
		while ((startIndex = Copyright_LorriVik_g3686._g3740(_p0, "System.Nullable<", startIndex + 1, true)) > -1)
		{
			if (App._g58)
				return;
			
			int openingCaretIndex = _p0.IndexOf('<', startIndex);
			int closingCaretIndex = _g382._g412(_p0, openingCaretIndex);
			if (closingCaretIndex > -1)
			{
				string type = _g382._g388(_p0, openingCaretIndex, closingCaretIndex);
				string primitiveEquivalent = _g2899._g2933(type);
				if (Options._g1650._g1672 && primitiveEquivalent.Length > 0)
					_p0 = _g1003._g1005(_p0, startIndex, 1 + closingCaretIndex - startIndex, primitiveEquivalent);
				else if (Options._g1650._g1674)
				{
					_p0 = _g1003._g1005(_p0, startIndex, "System.Nullable".Length, "java.util.Optional");
					if (App.Copyright_LorriVik_g6)
						_g313.Copyright_LorriVik_g316("Optional");
				}
				else
					_p0 = _g1003._g1005(_p0, startIndex, 1 + closingCaretIndex - startIndex, type);
			}
		}
	}
	#endregion _g1554


	#region _g1556

	/// <summary>
	/// Converts char type names and static char methods to their Character forms. System.Char is
	/// shortened before Char, so both end up as the keyword char, which the char.X patterns below
	/// rely on. UnicodeCategory members are mapped through _g1555, then GetUnicodeCategory and
	/// ConvertToUtf32 calls are rewritten, and Character is registered if it appears.
	/// </summary>
	internal static void Copyright_LorriVik_g1556(ref string code)
	{
		// Without a '.' the method returns before any rewrite, so even a bare Char type name is
		// left unchanged in that case.
		if (code.IndexOf('.') == -1)
			return;

		code = Copyright_LorriVik_g3686._g3734(code, "System.Char", "char", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "Char", "char", true, true);
		
		code = Copyright_LorriVik_g3686._g3734(code, "char.GetNumericValue", "Character.getNumericValue", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.IsControl", "Character.isISOControl", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.IsDigit", "Character.isDigit", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.IsLetter", "Character.isLetter", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.IsLetterOrDigit", "Character.isLetterOrDigit", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.IsLower", "Character.isLowerCase", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.IsUpper", "Character.isUpperCase", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.IsWhiteSpace", "Character.isWhitespace", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.ToLower", "Character.toLowerCase", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.ToString", "Character.toString", true, true);
		code = Copyright_LorriVik_g3686._g3734(code, "char.ToUpper", "Character.toUpperCase", true, true);

		// Both the fully qualified and the short UnicodeCategory spellings are rewritten to
		// "Character." plus the value stored under that key in _g1555.
		foreach (string i in _g1555.Keys)
		{
			code = Copyright_LorriVik_g3686._g3734(code, "System.Globalization.UnicodeCategory." + i, "Character." + _g1555[i], true, true);
			code = Copyright_LorriVik_g3686._g3734(code, "UnicodeCategory." + i, "Character." + _g1555[i], true, true);
		}

		int startIndex = -1;
		// The search text includes '(', so only calls match. Only single-argument calls are
		// renamed, e.g. char.GetUnicodeCategory(c) becomes Character.getType(c), while the
		// string-and-index form is left as it is.
		while ((startIndex = Copyright_LorriVik_g3686._g3740(code, "char.GetUnicodeCategory(", startIndex + 1, true)) > -1)
		{
			if (App._g58)
				return;
			
			int openingParenIndex = code.IndexOf('(', startIndex);
			int closingParenIndex = _g382._g390(code, openingParenIndex);
			if (closingParenIndex > -1)
			{
				string args = _g382._g388(code, openingParenIndex, closingParenIndex);
				if (args.Length > 0)
				{
					string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
					if (argsSeparated.Length == 1)
						code = _g1003._g1005(code, startIndex, "char.GetUnicodeCategory".Length, "Character.getType");
				}
			}
		}

		int startIndex2 = -1;
		while ((startIndex2 = Copyright_LorriVik_g3686._g3740(code, "char.ConvertToUtf32(", startIndex2 + 1, true)) > -1)
		{
			if (App._g58)
				return;
			
			int openingParenIndex = code.IndexOf('(', startIndex2);
			int closingParenIndex = _g382._g390(code, openingParenIndex);
			if (closingParenIndex > -1)
			{
				string args = _g382._g388(code, openingParenIndex, closingParenIndex);
				if (args.Length > 0)
				{
					string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
					// ConvertToUtf32(s, i) becomes s.codePointAt(i), and the surrogate pair form
					// ConvertToUtf32(high, low) becomes Character.toCodePoint(high, low).
					if (argsSeparated.Length == 2 && _g3679._g3750(argsSeparated[0]) == _g418.Char)
						code = _g1003._g1005(code, startIndex2, 1 + closingParenIndex - startIndex2, "Character.toCodePoint(" + argsSeparated[0].Trim() + ", " + argsSeparated[1].Trim() + ")");
					else if (argsSeparated.Length == 2)
						code = _g1003._g1005(code, startIndex2, 1 + closingParenIndex - startIndex2, argsSeparated[0].Trim() + ".codePointAt(" + argsSeparated[1].Trim() + ")");
				}
			}
		}

		// Add the necessary import statements.
		if (App.Copyright_LorriVik_g6 && _g1003._g1014(code, "Character") > -1)
			_g313.Copyright_LorriVik_g316("Character");
	}
	#endregion _g1556


	#region _g1557
	/// <summary>
	/// Rewrites C# collection initializers for the types listed in _g1504. List initializers become
	/// a java.util.Arrays.asList argument to the constructor. Map initializers become
	/// java.util.Map.ofEntries arguments when Options._g1650._g1664 is set. Otherwise, for an
	/// assignment, put statements are inserted into lines after index _p2 and the braces are cut
	/// from _p0. Unbalanced brackets make the method return at once.
	/// </summary>
	public static void _g1557(ref string _p0, List<string> lines, ref int _p2)
	{
		foreach (string type in _g1504)
		{
			string collectionDeclaration = "new " + type;

			int startIndex = -1;
			while ((startIndex = Copyright_LorriVik_g3686._g3740(_p0, collectionDeclaration, startIndex + 1, true)) > -1)
			{
				if (App._g58)
					return;

				int immediatelyAfterItsName;
				string allowedType;
				if (Copyright_LorriVik_g3686._g3755(_p0, startIndex + collectionDeclaration.Length) == '<') // Diamonds aren't used when declaring these collections in C#.
				{
					int openingCaretIndex = _p0.IndexOf('<', startIndex);
					int closingCaretIndex = _g382._g412(_p0, openingCaretIndex);
					if (closingCaretIndex == -1)
						return;
					immediatelyAfterItsName = closingCaretIndex + 1;
					allowedType = _g382._g388(_p0, openingCaretIndex, closingCaretIndex);
				}
				else
				{
					immediatelyAfterItsName = startIndex + collectionDeclaration.Length;
					allowedType = "";
				}

				// A brace straight after the type, as in new List<int> { 1, 2 }, gets an empty
				// argument list inserted, so the '(' branch below handles both spellings.
				if (Copyright_LorriVik_g3686._g3755(_p0, immediatelyAfterItsName) == '{')
					_p0 = _p0.Insert(immediatelyAfterItsName, "()");

				if (Copyright_LorriVik_g3686._g3755(_p0, immediatelyAfterItsName) == '(')
				{
					int openingParenIndex = _p0.IndexOf('(', immediatelyAfterItsName);
										
					int closingParenIndex = _g382._g390(_p0, openingParenIndex);
					if (closingParenIndex == -1)
						return;
					string typeArgument = _g382._g388(_p0, openingParenIndex, closingParenIndex);

					// A single "new ..." constructor argument is wrapped as
					// java.util.Arrays.asList(new ...). With more than one argument nothing
					// changes.
					if (_g1003._g1009(typeArgument, "new "))
					{
						if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(typeArgument, ',').Length == 1)
						{
							_p0 = _p0.Insert(closingParenIndex, ")");
							_p0 = _p0.Insert(openingParenIndex + 1, "java.util.Arrays.asList(");
						}
					}
					else if (Copyright_LorriVik_g3686._g3755(_p0, closingParenIndex + 1) == '{') // new "AnyList<Something>(a,b,c)" { }
					{
						if (typeArgument.Length > 0)
						{
							// Constructor arguments in front of an initializer, such as a capacity
							// in new List<int>(10) { 1 }, are removed, and closingParenIndex is
							// reset to the now adjacent ')'.
							_p0 = _p0.Remove(openingParenIndex + 1, closingParenIndex - openingParenIndex - 1);
							closingParenIndex = openingParenIndex + 1;
						}

						int openingCurlyBraceIndex = _p0.IndexOf('{', closingParenIndex);
						int closingCurlyBraceIndex = _g382._g390(_p0, openingCurlyBraceIndex);
						if (closingCurlyBraceIndex == -1)
							return;

						switch (type)
						{
							case "java.util.ArrayList":
							case "java.util.List":
							case "java.util.Collection":
								if (allowedType.Length > 0)
									_g1247._g1282(ref _p0, allowedType, _g415.ListType, openingCurlyBraceIndex, ref closingCurlyBraceIndex); // Java needs a type argument when declaring an empty list.
								// Trace for the list case, ignoring any change made by _g1282:
								// "new java.util.ArrayList<Integer>() {1, 2}" gets "))" after '}',
								// loses its ')', and gets asList( after '('. It then loses both
								// braces and the space before '{', giving new
								// java.util.ArrayList<Integer>(java.util.Arrays.asList(1, 2)).
								_p0 = _p0.Insert(closingCurlyBraceIndex + 1, "))");
								_p0 = _p0.Remove(closingParenIndex, 1);
								_p0 = _p0.Insert(openingParenIndex + 1, "java.util.Arrays.asList(");
								openingCurlyBraceIndex = _p0.IndexOf('{', openingParenIndex);
								closingCurlyBraceIndex = _g382._g390(_p0, openingCurlyBraceIndex);
								// The braces are found again because the inserts shifted them. The
								// closing brace is removed first, so openingCurlyBraceIndex still
								// points at '{'.
								_p0 = _p0.Remove(closingCurlyBraceIndex, 1);
								_p0 = _p0.Remove(openingCurlyBraceIndex, 1);
								if (openingCurlyBraceIndex > 0 && _p0[openingCurlyBraceIndex - 1] == ' ')
									_p0 = _p0.Remove(openingCurlyBraceIndex - 1, 1);
								break;
							case "java.util.Hashtable":
							case "java.util.Map":
							case "java.util.HashMap":
							case "java.util.TreeMap":
								if (allowedType.Length > 0)
								{
									string[] allowedTypes = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(allowedType, ',');
									if (allowedTypes.Length == 2)
										_g1247._g1282(ref _p0, allowedTypes[1].Trim(), _g415.DictionaryType, openingCurlyBraceIndex, ref closingCurlyBraceIndex); // Java needs a type argument when declaring an empty map.
								}

								// The map entries are the text inside the outer braces, and an
								// empty initializer needs no change.
								string args = _g382._g388(_p0, openingCurlyBraceIndex);
								if (args.Length <= 0)
									break;

								// Every entry must be a braced pair; if any is not, the whole
								// initializer is left as it is. Example: new
								// java.util.HashMap<String, Integer>() {{"a", 1}} becomes new
								// java.util.HashMap<String,
								// Integer>(java.util.Map.ofEntries(java.util.Map.entry("a", 1))).
								if (Options._g1650._g1664)
								{
									string[] argsSep = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
									bool exit = false;
									foreach (string arg in argsSep)
									{
										if (!Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(arg, 0, '{') || !Copyright_LorriVik_g3686._g3717(arg, -1, '}'))
										{
											exit = true;
											break;
										}
									}
									if (exit)
										break;

									string arg2 = "";
									for (int j = 0; j < argsSep.Length; j++)
									{
										string nextArg = argsSep[j].Trim();
										nextArg = nextArg.Substring(1, nextArg.Length - 2).Trim();
										if (j > 0)
											arg2 += ", ";
										arg2 += "java.util.Map.entry(" + nextArg + ")";
									}
									_p0 = _g1003._g1005(_p0, openingParenIndex, 1 + closingCurlyBraceIndex - openingParenIndex, "(java.util.Map.ofEntries(" + arg2 + "))");
								}
								else
								{
									if (Copyright_LorriVik_g3686._g3717(_p0, startIndex - 1, '='))
									{
										string mapNameForCollectionInitializer = Copyright_LorriVik_g3686.Copyright_LorriVik_g3711;

										int assignPos = _p0.LastIndexOf('=', startIndex);
										string mapText = Copyright_LorriVik_g2826._g2833(_p0.Substring(0, assignPos).TrimEnd(), -1);
										if (mapText.Length != 0 && Copyright_LorriVik_g2826.Copyright_LorriVik_g2831(mapText))
										{
											bool valid = true;
											string[] argsSep = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
											foreach (string arg in argsSep)
											{
												if (!Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(arg, 0, '{') || !Copyright_LorriVik_g3686._g3717(arg, -1, '}'))
												{
													valid = false;
													break;
												}
											}

											if (valid)
											{
												// Add .put statements in place of the C# collection initializer.

												bool isStatic = Copyright_LorriVik_g3686._g3740(_p0, "static", 0, true) > -1;
												bool addToConstructors = false;
												bool initializeInline = false;

												// "static", "private", "public" and "protected" are
												// searched in the whole of _p0. A static target gets
												// a static block, and a target with an access
												// modifier gets a note line plus puts meant for the
												// constructors. Any other target gets its puts right
												// after the declaration.
												if (isStatic)
												{
													// Each insert increments _p2 first, so the new lines
													// land in order after the current line and the
													// caller's _p2 ends on the last inserted line.
													_p2++;
													lines.Insert(_p2, mapNameForCollectionInitializer + "static");
													_p2++;
													lines.Insert(_p2, mapNameForCollectionInitializer + "{");
												}
												else if (Copyright_LorriVik_g3686._g3740(_p0, "private", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(_p0, "public", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(_p0, "protected", 0, true) > -1)
												{
													addToConstructors = true;
													initializeInline = false;
													_p2++;
													if (argsSep.Length == 1)
														lines.Insert(_p2, Copyright_LorriVik_g321._g323 + Options.Copyright_LorriVik_g1111._g1130 + "The following statement must be added to the class constructor(s):");
													else
														lines.Insert(_p2, Copyright_LorriVik_g321._g323 + Options.Copyright_LorriVik_g1111._g1130 + "The following statements must be added to the class constructor(s):");
												}
												else
													initializeInline = true;

												if (isStatic || addToConstructors || initializeInline)
												{
													// Each entry's outer braces are stripped, so {"a",
													// 1} yields mapText.put("a", 1). The prefix depends
													// on the placement chosen above.
													for (int j = 0; j < argsSep.Length; j++)
													{
														string nextArg = argsSep[j].Trim();
														nextArg = nextArg.Substring(1, nextArg.Length - 2).Trim();
														if (isStatic)
														{
															_p2++;
															lines.Insert(_p2, mapNameForCollectionInitializer + Copyright_LorriVik_g4061._g4073 + mapText + ".put(" + nextArg + ");");
														}
														else if (addToConstructors)
														{
															_p2++;
															lines.Insert(_p2, Copyright_LorriVik_g321._g323 + mapNameForCollectionInitializer + Copyright_LorriVik_g4061._g4073 + mapText + ".put(" + nextArg + ");");
														}
														else if (initializeInline)
														{
															_p2++;
															lines.Insert(_p2, mapNameForCollectionInitializer + mapText + ".put(" + nextArg + ");");
														}
													}

													if (isStatic)
													{
														_p2++;
														lines.Insert(_p2, mapNameForCollectionInitializer + "}");
													}

													// The initializer block is cut from the declaration,
													// leaving text such as "= new
													// java.util.HashMap<String, Integer>() ;", and the
													// space before ';' is then dropped.
													_p0 = _p0.Remove(openingCurlyBraceIndex, 1 + closingCurlyBraceIndex - openingCurlyBraceIndex).TrimEnd();

													if (_g1003.Copyright_LorriVik_g1011(_p0, " ;"))
														_p0 = _p0.Substring(0, _p0.Length - 2) + ";";
												}
											}
										}
									}
								}
								break;
						} // switch
					} // else if (Copyright_LorriVik_g3686._g3755(_p0, closingParenIndex + 1) == '{')
				} // if (Copyright_LorriVik_g3686._g3755(_p0, immediatelyAfterItsName) == '(')
			} // while ((startIndex = ...
		} // foreach
	}
	#endregion _g1557

	#region _g1558

	public static void _g1558(ref string _p0)
	{
		int startIndex = -1;
		while ((startIndex = Copyright_LorriVik_g3686._g3739(_p0, "((", startIndex + 1, false, true)) > -1)
		{
			if (App._g58)
				return;
			
			// startIndex is the outer '(' and its match closes the whole cast expression. Only a
			// '.' right after that closing parenthesis marks a member access to rewrite.
			int closingAnotherParenIndex = _g382._g390(_p0, startIndex);
			if (closingAnotherParenIndex == -1)
				return;

			if (closingAnotherParenIndex + 1 < _p0.Length && Copyright_LorriVik_g3686._g3755(_p0, closingAnotherParenIndex + 1) == '.')
			{
				int openingAnotherParenIndex = startIndex + 1;
				int closingParenIndex = _g382._g390(_p0, openingAnotherParenIndex);
				if (closingParenIndex == -1)
					return;
				string type = _g382._g388(_p0, openingAnotherParenIndex, closingParenIndex);
				if (_g3783.Copyright_LorriVik_g3861(type))
				{
					var primitiveEquivalentType = _g2899._g2933(type);

					// The cast operand lies between the inner ')' and the outer ')', e.g. x in
					// ((int)x).
					string arg = _p0.Substring(closingParenIndex + 1, closingAnotherParenIndex - closingParenIndex - 1).Trim();
					arg = Copyright_LorriVik_g3401._g3474(arg).Trim();
					// Only a char cast followed by .ToString() takes the String.valueOf form. In
					// the other branch, the span from the inner '(' up to, but not including, the
					// outer ')' is replaced, so the outer parentheses remain.
					if (type == "char" && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(_p0, closingAnotherParenIndex + 1, ".ToString()"))
					{
						// The first ')' after the outer one closes ToString(), so the replaced
						// span runs from the outer '(' through the end of .ToString().
						int lastClosingParenIndex = _p0.IndexOf(')', closingAnotherParenIndex + 1);
						if (Copyright_LorriVik_g3401._g3475(arg))
							arg = "(" + arg + ")";
						_p0 = _g1003._g1005(_p0, startIndex, 1 + lastClosingParenIndex - startIndex, "String.valueOf((char)" + arg + ")");
					}
					else
						_p0 = _g1003._g1005(_p0, openingAnotherParenIndex, closingAnotherParenIndex - openingAnotherParenIndex, "new "+ primitiveEquivalentType+"(" + arg + ")");
				}
			}
		}
	}
	#endregion _g1558

	#region _g1559

	public static void _g1559(ref string _p0)
	{
		int startIndex = -1;
		while ((startIndex = Copyright_LorriVik_g3686._g3740(_p0, "new String(", startIndex + 1, true)) > -1)
		{
			if (App._g58)
				return;
			
			int openingParenIndex = _p0.IndexOf('(', startIndex);
			int closingParenIndex = _g382._g390(_p0, openingParenIndex);
			if (closingParenIndex == -1)
				return;
			string args = _g382._g388(_p0, openingParenIndex, closingParenIndex);
			if (args.Length > 0)
			{
				string[] argsSeparated = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',');
				if (argsSeparated.Length == 2)
				{
					Copyright_LorriVik_g4306._g4314(_g4305.StringHelper);
					_p0 = _g1003._g1005(_p0, startIndex, openingParenIndex - startIndex, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".repeatChar");
				}
			}
		}
	}
	#endregion _g1559


}
