/*
 * Rewrites C# library calls and constants, held as text in a source string, into Java forms,
 * editing the string in place through its ref parameter. ConvertStringAndSystemCalls runs a fixed
 * sequence of passes. In each call pass, a forward scan finds the call, locates and comma-splits
 * its parenthesised argument list, and replaces either the whole call or only its name; plain
 * renames are whole-text substitutions, and where both spellings are handled the System-qualified
 * one is replaced first. Every scanning loop checks App._g69 and returns at once when it is set,
 * keeping the edits made so far. Options._g1525 flags choose between java.time and java.util.Date
 * output. ConvertArrayMember rewrites one member access that follows an array name and, after
 * replacing text that starts at the name, moves startIndex and endIndex to the name's new
 * position.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;

using StringBuilder = System.Text.StringBuilder;

internal static partial class _g1398
{
		/// <summary>
		/// Every replacement reassigns code, so indices taken before a replacement describe the old
		/// text. For that reason each loop recomputes the parentheses after every match and resumes
		/// its scan one character past the previous match.
		/// </summary>
		public static void ConvertStringAndSystemCalls(ref string code)
		{
			// Every search pattern written in this method contains a dot. Without a dot nothing
			// here can match, so the string is returned unchanged.
			if (code.IndexOf('.') == -1)
			{
				return;
			}

			// The scan starts at -1 so the first search begins at index 0. A result of -1 ends the
			// loop.
			int ReferenceEquals_Index = -1;
			while ((ReferenceEquals_Index = _g3527._g3573(code, ".ReferenceEquals(", ReferenceEquals_Index + 1, false, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				// The '(' at the end of the matched pattern opens the argument list. A
				// RightParenthesisIndex of -1 means no closing parenthesis was found, and the call
				// is then left as written.
				int LeftParenthesisIndex = code.IndexOf('(', ReferenceEquals_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0)
					{
						// Only the two-argument form is rewritten, as an equality between the two
						// trimmed arguments.
						string[] args = _g3527._g3572(ArgumentList, ',', false);
						if (args.Length == 2)
						{
							string ObjectExpression = ElvaLin_g3286._g3350(code, ReferenceEquals_Index, _g3284.None);
							// The call is rewritten only when a qualifier expression was found and
							// looking up ObjectExpression + ".ReferenceEquals" returns null.
							if (ObjectExpression.Length > 0 && _g4377.ElvaLin_g3991.ElvaLin_g3281(ObjectExpression + ".ReferenceEquals") == null)
							{
								// The replaced span runs from LastSeparatorIndex through the
								// closing parenthesis, giving a length of 1 +
								// RightParenthesisIndex - LastSeparatorIndex. For example, 4 and
								// 29 give 26 characters.
								int LastSeparatorIndex = _g930.ElvaLin_g941(code, ObjectExpression, ReferenceEquals_Index);
								// When a '!' comes just before the call, the replaced span starts
								// at the nearest '!' at or before LastSeparatorIndex - 1. The
								// negation is therefore absorbed, and "!object.ReferenceEquals(a,
								// b)" becomes "a != b".
								if (LastSeparatorIndex > 0 && _g3527.ElvaLin_g3591(code, LastSeparatorIndex - 1) == '!')
								{
										int lastnotindex = code.LastIndexOf('!', LastSeparatorIndex - 1);
										code = _g3527._g3568(code, lastnotindex, 1 + RightParenthesisIndex - lastnotindex, args[0].Trim() + " != " + args[1].Trim());
								}
								else
								{
									code = _g3527._g3568(code, LastSeparatorIndex, 1 + RightParenthesisIndex - LastSeparatorIndex, args[0].Trim() + " == " + args[1].Trim());
								}
							}
						}
					}
				}
			}

			// Instance Equals calls with two arguments become null tests or Java equals calls. A
			// second argument that begins with StringComparison is left for string-specific
			// handling.
			int Equals_Index = -1;
			while ((Equals_Index = _g3527._g3573(code, ".Equals(", Equals_Index + 1, false, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', Equals_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0)
					{
						string[] args = _g3527._g3572(ArgumentList, ',', false);
						if (args.Length == 2 && !_g3527.ElvaLin_g3551(args[1], 0, "StringComparison.", true, true, true) && !_g3527.ElvaLin_g3551(args[1], 0, "System.StringComparison.", true, true, true))
						{
							string ObjectExpression = ElvaLin_g3286._g3350(code, Equals_Index, _g3284.None);
							// Calls whose qualifier ElvaLin_g3696 classifies as _g359.String are
							// skipped here, as are calls whose lookup of ObjectExpression +
							// ".Equals" is not null. Text written as String.Equals(...) is handled
							// by the static pass below.
							if (ObjectExpression.Length > 0 && ElvaLin_g3616.ElvaLin_g3696(ObjectExpression) != _g359.String && _g4377.ElvaLin_g3991.ElvaLin_g3281(ObjectExpression + ".Equals") == null)
							{
								int LastSeparatorIndex = _g930.ElvaLin_g941(code, ObjectExpression, Equals_Index);
								string arg0 = args[0].Trim();
								string arg1 = args[1].Trim();
								// A literal null second argument becomes a reference comparison
								// with null instead of an equals call.
								if (arg1 == "null")
								{
									if (LastSeparatorIndex > 0 && _g3527.ElvaLin_g3591(code, LastSeparatorIndex - 1) == '!')
									{
										// The replacement is made first, starting at
										// LastSeparatorIndex, so the text before it, including the
										// '!', keeps its position. The '!' is then removed,
										// together with one following space if there is one. For
										// example, "! object.Equals(a, null)" becomes "! a !=
										// null" and then "a != null".
										code = _g3527._g3568(code, LastSeparatorIndex, 1 + RightParenthesisIndex - LastSeparatorIndex, arg0 + " != null");
										int lastnotindex = code.LastIndexOf('!', LastSeparatorIndex - 1);
										if (code[lastnotindex + 1] == ' ')
										{
											code = code.Remove(lastnotindex, 2);
										}
										else
										{
											code = code.Remove(lastnotindex, 1);
										}
									}
									else
									{
										code = _g3527._g3568(code, LastSeparatorIndex, 1 + RightParenthesisIndex - LastSeparatorIndex, arg0 + " == null");
									}
								}
								else
								{
									// "x.Equals(a, b)" becomes "a.equals(b)", and arg0 now starts
									// at LastSeparatorIndex in the new text.
									code = _g3527._g3568(code, LastSeparatorIndex, 1 + RightParenthesisIndex - LastSeparatorIndex, arg0 + ".equals(" + arg1 + ")");

									// Further processing runs only when arg0 parses through
									// ElvaLin_g156 with no trailing or inline comments and _g3690
									// accepts the parsed expression.
									if (ElvaLin_g3616.ElvaLin_g156(arg0, out string StringExpression, out string CommentsAfterExpression, out string InlineCommentsText, false, false) && CommentsAfterExpression.Length == 0 && InlineCommentsText.Length == 0 && ElvaLin_g3616._g3690(StringExpression))
									{
										// This end index sits just after arg0 inside the freshly
										// written "arg0.equals(arg1)". With start 10 and arg0 "s"
										// it is 11, the position of ".equals(". _g1522 receives
										// both indices by reference.
										int equalsexpressionendindex = LastSeparatorIndex + arg0.Length;
										string StringExpressionTypeName = _g2785.ElvaLin_g2821(StringExpression);
										string ObjectTypeName = ElvaLin_g1496(StringExpression);
										bool hasobjectargument = ElvaLin_g3616._g3673(StringExpression);
										_g1522(ref code, arg0, false, ref LastSeparatorIndex, ref equalsexpressionendindex, ObjectTypeName, StringExpressionTypeName, hasobjectargument, out bool commentsnoted);
									}
								}
							}
						}
					}
				}
			}

			// These three calls run after both instance-call passes and before the static String
			// passes, so they see the text in that state.
			_g1443(ref code);
			ElvaLin_g1441(ref code);
			_g1442(ref code);

			// The qualified spellings are first folded into "String.Equals". Without this, a match
			// inside "System.String.Equals(" would start at "String" and leave "System." in front
			// of the replacement.
			code = _g3527._g3570(code, "System.String.Equals", "String.Equals", true, true);
			code = _g3527._g3570(code, "string.Equals", "String.Equals", true, true);
			int StringEquals_Index = -1;
			while ((StringEquals_Index = _g3527._g3573(code, "String.Equals(", StringEquals_Index + 1, false, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', StringEquals_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0)
					{
						string[] args = _g3527._g3572(ArgumentList, ',', false);
						if (args.Length == 2)
						{
							string arg0 = args[0].Trim();
							string arg1 = args[1].Trim();
							if (arg1 == "null")
							{
								// Here the replacement starts at the match itself. The '!' check
								// and removal work as in the instance pass, so "!String.Equals(s,
								// null)" becomes "s != null".
								if (StringEquals_Index > 0 && _g3527.ElvaLin_g3591(code, StringEquals_Index - 1) == '!')
								{
									code = _g3527._g3568(code, StringEquals_Index, 1 + RightParenthesisIndex - StringEquals_Index, arg0 + " != null");
									int lastnotindex = code.LastIndexOf('!', StringEquals_Index - 1);
									if (code[lastnotindex + 1] == ' ')
									{
										code = code.Remove(lastnotindex, 2);
									}
									else
									{
										code = code.Remove(lastnotindex, 1);
									}
								}
								else
								{
									code = _g3527._g3568(code, StringEquals_Index, 1 + RightParenthesisIndex - StringEquals_Index, arg0 + " == null");
								}
							}
							else
							{
								// With two non-null arguments the static call becomes an instance
								// call on the first argument.
								code = _g3527._g3568(code, StringEquals_Index, 1 + RightParenthesisIndex - StringEquals_Index, arg0 + ".equals(" + arg1 + ")");
							}
						}
						else if (args.Length == 3)
						{
							string arg0 = args[0].Trim();
							string arg1 = args[1].Trim();
							string arg2 = args[2].Trim();
							// Of the three-argument forms, only OrdinalIgnoreCase is converted.
							// Any other comparison value leaves the call unchanged.
							if (arg2 == "StringComparison.OrdinalIgnoreCase" || arg2 == "System.StringComparison.OrdinalIgnoreCase")
							{
								code = _g3527._g3568(code, StringEquals_Index, 1 + RightParenthesisIndex - StringEquals_Index, arg0 + ".equalsIgnoreCase(" + arg1 + ")");
							}
						}
					}
				}
			}

			// Two-argument Concat calls become a '+' expression. Other argument counts are left as
			// calls.
			code = _g3527._g3570(code, "System.String.Concat", "String.Concat", true, true);
			code = _g3527._g3570(code, "string.Concat", "String.Concat", true, true);
			int StringConcat_Index = -1;
			while ((StringConcat_Index = _g3527._g3574(code, "String.Concat(", StringConcat_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', StringConcat_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0)
					{
						string[] args = _g3527._g3572(ArgumentList, ',', false);
						if (args.Length == 2)
						{
							// Parentheses are kept unless the call is an entire assignment right
							// side (between '=' and ';') or an entire argument (between '(' or ','
							// and ',' or ')'). So "x = String.Concat(a, b);" becomes "x = a + b;",
							// while "String.Concat(a, b).Trim()" becomes "(a + b).Trim()". At the
							// very start or end of the text the parentheses are always kept.
							bool parenthesize = true;
							if (StringConcat_Index > 0 && RightParenthesisIndex + 1 < code.Length)
							{
								char commandchar = _g3527.ElvaLin_g3591(code, StringConcat_Index - 1);
								char nextchar = _g3527._g3589(code, RightParenthesisIndex + 1);
								if (commandchar == '=' && nextchar == ';')
								{
									parenthesize = false;
								}
								else if (commandchar == '(' || commandchar == ',')
								{
									if (nextchar == ',' || nextchar == ')')
									{
										parenthesize = false;
									}
								}
							}

							if (parenthesize)
							{
								code = _g3527._g3568(code, StringConcat_Index, 1 + RightParenthesisIndex - StringConcat_Index, "(" + args[0].Trim() + " + " + args[1].Trim() + ")");
							}
							else
							{
								code = _g3527._g3568(code, StringConcat_Index, 1 + RightParenthesisIndex - StringConcat_Index, args[0].Trim() + " + " + args[1].Trim());
							}
						}
					}
				}
			}

			// Only the method name is replaced: the span runs up to, but not including, '('. The
			// argument list stays in place. A match at 5 with '(' at 25 replaces the 20 characters
			// of "String.IsNullOrEmpty".
			code = _g3527._g3570(code, "System.String.IsNullOrEmpty", "String.IsNullOrEmpty", true, true);
			code = _g3527._g3570(code, "string.IsNullOrEmpty", "String.IsNullOrEmpty", true, true);
			int IsNullOrEmpty_Index = -1;
			while ((IsNullOrEmpty_Index = _g3527._g3574(code, "String.IsNullOrEmpty(", IsNullOrEmpty_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', IsNullOrEmpty_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0 && _g3527._g3572(ArgumentList, ',', false).Length == 1)
					{
						// The rewrite is made only for a single argument. _g4150._g4158 is called
						// with _g4149.StringHelper before the helper class name is written into
						// the code.
						_g4150._g4158(_g4149.StringHelper);
						code = _g3527._g3568(code, IsNullOrEmpty_Index, LeftParenthesisIndex - IsNullOrEmpty_Index, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".isNullOrEmpty");
					}
				}
			}

			code = _g3527._g3570(code, "System.String.IsNullOrWhiteSpace", "String.IsNullOrWhiteSpace", true, true);
			code = _g3527._g3570(code, "string.IsNullOrWhiteSpace", "String.IsNullOrWhiteSpace", true, true);
			int IsNullOrWhiteSpace_Index = -1;
			while ((IsNullOrWhiteSpace_Index = _g3527._g3574(code, "String.IsNullOrWhiteSpace(", IsNullOrWhiteSpace_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', IsNullOrWhiteSpace_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					// Same scheme as IsNullOrEmpty: exactly one argument is required, and only the
					// name is replaced.
					if (ArgumentList.Length > 0 && _g3527._g3572(ArgumentList, ',', false).Length == 1)
					{
						_g4150._g4158(_g4149.StringHelper);
						code = _g3527._g3568(code, IsNullOrWhiteSpace_Index, LeftParenthesisIndex - IsNullOrWhiteSpace_Index, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".isNullOrWhiteSpace");
					}
				}
			}

			code = _g3527._g3570(code, "System.String.Join", "String.Join", true, true);
			code = _g3527._g3570(code, "string.Join", "String.Join", true, true);
			int Join_Index = -1;
			while ((Join_Index = _g3527._g3574(code, "String.Join(", Join_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', Join_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					// Join is rewritten only with exactly two arguments. Other overloads keep
					// their .NET name.
					if (ArgumentList.Length > 0 && _g3527._g3572(ArgumentList, ',', false).Length == 2)
					{
						_g4150._g4158(_g4149.StringHelper);
						code = _g3527._g3568(code, Join_Index, LeftParenthesisIndex - Join_Index, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".join");
					}
				}
			}

			// The longest spelling is replaced first. Otherwise the "String.Empty" rule would
			// leave "System." in front of the empty literal.
			code = _g3527._g3570(code, "System.String.Empty", "\"\"", true, true);
			code = _g3527._g3570(code, "String.Empty", "\"\"", true, true);
			code = _g3527._g3570(code, "string.Empty", "\"\"", true, true);

			code = _g3527._g3570(code, "Boolean.TrueString", "Boolean.TRUE.toString()", true, true);
			code = _g3527._g3570(code, "Boolean.FalseString", "Boolean.FALSE.toString()", true, true);

			code = _g3527._g3570(code, "java.util.UUID.Parse", "java.util.UUID.fromString", true, true);

			code = _g3527._g3570(code, "System.BitConverter.DoubleToInt64Bits", "Double.doubleToLongBits", false, true);
			code = _g3527._g3570(code, "BitConverter.DoubleToInt64Bits", "Double.doubleToLongBits", false, true);

			code = _g3527._g3570(code, "System.GC.Collect()", "System.gc()", true, true);
			code = _g3527._g3570(code, "GC.Collect()", "System.gc()", true, true);
			code = _g3527._g3570(code, "System.GC.WaitForPendingFinalizers()", "System.runFinalization()", true, true);
			code = _g3527._g3570(code, "GC.WaitForPendingFinalizers()", "System.runFinalization()", true, true);

			// These two calls run between the constant renames above and the BigDecimal and
			// BigInteger passes below.
			_g1455(ref code);
			ElvaLin_g1456(ref code);

			// Each BigDecimal and BigInteger constant name is mapped to its uppercase Java field.
			code = _g3527._g3570(code, "java.math.BigDecimal.Zero", "java.math.BigDecimal.ZERO", true, true);
			code = _g3527._g3570(code, "java.math.BigDecimal.One", "java.math.BigDecimal.ONE", true, true);

			code = _g3527._g3570(code, "java.math.BigInteger.Zero", "java.math.BigInteger.ZERO", true, true);
			code = _g3527._g3570(code, "java.math.BigInteger.One", "java.math.BigInteger.ONE", true, true);

			// The static three-argument form becomes an instance call on the first argument:
			// "java.math.BigInteger.ModPow(a, b, m)" becomes "a.modPow(b, m)".
			int BigIntegerModPow_Index = -1;
			while ((BigIntegerModPow_Index = _g3527._g3574(code, "java.math.BigInteger.ModPow(", BigIntegerModPow_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', BigIntegerModPow_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0)
					{
						string[] args = _g3527._g3572(ArgumentList, ',', false);
						if (args.Length == 3)
						{
							code = _g3527._g3568(code, BigIntegerModPow_Index, 1 + RightParenthesisIndex - BigIntegerModPow_Index, args[0].Trim() + ".modPow(" + args[1].Trim() + ", " + args[2].Trim() + ")");
						}
					}
				}
			}

			// Static Max and Min with two arguments become instance calls, for example "a.max(b)"
			// and "a.min(b)".
			int BigIntegerMax_Index = -1;
			while ((BigIntegerMax_Index = _g3527._g3574(code, "java.math.BigInteger.Max(", BigIntegerMax_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', BigIntegerMax_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0)
					{
						string[] args = _g3527._g3572(ArgumentList, ',', false);
						if (args.Length == 2)
						{
							code = _g3527._g3568(code, BigIntegerMax_Index, 1 + RightParenthesisIndex - BigIntegerMax_Index, args[0].Trim() + ".max(" + args[1].Trim() + ")");
						}
					}
				}
			}

			int BigIntegerMin_Index = -1;
			while ((BigIntegerMin_Index = _g3527._g3574(code, "java.math.BigInteger.Min(", BigIntegerMin_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', BigIntegerMin_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0)
					{
						string[] args = _g3527._g3572(ArgumentList, ',', false);
						if (args.Length == 2)
						{
							code = _g3527._g3568(code, BigIntegerMin_Index, 1 + RightParenthesisIndex - BigIntegerMin_Index, args[0].Trim() + ".min(" + args[1].Trim() + ")");
						}
					}
				}
			}

			int BigIntegerParse_Index = -1;
			while ((BigIntegerParse_Index = _g3527._g3574(code, "java.math.BigInteger.Parse(", BigIntegerParse_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int LeftParenthesisIndex = code.IndexOf('(', BigIntegerParse_Index);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				// Unlike the other passes, an unmatched parenthesis or an empty argument list here
				// returns from the whole method. All later passes are then skipped for this code.
				if (RightParenthesisIndex == -1)
				{
					return;
				}

				string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
				if (ArgumentList.Length == 0)
				{
					return;
				}

				string[] args = _g3527._g3572(ArgumentList, ',', false);
				// The call is rewritten only when _g3557 accepts the first argument. Otherwise the
				// loop moves on with the text unchanged.
				if (_g3527._g3557(args[0].Trim()))
				{
					if (args.Length == 1)
					{
						code = _g3527._g3568(code, BigIntegerParse_Index, 1 + RightParenthesisIndex - BigIntegerParse_Index, "new java.math.BigInteger(" + args[0].Trim() + ")");
					}
					else if (args.Length == 2)
					{
						// && binds tighter than ||, so the "@Integer" spelling counts only when
						// App._g20 is set and the plain spelling only when App._g17 is set. Either
						// one gives radix 10.
						if (App._g20 && (args[1].Trim() == "System.Globalization.NumberStyles.@Integer" || args[1].Trim() == "NumberStyles.@Integer") || App._g17 && (args[1].Trim() == "System.Globalization.NumberStyles.Integer" || args[1].Trim() == "NumberStyles.Integer"))
						{
							code = _g3527._g3568(code, BigIntegerParse_Index, 1 + RightParenthesisIndex - BigIntegerParse_Index, "new java.math.BigInteger(" + args[0].Trim() + ", 10)");
						}
						else if (args[1].Trim() == "System.Globalization.NumberStyles.HexNumber" || args[1].Trim() == "NumberStyles.HexNumber")
						{
							// HexNumber gives radix 16. Any other NumberStyles value leaves the
							// call unchanged.
							code = _g3527._g3568(code, BigIntegerParse_Index, 1 + RightParenthesisIndex - BigIntegerParse_Index, "new java.math.BigInteger(" + args[0].Trim() + ", 16)");
						}
					}
				}
			}

			_g1453(ref code);

			//java.time.DayOfWeek
			if (Options._g1525.ElvaLin_g1546)
			{
				// The capitalised enum member names are mapped to the uppercase constants used by
				// java.time.DayOfWeek.
				code = _g3527._g3570(code, "java.time.DayOfWeek.Sunday", "java.time.DayOfWeek.SUNDAY", true, true);
				code = _g3527._g3570(code, "java.time.DayOfWeek.Monday", "java.time.DayOfWeek.MONDAY", true, true);
				code = _g3527._g3570(code, "java.time.DayOfWeek.Tuesday", "java.time.DayOfWeek.TUESDAY", true, true);
				code = _g3527._g3570(code, "java.time.DayOfWeek.Wednesday", "java.time.DayOfWeek.WEDNESDAY", true, true);
				code = _g3527._g3570(code, "java.time.DayOfWeek.Thursday", "java.time.DayOfWeek.THURSDAY", true, true);
				code = _g3527._g3570(code, "java.time.DayOfWeek.Friday", "java.time.DayOfWeek.FRIDAY", true, true);
				code = _g3527._g3570(code, "java.time.DayOfWeek.Saturday", "java.time.DayOfWeek.SATURDAY", true, true);
			}

			//java.time.LocalDateTime and java.util.Date
			if (Options._g1525.ElvaLin_g1546)
			{
				// The empty constructor must be replaced before the general "new
				// java.time.LocalDateTime(" rule. Otherwise it would become
				// "java.time.LocalDateTime.of()".
				code = _g3527._g3570(code, "new java.time.LocalDateTime()", "java.time.LocalDateTime.MIN", true, true);
				code = _g3527._g3570(code, "new java.time.LocalDateTime(", "java.time.LocalDateTime.of(", true, true);
				code = _g3527._g3570(code, "java.time.LocalDateTime.Now", "java.time.LocalDateTime.now()", true, true);
				int LocalDateTimeNow_Index = -1;
				while ((LocalDateTimeNow_Index = _g3527._g3574(code, "java.time.LocalDateTime.now()", LocalDateTimeNow_Index + 1, true)) > -1)
				{
					if (App._g69)
					{
						return;
					}
				}
				code = _g3527._g3570(code, "java.time.LocalDateTime.MinValue", "java.time.LocalDateTime.MIN", true, true);
				code = _g3527._g3570(code, "java.time.LocalDateTime.MaxValue", "java.time.LocalDateTime.MAX", true, true);
			}
			else if (Options._g1525._g1548)
			{
				// Order matters here: the empty constructor becomes "new java.util.Date(0)" before
				// Now is turned into "new java.util.Date()". Reversing the order would turn Now
				// into Date(0).
				code = _g3527._g3570(code, "new java.util.Date()", "new java.util.Date(0)", true, true);
				code = _g3527._g3570(code, "java.util.Date.MinValue", "new java.util.Date(0)", true, true);
				code = _g3527._g3570(code, "java.util.Date.Now", "new java.util.Date()", true, true);
			}

			if (Options._g1525.ElvaLin_g1546)
			{
				_g3527._g3573(code, "java.time.LocalDateTime.DaysInMonth", 0, false, true);
				if (_g3527._g3573(code, "java.time.LocalDateTime.Today", 0, false, true) > -1)
				{
				}
			}
			else if (Options._g1525._g1548)
			{
				// The helper class is requested only when the member actually occurs in the code.
				if (_g3527._g3573(code, "java.util.Date.DaysInMonth", 0, false, true) > -1)
				{
					code = _g3527._g3570(code, "java.util.Date.DaysInMonth", DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".daysInMonth", true, true);
					_g4150._g4158(_g4149.DateHelper);
				}
				if (_g3527._g3573(code, "java.util.Date.Today", 0, false, true) > -1)
				{
					code = _g3527._g3570(code, "java.util.Date.Today", DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".today()", true, true);
					_g4150._g4158(_g4149.DateHelper);
				}
				int DateNewCall_Index = -1;
				// This scan also finds the "new java.util.Date(0)" produced above. Its one
				// argument matches neither the three- nor the six-argument case, so it stays as
				// it is.
				while ((DateNewCall_Index = _g3527._g3574(code, "new java.util.Date(", DateNewCall_Index + 1, true)) > -1)
				{
					if (App._g69)
					{
						return;
					}

					int LeftParenthesisIndex = code.IndexOf('(', DateNewCall_Index);
					int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
					if (RightParenthesisIndex > -1)
					{
						string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
						if (ArgumentList.Length > 0)
						{
							string[] args = _g3527._g3572(ArgumentList, ',', false);
							if (args.Length == 3)
							{
								// Three arguments are passed on unchanged to dateForYMD and six
								// to dateForYMDHMS. Other counts are left as constructor calls.
								code = _g3527._g3568(code, DateNewCall_Index, 1 + RightParenthesisIndex - DateNewCall_Index, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".dateForYMD(" + ArgumentList + ")");
							}
							else if (args.Length == 6)
							{
								code = _g3527._g3568(code, DateNewCall_Index, 1 + RightParenthesisIndex - DateNewCall_Index, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".dateForYMDHMS(" + ArgumentList + ")");
							}
						}
					}
				}
			}

			// The System-qualified spelling is replaced first so that no "System.Threading."
			// prefix is left in front of "Thread.sleep".
			code = _g3527._g3570(code, "System.Threading.Thread.Sleep", "Thread.sleep", true, true);
			code = _g3527._g3570(code, "Thread.Sleep", "Thread.sleep", true, true);
			if (App.ElvaLin_g21)
			{
				// This runs before the CurrentThread rename below. That rename would otherwise
				// change the "Thread.CurrentThread" text these patterns look for.
				code = _g3527._g3569(code, "System.Threading.Thread.CurrentThread.Sleep", "Thread.sleep", false, false, true);
				code = _g3527._g3569(code, "Thread.CurrentThread.Sleep", "Thread.sleep", false, false, true);
			}
			code = _g3527._g3570(code, "System.Threading.Thread.CurrentThread", "Thread.currentThread()", true, true);
			code = _g3527._g3570(code, "Thread.CurrentThread", "Thread.currentThread()", true, true);

			_g3039._g3053(ref code, "System.Environment.GetEnvironmentVariable", "System.getenv", 1);
			_g3039._g3053(ref code, "Environment.GetEnvironmentVariable", "System.getenv", 1);
			_g3039._g3053(ref code, "System.Environment.Exit", "System.exit", 1);
			_g3039._g3053(ref code, "Environment.Exit", "System.exit", 1);
			if (App._g20)
			{
				// The "@Exit" spellings are handled only when App._g20 is set.
				_g3039._g3053(ref code, "System.Environment.@Exit", "System.exit", 1);
				_g3039._g3053(ref code, "Environment.@Exit", "System.exit", 1);
			}

			code = _g3527._g3570(code, "System.Environment.NewLine", "System.lineSeparator()", true, true);
			code = _g3527._g3570(code, "Environment.NewLine", "System.lineSeparator()", true, true);

			code = _g3527._g3570(code, "System.Array.CreateInstance", "java.lang.reflect.Array.newInstance", true, true);
			code = _g3527._g3570(code, "Array.CreateInstance", "java.lang.reflect.Array.newInstance", true, true);

			code = _g3527._g3570(code, "System.Array.Sort", "java.util.Arrays.sort", true, true);
			code = _g3527._g3570(code, "Array.Sort", "java.util.Arrays.sort", true, true);

			code = _g3527._g3570(code, "System.Array.BinarySearch", "java.util.Arrays.binarySearch", true, true);
			code = _g3527._g3570(code, "Array.BinarySearch", "java.util.Arrays.binarySearch", true, true);

			// Array.Copy is renamed to System.arraycopy first. The loop below then adjusts the
			// arguments of three-argument calls.
			code = _g3527._g3570(code, "System.Array.Copy", "System.arraycopy", true, true);
			code = _g3527._g3570(code, "Array.Copy", "System.arraycopy", true, true);
			int ArrayCopy_Index = -1;
			while ((ArrayCopy_Index = _g3527._g3574(code, "System.arraycopy", ArrayCopy_Index + 1, true)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				// Only occurrences directly followed by '(' are treated as calls.
				if (_g3527._g3589(code, ArrayCopy_Index + "System.arraycopy".Length) == '(')
				{
					int LeftParenthesisIndex = code.IndexOf('(', ArrayCopy_Index);
					int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
					if (RightParenthesisIndex > -1)
					{
						string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
						if (ArgumentList.Length > 0)
						{
							string[] args = _g3527._g3572(ArgumentList, ',', false);
							// Three arguments (source, destination, count) gain zero start
							// offsets: "System.arraycopy(a, b, n)" becomes "System.arraycopy(a, 0,
							// b, 0, n)". Five-argument calls are left unchanged.
							if (args.Length == 3)
							{
								StringBuilder paramliststr = new StringBuilder();
								for (int i = 0; i < args.Length; i++)
								{
									if (i > 0)
									{
										paramliststr.Append(", ");
									}
									paramliststr.Append(args[i].Trim());
									if (i == 0 || i == 1)
									{
										paramliststr.Append(", 0");
									}
								}
								// Only the text between the parentheses is replaced, so the method
								// name and the parentheses keep their positions.
								code = _g3527._g3568(code, LeftParenthesisIndex + 1, RightParenthesisIndex - LeftParenthesisIndex - 1, paramliststr.ToString());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// endIndex is the position just after the array reference, where the member access is
		/// tested. Only the first branch whose test passes is applied. Where a branch replaces text
		/// starting at startIndex, it searches for arrayName again from startIndex and sets
		/// endIndex to the end of that name, so the caller's indices point into the new text.
		/// </summary>
		public static void ConvertArrayMember(ref string code, string arrayName, int rank, ref int startIndex, ref int endIndex)
		{
			if (endIndex < code.Length && _g3527.ElvaLin_g3551(code, endIndex, ".SequenceEqual(", false, true, true))
			{
				// This call is made as soon as ".SequenceEqual(" is seen, before the argument
				// count is checked.
				_g2983.ElvaLin_g3006(_g388.ArrayEqualsNotIdenticalToSequenceEqual);

				int LeftParenthesisIndex = code.IndexOf('(', endIndex);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0 && _g3527._g3572(ArgumentList, ',', false).Length == 1)
					{
						// With startIndex 10 and arrayName "nums", "nums.SequenceEqual(b)" becomes
						// "java.util.Arrays.equals(nums, b)". The name now starts at 34, just
						// after the 24 characters of "java.util.Arrays.equals(".
						code = _g3527._g3568(code, startIndex, 1 + RightParenthesisIndex - startIndex, "java.util.Arrays.equals(" + arrayName + ", " + ArgumentList + ")");
						startIndex = _g3527._g3574(code, arrayName, startIndex, true);
						endIndex = startIndex + arrayName.Length;
					}
				}
			}
			else if (endIndex < code.Length && _g3527.ElvaLin_g3551(code, endIndex, ".CopyTo(", false, true, true))
			{
				int LeftParenthesisIndex = code.IndexOf('(', endIndex);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
				if (ArgumentList.Length > 0)
				{
					string[] args = _g3527._g3572(ArgumentList, ',', false);
					if (args.Length == 2)
					{
						// "a.CopyTo(dest, i)" becomes a full arraycopy that copies every element
						// of a into dest, starting at offset i.
						string RefactorCategory = "System.arraycopy(" + arrayName + ", 0, " + args[0].Trim() + ", " + args[1].Trim() + ", " + arrayName + ".length)";
						code = _g3527._g3568(code, startIndex, 1 + RightParenthesisIndex - startIndex, RefactorCategory);
						startIndex = _g3527._g3574(code, arrayName, startIndex, true);
						endIndex = startIndex + arrayName.Length;
					}
				}
			}
			else if (_g3039._g3043(ref code, endIndex, "Length", "length"))
			{
			}
			else if (_g3039._g3044(ref code, endIndex, "Clone", _g1399, 0))
			{
			}
			else if (endIndex < code.Length && _g3527.ElvaLin_g3551(code, endIndex, ".GetLength(", false, true, true))
			{
				int LeftParenthesisIndex = code.IndexOf('(', endIndex);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0 && _g3527._g3572(ArgumentList, ',', false).Length == 1)
					{
						// Dimension 0 needs no guard: only the member text from endIndex is
						// replaced. The array name and the caller's indices stay as they are.
						if (ArgumentList == "0")
						{
							code = _g3527._g3568(code, endIndex, 1 + RightParenthesisIndex - endIndex, ".length");
						}
						else if (_g3063._g3065(ArgumentList))
						{
							int DimensionArgument = _g3063._g3090(ArgumentList);

							// For dimension n the condition checks n levels for emptiness, and the
							// generated expression yields 0 when any of them is empty. With more
							// than one test, the conditions joined by || are wrapped in
							// parentheses. A dimension of zero or less leaves the call unchanged.
							if (DimensionArgument > 0)
							{
								string condition = arrayName + ".length == 0";
								for (int i = 1; i < DimensionArgument; i++)
								{
									condition += " || " + arrayName + _g3527._g3597(i, "[0]") + ".length == 0";
								}
								if (DimensionArgument > 1)
								{
									condition = "(" + condition + ")";
								}

								code = _g3527._g3568(code, startIndex, 1 + RightParenthesisIndex - startIndex, "(" + condition + " ? 0 : " + arrayName + _g3527._g3597(DimensionArgument, "[0]") + ".length)");
								startIndex = _g930._g939(code, arrayName, startIndex);
								endIndex = startIndex + arrayName.Length;
							}
						}
						else
						{
							// A non-literal dimension cannot be turned into a fixed chain of
							// element accesses, so the call is left as written and this message is
							// raised.
							_g2983.ElvaLin_g3006(_g388.UpperBoundOrGetLengthMethodCanOnlyBeConvertedWhenArgumentIsIntegerLiteral, "GetLength");
						}
					}
				}
			}
			else if (endIndex < code.Length && _g3527.ElvaLin_g3551(code, endIndex, ".GetUpperBound(", false, true, true))
			{
				int LeftParenthesisIndex = code.IndexOf('(', endIndex);
				int RightParenthesisIndex = _g322._g330(code, LeftParenthesisIndex);
				if (RightParenthesisIndex > -1)
				{
					string ArgumentList = _g322._g328(code, LeftParenthesisIndex, RightParenthesisIndex);
					if (ArgumentList.Length > 0 && _g3527._g3572(ArgumentList, ',', false).Length == 1)
					{
						if (ArgumentList == "0")
						{
							// .NET returns -1 as the upper bound of an empty dimension. The
							// guarded form below gives -1 when any tested level is empty, and
							// otherwise length - 1.
							code = _g3527._g3568(code, endIndex, 1 + RightParenthesisIndex - endIndex, ".length - 1");
						}
						else if (_g3063._g3065(ArgumentList))
						{
							int DimensionArgument = _g3063._g3090(ArgumentList);
							if (DimensionArgument > 0)
							{
								string condition = arrayName + ".length == 0";
								for (int i = 1; i < DimensionArgument; i++)
								{
									condition += " || " + arrayName + _g3527._g3597(i, "[0]") + ".length == 0";
								}
								if (DimensionArgument > 1)
								{
									condition = "(" + condition + ")";
								}

								code = _g3527._g3568(code, startIndex, 1 + RightParenthesisIndex - startIndex, "(" + condition + " ? -1 : " + arrayName + _g3527._g3597(DimensionArgument, "[0]") + ".length - 1)");

								startIndex = _g930._g939(code, arrayName, startIndex);
								endIndex = startIndex + arrayName.Length;
							}
						}
						else
						{
							_g2983.ElvaLin_g3006(_g388.UpperBoundOrGetLengthMethodCanOnlyBeConvertedWhenArgumentIsIntegerLiteral, "GetUpperBound");
						}
					}
				}
			}
			else if (endIndex < code.Length && _g3527.ElvaLin_g3551(code, endIndex, ".GetLowerBound", false, true, true))
			{
				//the lower bound of a dimension of a Java array is always zero
				_g2983.ElvaLin_g3006(_g388.NoEquivalentToGetLowerBound);
			}
			else if (rank > 1 && code.Contains(".Length"))
			{
				char leftdel, rightdel;
				_g320 typeofbrckt;
				// When App._g20 is set, indexing uses round brackets. Otherwise it uses square
				// brackets, and the matching bracket kind is passed to _g342.
				if (App._g20)
				{
					leftdel = '(';
					rightdel = ')';
					typeofbrckt = _g320.Round;
				}
				else
				{
					leftdel = '[';
					rightdel = ']';
					typeofbrckt = _g320.Square;
				}

				// The rename applies only when the array name is directly followed by the opening
				// delimiter and ".Length" comes right after the matching closing one.
				if (code.Contains(rightdel.ToString() + ".Length") && _g3527._g3589(code, endIndex) == leftdel)
				{
					int snglindxleftd = code.IndexOf(leftdel, endIndex);
					int snglindxrightd = _g322._g350(code, snglindxleftd);
					if (snglindxrightd > -1 && snglindxrightd + 1 < code.Length && _g3527.ElvaLin_g3551(code, snglindxrightd + 1, ".Length", false, false, true))
					{
						string conversionstr = code.Substring(snglindxleftd, 1 + snglindxrightd - snglindxleftd);
						// The bracketed text is passed to _g322._g342. Only ".Length" is replaced,
						// with ".length", and only when the result is below rank, so the
						// surrounding indices stay valid.
						if (_g322._g342(conversionstr, typeofbrckt) < rank)
						{
							code = _g3527._g3568(code, snglindxrightd + 1, ".Length".Length, ".length");
						}
					}
				}
			}
		}
}
