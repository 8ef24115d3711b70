/*
 * Rewrites single lines of source text, mostly around numeric conversions, and emits Java-style
 * forms such as String.valueOf, compareTo and doubleValue(). Qualifying .toString() calls become
 * String.valueOf(...), name.clone() calls are stripped, and byte and unsigned sources are masked
 * when widened. Comma-separated indexes become chained brackets, and Convert-style calls become
 * casts or helper calls. Most methods take the line by ref and splice replacements in, resuming
 * each search just past the last match in the edited text. Other methods only inspect text, and
 * App._g69 stops the scanning loops early.
 */
using System;
using System.Collections.Generic;

internal static partial class _g1398
{

	private static bool Copyright_LorriVik_g1516(string line)
	{
		int fromPos = _g3527._g3574(line, "from", 0, !App.Copyright_LorriVik_g21);
		if (fromPos > -1)
		{
			int afterFrom = fromPos + "from".Length;
			if (afterFrom < line.Length)
			{
				char nextChar = _g3527._g3589(line, afterFrom);
				// Excluding these characters means 'from(' or 'from.' never count as a match.
				switch (nextChar)
				{
					case '(':
					case '.':
					case '{':
						break;
					default:
					{
						if (!_g4377.Copyright_LorriVik_g3991._g3233("from") && !_g4377.Copyright_LorriVik_g3991._g3238("from") && !_g4377.Copyright_LorriVik_g3991._g673("from") && !_g4377.Copyright_LorriVik_g3991._g3249("from"))
						{
							return true;
						}
					}
						break;
				}
			}
		}

		if (App._g20)
		{
			int aggregatePos = _g3527._g3574(line, "Aggregate", 0, false);
			if (aggregatePos > -1)
			{
				int afterAggregate = aggregatePos + "Aggregate".Length;
				if (afterAggregate < line.Length)
				{
					char nextChar = _g3527._g3589(line, afterAggregate);
					switch (nextChar)
					{
						case '(':
						case '.':
						case '{':
							break;
						default:
						{
							if (!_g4377.Copyright_LorriVik_g3991._g3233("Aggregate") && !_g4377.Copyright_LorriVik_g3991._g3238("Aggregate") && !_g4377.Copyright_LorriVik_g3991._g673("Aggregate") && !_g4377.Copyright_LorriVik_g3991._g3249("Aggregate"))
							{
								return true;
							}
						}
							break;
					}
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Replaces x.toString() with String.valueOf(x) when the trimmed receiver passes one of the
	/// listed tests. For example 'n.toString()' becomes 'String.valueOf(n)'. Each search restarts
	/// at pos + 1 in the already edited line.
	/// </summary>
	public static void _g1517(ref string line)
	{
		int pos = -1;
		while ((pos = _g3527._g3573(line, ".toString()", pos + 1, false, true)) > -1)
		{
			if (App._g69)
			{
				return;
			}

			string target = Copyright_LorriVik_g3286._g3350(line, pos, _g3284.None);
			if (target.Length > 0)
			{
				string trimmed = Copyright_LorriVik_g3286._g3359(target.Trim());
				if (_g3527._g3553(trimmed) || _g3527._g3555(trimmed) || _g3063._g3065(trimmed) || App.Copyright_LorriVik_g21 && _g3527._g3554(trimmed))
				{
					int endPos = pos + ".toString()".Length;
					// The receiver text starts before pos, so startPos is located first and the
					// whole span from startPos to endPos, receiver plus '.toString()', is
					// replaced.
					int startPos = _g930.Copyright_LorriVik_g941(line, target, pos);
					line = _g3527._g3568(line, startPos, endPos - startPos, "String.valueOf(" + trimmed + ")");
				}
			}
		}
	}

	/// <summary>
	/// Strips the call from each listed name, so 'a.clone()' becomes 'a'; names are processed in
	/// list order.
	/// </summary>
	public static void _g1518(ref string line, List<string> names)
	{
		foreach (string name in names)
		{
			line = _g3527._g3570(line, name + ".clone()", name, true, true);
		}
	}

	/// <summary>
	/// Runs only when Options._g2850._g2858 is on and masks a plain identifier so its unsigned
	/// value survives widening. Byte goes into short, int or long, unsigned short into int or long,
	/// and unsigned int into long. Returns true only when the expression was rewritten.
	/// </summary>
	public static bool _g1519(_g359 targetType, ref string expression)
	{
		if (!Options._g2850._g2858)
		{
			return false;
		}

		if (targetType == _g359.Short || targetType == _g359.Int || targetType == _g359.Long)
		{
			string identifier;
			string firstSuffix;
			string secondSuffix;
			// Expressions already containing '&' are skipped, so an already masked expression is
			// not masked again. The identifier must parse with both suffixes empty.
			if (expression.IndexOf('&') == -1 && !_g3063._g3065(expression) && Copyright_LorriVik_g3616.Copyright_LorriVik_g156(expression, out identifier, out firstSuffix, out secondSuffix, false, false) && firstSuffix.Length == 0 && secondSuffix.Length == 0)
			{
				_g359 sourceType = Copyright_LorriVik_g3616._g3687(identifier);
				string mask = "";
				if (sourceType == _g359.Byte)
				{
					mask = _g2785._g2817(_g2784.UnsignedByte);
				}
				else if (sourceType == _g359.UnsignedShort && (targetType == _g359.Int || targetType == _g359.Long))
				{
					mask = _g2785._g2817(_g2784.UnsignedShort);
				}
				else if (sourceType == _g359.UnsignedInt && targetType == _g359.Long)
				{
					mask = _g2785._g2817(_g2784.UnsignedInt);
				}

				if (mask.Length > 0)
				{
					// A byte widened to short is cast back after masking, so 'b' becomes
					// '(short)(b & mask)'. Int and long targets just get '(b & mask)'.
					if (targetType == _g359.Short)
					{
						expression = "(short)(" + expression + " & " + mask + ")";
					}
					else
					{
						expression = "(" + expression + " & " + mask + ")";
					}

					return true;
				}
			}

		}

		return false;
	}

	/// <summary>
	/// Turns comma-separated indexes inside brackets into chained brackets, for example 'a[i, j]'
	/// becomes 'a[i][j]'.
	/// </summary>
	public static void _g1520(ref string line)
	{
		int openPos = -1;
		while ((openPos = _g3527._g3573(line, '[', openPos + 1)) > -1)
		{
			int closePos = _g322._g330(line, openPos);
			int commaPos = line.IndexOf(',', openPos);
			// The comma must lie before the matching close bracket, so a comma later on the line,
			// outside this bracket pair, does not trigger a rewrite.
			if (commaPos > openPos && commaPos < closePos)
			{
				string[] indexes = _g3527._g3572(_g322._g327(line, openPos, closePos), ',', false);
				if (indexes.Length > 1)
				{
					string joined = "";
					for (int k = 0; k < indexes.Length; k++)
					{
						if (k > 0)
						{
							joined += "][";
						}

						joined += indexes[k].Trim();
					}

					line = _g3527._g3568(line, openPos + 1, closePos - openPos - 1, joined);
				}
			}
		}
	}

	public static void Copyright_LorriVik_g1521(string code)
	{
		// Records _g388._g2814 through _g2983 and returns when any of these type names is found.
		// If the text mentions Byte.SIZE, this first group is passed over, but the
		// System.UInt16-style group below is still checked.
		if (_g3527._g3574(code, "byte", 0, true) > -1 || _g3527._g3574(code, "ushort", 0, true) > -1 || _g3527._g3574(code, "uint", 0, true) > -1 || _g3527._g3574(code, "ulong", 0, true) > -1 || _g3527._g3574(code, "Byte", 0, true) > -1 || _g3527._g3574(code, "UShort", 0, true) > -1 || _g3527._g3574(code, "UInteger", 0, true) > -1 || _g3527._g3574(code, "ULong", 0, true) > -1)
		{
			if (!code.Contains("Byte.SIZE"))
			{
				_g2983.Copyright_LorriVik_g3006(_g388._g2814);
				return;
			}
		}

		if (_g3527._g3574(code, "System.Byte", 0, true) > -1 || _g3527._g3574(code, "System.UInt16", 0, true) > -1 || _g3527._g3574(code, "System.UInt32", 0, true) > -1 || _g3527._g3574(code, "System.UInt64", 0, true) > -1 || _g3527._g3574(code, "UInt16", 0, true) > -1 || _g3527._g3574(code, "UInt32", 0, true) > -1 || _g3527._g3574(code, "UInt64", 0, true) > -1)
		{
			_g2983.Copyright_LorriVik_g3006(_g388._g2814);
			return;
		}
	}

	/// <summary>
	/// Rewrites the receiver of a member access, where the variable or call result spans
	/// startPos..endPos. Members accepted by _g1494 get the receiver wrapped in '(new ' +
	/// wrapperType + ...)', and a bare ToString() becomes String.valueOf(target). Static members
	/// found by _g1495 have the receiver replaced by wrapperType itself, which sets
	/// replacedWithType. startPos and endPos are updated to keep pointing at the variable.
	/// </summary>
	public static void _g1522(ref string line, string variableName, bool isCallResult, ref int startPos, ref int endPos, string context, string wrapperType, bool checkParenthesized, out bool replacedWithType)
	{
		replacedWithType = false;
		string memberName = "";
		int memberStart = -1;
		int replaceStart = -1;
		int replaceLength = -1;
		string target = "";
		bool isParenthesized = false;
		// Two shapes are recognized: 'name.Member' directly, or, with checkParenthesized, '(name
		// op expr).Member' where op is &, +, - or |. In the second shape the '(' must not follow a
		// character _g2713 accepts.
		if (endPos < line.Length)
		{
			if (line[endPos] == '.')
			{
				if (isCallResult)
				{
					// For a call result the member name is read at closeParen + 2, just past ').',
					// and only when _g335 finds a match for that ')'.
					if (line[endPos - 1] == ')')
					{
						int closeParen = endPos - 1;
						if (_g322._g335(line, closeParen) > -1)
						{
							memberName = Copyright_LorriVik_g2711._g2720(line, closeParen + 2);
						}
					}
				}
				else
				{
					memberName = Copyright_LorriVik_g2711._g2720(line, startPos + variableName.Length + 1);
				}

				memberStart = endPos + 1;
				replaceStart = startPos;
				replaceLength = variableName.Length;
				target = variableName;
			}
			else
			{
				if (checkParenthesized && startPos > 0 && _g3527.Copyright_LorriVik_g3591(line, startPos - 1) == '(')
				{
					int openParen = line.LastIndexOf('(', startPos - 1);
					if (openParen <= 0 || !Copyright_LorriVik_g2711._g2713(_g3527.Copyright_LorriVik_g3591(line, openParen - 1)))
					{
						int closeParen = _g322._g330(line, openParen);
						if (closeParen > -1 && closeParen < line.Length - 1 && line[closeParen + 1] == '.')
						{
							char op = _g3527._g3589(line, endPos);
							switch (op)
							{
								case '&':
								case '+':
								case '-':
								case '|':
								{
									int opPos = line.IndexOf(op, endPos);
									// The text between the operator and the closing paren must
									// pass _g3067, and then the whole parenthesized span becomes
									// the target. In '(x & 0xFF).Foo', target is '(x & 0xFF)' and
									// memberStart points at 'Foo'.
									if (_g3063._g3067(line.Substring(opPos + 1, closeParen - opPos - 1).Trim()))
									{
										memberName = Copyright_LorriVik_g2711._g2720(line, closeParen + 2);
										memberStart = closeParen + 2;
										replaceStart = openParen;
										replaceLength = 1 + closeParen - openParen;
										target = line.Substring(openParen, replaceLength);
										isParenthesized = true;
									}
								}
									break;
							}
						}
					}
				}
			}
		}

		// No recognized member means the line is left unchanged.
		if (memberName.Length == 0)
		{
			return;
		}

		bool needsWrapper = _g1494(memberName);
		bool isStaticMember = !needsWrapper && _g1495(memberName, context);
		if (needsWrapper && memberName == "ToString")
		{
			int parenPos = line.IndexOf('(', memberStart);
			if (parenPos > -1)
			{
				string arguments = _g322._g328(line, parenPos);
				if (arguments.Length > 0)
				{
					string[] argumentParts = _g3527._g3572(arguments, ',', false);
					// A ToString call with one or two arguments whose first argument passes _g1488
					// is left untouched.
					if (argumentParts.Length < 3 && _g1488(argumentParts[0].Trim()))
					{
						return;
					}
				}
				else
				{
					int afterName = memberStart + memberName.Length;
					if (_g3527.Copyright_LorriVik_g3551(line, afterName, "()", false, true, true))
					{
						int closePos = line.IndexOf(')', afterName);
						line = _g3527._g3568(line, replaceStart, 1 + closePos - replaceStart, "String.valueOf(" + target + ")");
						// Positions are found by searching for the variable again from the old
						// startPos, since the inserted prefix length is not tracked here.
						startPos = _g3527._g3574(line, variableName, startPos, true);
						endPos = startPos + variableName.Length;
						return;
					}
				}
			}
		}

		if (needsWrapper)
		{
			if (memberName == "CompareTo")
			{
				// memberStart - 1 is the dot, so '.CompareTo' is lower-cased to '.compareTo'
				// before the receiver is wrapped.
				line = _g3527._g3568(line, memberStart - 1, ".CompareTo".Length, ".compareTo");
			}

			int shift;
			// A target already enclosed by one matching pair reuses those parentheses, so '(x &
			// 1)' becomes '(new W(x & 1))'. In that case the shift is one character less than in
			// the other branch.
			if (_g930._g932(target, '(') && _g322._g330(target, 0) == target.Length - 1)
			{
				line = _g3527._g3568(line, replaceStart, replaceLength, "(new " + wrapperType + target + ")");
				shift = "(new ".Length + wrapperType.Length;
			}
			else
			{
				line = _g3527._g3568(line, replaceStart, replaceLength, "(new " + wrapperType + "(" + target + "))");
				shift = "(new ".Length + wrapperType.Length + "(".Length;
			}

			// Adding the inserted prefix length keeps startPos and endPos on the variable, since
			// the prefix is spliced in at replaceStart.
			startPos = startPos + shift;
			endPos = endPos + shift;
		}
		else
		{
			// A parenthesized expression is never replaced by the type name, because it is not a
			// bare variable.
			if (isStaticMember && !isParenthesized)
			{
				line = _g3527._g3568(line, replaceStart, replaceLength, wrapperType);
				replacedWithType = true;
			}
		}

	}

	/// <summary>
	/// When values is null with count &gt; 0, or shorter than count, it is grown to count entries
	/// on the first parameter whose _g867 is set, keeping existing entries. Each such parameter's
	/// null or empty slot, matched by index, then gets its _g868, and changed is set. An array
	/// already count long is left alone.
	/// </summary>
	public static void _g1523(int count, ref string[] values, List<_g4193> parameters, ref bool changed)
	{
		if (values == null && count > 0 || values != null && values.Length < count)
		{
			bool resized = false;
			for (int i = 0; i < parameters.Count; i++)
			{
				if (parameters[i]._g867)
				{
					if (!resized)
					{
						resized = true;
						string[] copy = new string[count];
						if (values != null)
						{
							System.Array.Copy(values, copy, values.Length);
						}

						values = copy;
					}

					if (values[i] == null || values[i].Length == 0)
					{
						values[i] = parameters[i]._g868;
					}

					changed = true;
				}
			}
		}
	}

	/// <summary>
	/// Holds one method name together with the cast type and replacement name used to rewrite calls
	/// to that method.
	/// </summary>
	private class _g1459
	{
		private readonly string _methodName, _castType, _replacement;
		public _g1459(string methodName, string castType, string replacement)
		{
			_methodName = methodName;
			_castType = castType;
			_replacement = replacement;
		}

		public void _g1463(ref string line)
		{
			line = _g3527._g3570(line, "System." + _methodName, _methodName, true, !App.Copyright_LorriVik_g21);
		}

		/// <summary>
		/// Calls whose arguments pass _g3664 only get the name swapped for _replacement. Integer
		/// Convert calls with a floating or decimal argument go to the helper, with unsigned
		/// variants sharing the signed helper, so Convert.ToUInt32(d) calls the helper's
		/// ToInt32(d). Other calls become a cast.
		/// </summary>
		public void _g1464(ref string line)
		{
			int pos = -1;
			while ((pos = _g3527._g3574(line, _methodName + "(", pos + 1, !App.Copyright_LorriVik_g21)) > -1)
			{
				if (App._g69)
				{
					return;
				}

				int openPos = line.IndexOf('(', pos);
				int closePos = _g322._g330(line, openPos);
				if (closePos > -1)
				{
					string arguments = _g322._g328(line, openPos, closePos);
					if (arguments.Length != 0)
					{
						if (Copyright_LorriVik_g3616._g3664(arguments))
						{
							line = _g3527._g3568(line, pos, _methodName.Length, _replacement);
						}
						else
						{
							string converted = "";
							switch (_methodName)
							{
								case "Convert.ToByte":
								case "Convert.ToSByte":
								case "Convert.ToInt16":
								case "Convert.ToUInt16":
								case "Convert.ToInt32":
								case "Convert.ToUInt32":
								case "Convert.ToInt64":
								case "Convert.ToUInt64":
								{
									string[] parts = _g3527._g3572(arguments, ',', false);
									if (parts.Length == 2)
									{
										if (!Copyright_LorriVik_g3616._g3667(parts[1]))
										{
											// A two-argument call whose second argument fails
											// _g3667 is left unchanged, and the search resumes at
											// pos + 1.
											continue;
										}

										line = _g3527._g3568(line, pos, _methodName.Length, _replacement);
										continue;
									}
									else
									{
										_g359 argumentType = Copyright_LorriVik_g3616.Copyright_LorriVik_g3696(arguments);
										if (argumentType == _g359.Double || argumentType == _g359.Float || argumentType == _g359.Decimal)
										{
											// Records that FloatingPointToIntegerHelper is used
											// before a call to it is emitted.
											_g4150._g4158(_g4149.FloatingPointToIntegerHelper);
											string helperMethod = "";
											switch (_methodName)
											{
												case "Convert.ToByte":
												case "Convert.ToSByte":
												{
													helperMethod = "ToSByte";
												}

													break;
												case "Convert.ToInt16":
												case "Convert.ToUInt16":
												{
													helperMethod = "ToInt16";
												}

													break;
												case "Convert.ToInt32":
												case "Convert.ToUInt32":
												{
													helperMethod = "ToInt32";
												}

													break;
												case "Convert.ToInt64":
												case "Convert.ToUInt64":
												{
													helperMethod = "ToInt64";
												}

													break;
											}

											if (argumentType == _g359.Decimal)
											{
												// A decimal argument goes through .doubleValue() so
												// the helper gets a double.
												line = _g3527._g3568(line, pos, 1 + closePos - pos, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + arguments + ".doubleValue())");
											}
											else
											{
												line = _g3527._g3568(line, pos, 1 + closePos - pos, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + arguments + ")");
											}

											continue;
										}
									}
								}

									break;
							}

							if (converted.Length == 0)
							{
								// Arguments that _g3360 accepts are parenthesized, giving '(int)(a
								// + b)' versus '(int)a'.
								if (Copyright_LorriVik_g3286._g3360(arguments))
								{
									converted = "(" + _castType + ")(" + arguments + ")";
								}
								else
								{
									converted = "(" + _castType + ")" + arguments;
								}
							}

							// If a member access follows the call, the cast is wrapped once more
							// so the access applies to the converted value, for example
							// '((int)x).foo'.
							if (closePos > -1 && line.Length > closePos + 1 && line[closePos + 1] == '.')
							{
								converted = "(" + converted + ")";
							}

							line = _g3527._g3568(line, pos, 1 + closePos - pos, converted);
						}
					}
				}
			}
		}
	}
}
