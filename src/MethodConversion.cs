internal static partial class MethodConversion
{
	/// <summary>
	/// Each row pairs a member name with its replacement text; ReplaceMembers turns "Math." plus
	/// column 0 into column 1. Sign becomes (int)Math.signum because C# Sign returns an int while
	/// signum returns a floating value.
	/// </summary>
	private static readonly string[,] MathMembers =
	{
		{ "Abs", "Math.abs" },
		{ "Acos", "Math.acos" },
		{ "Asin", "Math.asin" },
		{ "Atan", "Math.atan" },
		{ "Atan2", "Math.atan2" },
		{ "Cbrt", "Math.cbrt" },
		{ "Ceiling", "Math.ceil" },
		{ "CopySign", "Math.copySign" },
		{ "Cos", "Math.cos" },
		{ "Cosh", "Math.cosh" },
		{ "Exp", "Math.exp" },
		{ "Floor", "Math.floor" },
		{ "IEEERemainder", "Math.IEEEremainder" },
		{ "Log", "Math.log" },
		{ "Log10", "Math.log10" },
		{ "Max", "Math.max" },
		{ "Min", "Math.min" },
		{ "Pow", "Math.pow" },
		{ "ScaleB", "Math.scalb" },
		{ "Sign", "(int)Math.signum" },
		{ "Sin", "Math.sin" },
		{ "Sinh", "Math.sinh" },
		{ "Sqrt", "Math.sqrt" },
		{ "Tan", "Math.tan" },
		{ "Tanh", "Math.tanh" }
	};

	/// <summary>
	/// Same shape as MathMembers, but most targets get a (float) cast because the Math functions
	/// used here return double. Abs, CopySign, Max, Min and ScaleB stay uncast since they have
	/// float overloads.
	/// </summary>
	private static readonly string[,] MathFMembers =
	{
		{ "E", "(float)Math.E" },
		{ "PI", "(float)Math.PI" },
		{ "Abs", "Math.abs" },
		{ "Acos", "(float)Math.acos" },
		{ "Asin", "(float)Math.asin" },
		{ "Atan", "(float)Math.atan" },
		{ "Atan2", "(float)Math.atan2" },
		{ "Cbrt", "(float)Math.cbrt" },
		{ "Ceiling", "(float)Math.ceil" },
		{ "CopySign", "Math.copySign" },
		{ "Cos", "(float)Math.cos" },
		{ "Cosh", "(float)Math.cosh" },
		{ "Exp", "(float)Math.exp" },
		{ "Floor", "(float)Math.floor" },
		{ "IEEERemainder", "(float)Math.IEEEremainder" },
		{ "Log", "(float)Math.log" },
		{ "Log10", "(float)Math.log10" },
		{ "Max", "Math.max" },
		{ "Min", "Math.min" },
		{ "Pow", "(float)Math.pow" },
		{ "ScaleB", "Math.scalb" },
		{ "Sign", "(int)Math.signum" },
		{ "Sin", "(float)Math.sin" },
		{ "Sinh", "(float)Math.sinh" },
		{ "Sqrt", "(float)Math.sqrt" },
		{ "Tan", "(float)Math.tan" },
		{ "Tanh", "(float)Math.tanh" }
	};

	/// <summary>
	/// Applied to each name in _g1584. It differs from MathFMembers by spelling Pi instead of PI,
	/// adding ExpM1 and leaving out IEEERemainder.
	/// </summary>
	private static readonly string[,] FloatMembers =
	{
		{ "E", "(float)Math.E" },
		{ "Pi", "(float)Math.PI" },
		{ "Abs", "Math.abs" },
		{ "Acos", "(float)Math.acos" },
		{ "Asin", "(float)Math.asin" },
		{ "Atan", "(float)Math.atan" },
		{ "Atan2", "(float)Math.atan2" },
		{ "Cbrt", "(float)Math.cbrt" },
		{ "Ceiling", "(float)Math.ceil" },
		{ "CopySign", "Math.copySign" },
		{ "Cos", "(float)Math.cos" },
		{ "Cosh", "(float)Math.cosh" },
		{ "Exp", "(float)Math.exp" },
		{ "ExpM1", "(float)Math.expm1" },
		{ "Floor", "(float)Math.floor" },
		{ "Log", "(float)Math.log" },
		{ "Log10", "(float)Math.log10" },
		{ "Max", "Math.max" },
		{ "Min", "Math.min" },
		{ "Pow", "(float)Math.pow" },
		{ "ScaleB", "Math.scalb" },
		{ "Sign", "(int)Math.signum" },
		{ "Sin", "(float)Math.sin" },
		{ "Sinh", "(float)Math.sinh" },
		{ "Sqrt", "(float)Math.sqrt" },
		{ "Tan", "(float)Math.tan" },
		{ "Tanh", "(float)Math.tanh" }
	};

	/// <summary>
	/// Mirrors FloatMembers without casts, since the targets already return double.
	/// </summary>
	private static readonly string[,] DoubleMembers =
	{
		{ "E", "Math.E" },
		{ "Pi", "Math.PI" },
		{ "Abs", "Math.abs" },
		{ "Acos", "Math.acos" },
		{ "Asin", "Math.asin" },
		{ "Atan", "Math.atan" },
		{ "Atan2", "Math.atan2" },
		{ "Cbrt", "Math.cbrt" },
		{ "Ceiling", "Math.ceil" },
		{ "CopySign", "Math.copySign" },
		{ "Cos", "Math.cos" },
		{ "Cosh", "Math.cosh" },
		{ "Exp", "Math.exp" },
		{ "ExpM1", "Math.expm1" },
		{ "Floor", "Math.floor" },
		{ "Log", "Math.log" },
		{ "Log10", "Math.log10" },
		{ "Max", "Math.max" },
		{ "Min", "Math.min" },
		{ "Pow", "Math.pow" },
		{ "ScaleB", "Math.scalb" },
		{ "Sign", "(int)Math.signum" },
		{ "Sin", "Math.sin" },
		{ "Sinh", "Math.sinh" },
		{ "Sqrt", "Math.sqrt" },
		{ "Tan", "Math.tan" },
		{ "Tanh", "Math.tanh" }
	};

	/// <summary>
	/// Floor, Ceiling and Truncate are left out here because ConvertDecimalRounding rewrites them
	/// into setScale calls.
	/// </summary>
	private static readonly string[,] DecimalMembers =
	{
		{ "Abs", "Math.abs" },
		{ "CopySign", "Math.copySign" },
		{ "Max", "Math.max" },
		{ "Min", "Math.min" },
		{ "Sign", "(int)Math.signum" }
	};

	/// <summary>
	/// CopySign is cast back to int because Math.copySign takes and returns floating values.
	/// </summary>
	private static readonly string[,] IntegerMembers =
	{
		{ "Abs", "Math.abs" },
		{ "CopySign", "(int)Math.copySign" },
		{ "Max", "Math.max" },
		{ "Min", "Math.min" },
		{ "Sign", "(int)Math.signum" }
	};

	private static readonly string[,] OtherNumericMembers =
	{
		{ "Max", "Math.max" },
		{ "Min", "Math.min" },
		{ "Sign", "(int)Math.signum" }
	};

	/// Converts calls to the math classes and to numeric type members.
	internal static void ConvertMathCalls(ref string line)
	{
		// Every rewrite below works on a qualified "Type.Member" form, so a line with no dot at
		// all is returned unchanged.
		if (line.IndexOf('.') == -1)
		{
			return;
		}

		// Fully qualified prefixes are shortened first, so the "Math." and "MathF." checks and
		// table rows below also match them.
		line = StringUtilities.ReplaceWord(line, "System.Math.", "Math.", true, true);
		line = StringUtilities.ReplaceWord(line, "System.MathF.", "MathF.", true, true);

		if (CodeText.IndexOfCode(line, "Math.") > -1)
		{
			NoteMathUsage();
			line = ReplaceMembers(line, "Math", MathMembers);
		}

		if (CodeText.IndexOfCode(line, "MathF.") > -1)
		{
			NoteMathUsage();
			line = ReplaceMembers(line, "MathF", MathFMembers);
		}

		// Round is handled here, before the type tables run, and only when the text ".Round("
		// occurs. Each name in _g1588 is searched as a word.
		if (line.Contains(".Round("))
		{
			foreach (string roundMethod in _g1588)
			{
				int position = -1;
				// Each search starts one past the previous match. Because a replacement begins at
				// position, the next search skips text that was just inserted.
				while ((position = StringUtilities.IndexOfWord(line, roundMethod, position + 1, true)) > -1)
				{
					// Returning here keeps the rewrites made so far, because line is a ref
					// parameter that is assigned at each step.
					if (App.CancelRequested)
					{
						return;
					}

					// A word match that is not followed by "(", such as a method group, is
					// skipped.
					if (StringUtilities.NextNonSpaceChar(line, position + roundMethod.Length) != '(')
					{
						continue;
					}

					int open = line.IndexOf('(', position);
					int close = Brackets.FindClosing(line, open);
					// An unbalanced call has no closing bracket and is left as it is.
					if (close == -1)
					{
						continue;
					}

					string argumentText = Brackets.Inner(line, open, close);
					if (argumentText.Length == 0)
					{
						continue;
					}

					// The single-precision spellings get a (float) prefix, because Math.rint
					// returns double.
					bool isFloat = roundMethod == "MathF.Round" || roundMethod == "float.Round" || roundMethod == "System.Single.Round" || roundMethod == "Single.Round";
					string cast = isFloat ? "(float)" : "";
					string[] arguments = StringUtilities.SplitOutsideBrackets(argumentText, ',', false);
					// The span runs from the name through the closing bracket, inclusive. For
					// example, position 4 and close 20 give 17 characters.
					int callLength = 1 + close - position;

					if (arguments.Length == 1)
					{
						// With one argument only the name is replaced and the original parentheses
						// are kept. Math.rint rounds halves to even, like the default C# Round.
						line = CodeText.ReplaceAt(line, position, roundMethod.Length, cast + "Math.rint");
					}
					else if (arguments.Length == 2)
					{
						string value = arguments[0].Trim();
						// The midpoint mode is detected by substring containment, so both
						// qualified and unqualified enum spellings match.
						if (arguments[1].Contains("MidpointRounding.ToEven"))
						{
							line = CodeText.ReplaceAt(line, position, callLength, cast + "Math.rint(" + value + ")");
						}
						else if (arguments[1].Contains("MidpointRounding.AwayFromZero"))
						{
							// The magnitude is rounded and the sign put back. For example, -2.5
							// gives -1 * Math.round(2.5) = -1 * 3 = -3. The value text appears
							// twice in the output, so it is evaluated twice.
							line = CodeText.ReplaceAt(line, position, callLength, cast + "(Math.signum(" + value + ") * Math.round(Math.abs(" + value + ")))");
						}
						else
						{
							// Otherwise the second argument is a digit count. The operand is
							// wrapped when needed so that the multiplication binds to the whole
							// value: "a + b" would otherwise scale only b.
							bool needsParentheses = false;
							if (StringUtilities.StartsWithChar(arguments[0], 0, '(', true))
							{
								// A leading "(" that closes before the end, as in "(a) + b", still
								// needs wrapping. "(a + b)" is already wrapped and is kept as it
								// is.
								if (Brackets.FindClosing(value, 0) != value.Length - 1)
								{
									needsParentheses = true;
								}
							}
							else if (arguments[0].IndexOfAny(new char[] { '(', '-', '+', '*', '/', '^', '%', '&', '|' }) > -1)
							{
								needsParentheses = true;
							}

							string operand = needsParentheses ? "(" + value + ")" : value;
							string digits = arguments[1].Trim();
							if (isFloat)
							{
								string factor = "(float)Math.pow(10, " + digits + ")";
								// With a digit count the value is scaled, rounded and scaled back.
								// For example Round(0.125, 2) becomes Math.rint(0.125 *
								// Math.pow(10, 2)) / Math.pow(10, 2), which is Math.rint(12.5) /
								// 100 = 12 / 100 = 0.12. NaN is tested first so it is returned as
								// NaN.
								line = CodeText.ReplaceAt(line, position, callLength, "(Float.isNaN(" + operand + ") ? Float.NaN : (float)Math.rint(" + operand + " * " + factor + ") / " + factor + ")");
							}
							else
							{
								// This is the double form of the same scale, round and unscale
								// rewrite, with no casts. The factor text is written twice, so the
								// power is computed twice.
								string factor = "Math.pow(10, " + digits + ")";
								line = CodeText.ReplaceAt(line, position, callLength, "(Double.isNaN(" + operand + ") ? Double.NaN : Math.rint(" + operand + " * " + factor + ") / " + factor + ")");
							}
						}
					}
				}
			}
		}

		// Each name list is tested with a code-aware search for "Name." before its table is
		// applied. NoteMathUsage runs once for each list that matches.
		foreach (string typeName in _g1584)
		{
			if (CodeText.IndexOfCode(line, typeName + ".") > -1)
			{
				NoteMathUsage();
				line = ReplaceMembers(line, typeName, FloatMembers);
			}
		}

		foreach (string typeName in _g1583)
		{
			if (CodeText.IndexOfCode(line, typeName + ".") > -1)
			{
				NoteMathUsage();
				line = ReplaceMembers(line, typeName, DoubleMembers);
			}
		}

		foreach (string typeName in _g1585)
		{
			if (CodeText.IndexOfCode(line, typeName + ".") > -1)
			{
				NoteMathUsage();
				line = ReplaceMembers(line, typeName, DecimalMembers);
				// These run after ReplaceMembers, which leaves these three calls alone. Truncate
				// maps to DOWN because that mode rounds toward zero.
				ConvertDecimalRounding(ref line, typeName + ".Floor(", "FLOOR");
				ConvertDecimalRounding(ref line, typeName + ".Ceiling(", "CEILING");
				ConvertDecimalRounding(ref line, typeName + ".Truncate(", "DOWN");
			}
		}

		// Names in this list are mapped through IntegerMembers.
		foreach (string typeName in Copyright_LorriVik_g1586)
		{
			if (CodeText.IndexOfCode(line, typeName + ".") > -1)
			{
				NoteMathUsage();
				line = ReplaceMembers(line, typeName, IntegerMembers);
			}
		}

		foreach (string typeName in _g1587)
		{
			if (CodeText.IndexOfCode(line, typeName + ".") > -1)
			{
				NoteMathUsage();
				line = ReplaceMembers(line, typeName, OtherNumericMembers);
			}
		}
	}

	/// <summary>
	/// Records "Math" only when App.TrackUsage is set. It is called once per matching table, so one
	/// line can record it several times.
	/// </summary>
	private static void NoteMathUsage()
	{
		if (App.TrackUsage)
		{
			UsageLog.Add("Math");
		}
	}

	/// <summary>
	/// Rows are applied in table order, each on the output of the one before. With typeName "Math",
	/// the Floor row turns "Math.Floor(x)" into "Math.floor(x)".
	/// </summary>
	private static string ReplaceMembers(string line, string typeName, string[,] members)
	{
		for (int row = 0; row < members.GetLength(0); row++)
		{
			line = StringUtilities.ReplaceWord(line, typeName + "." + members[row, 0], members[row, 1], true, true);
		}
		return line;
	}

	/// Turns decimal Floor, Ceiling and Truncate calls into setScale calls with the given rounding mode.
	private static void ConvertDecimalRounding(ref string line, string call, string roundingMode)
	{
		int position = -1;
		// A call is rewritten only when its argument passes DecimalTypes.IsDecimalExpression. For
		// a type name D, "D.Floor(price)" becomes "price.setScale(0, RoundingMode.FLOOR)".
		// Unbalanced calls are skipped.
		while ((position = StringUtilities.IndexOfWord(line, call, position + 1, true)) > -1)
		{
			int open = line.IndexOf('(', position);
			int close = Brackets.FindClosing(line, open);
			if (close > -1)
			{
				string argument = Brackets.Inner(line, open, close);
				if (DecimalTypes.IsDecimalExpression(argument))
				{
					line = CodeText.ReplaceAt(line, position, 1 + close - position, argument + ".setScale(0, RoundingMode." + roundingMode + ")");
				}
			}
		}
	}

	public static bool IsObjectMethod(string name)
	{
		// True exactly when name is a key of _g1590.
		return _g1590.ContainsKey(name);
	}

	/// Renames the general object methods (Equals, ToString, GetHashCode).
	public static void ConvertObjectMethods(ref string line, bool unqualified)
	{
		foreach (string method in _g1590.Keys)
		{
			// Bare "Name(" calls are renamed to the value in _g1590, except on any line containing
			// the word "static". Keys other than Equals, ToString and GetHashCode are renamed only
			// in this mode.
			if (unqualified)
			{
				if (StringUtilities.IndexOfWord(line, "static", 0, true) == -1)
				{
					line = StringUtilities.ReplaceWord(line, method + "(", _g1590[method] + "(", false, true);
				}
			}
			else if (method == "Equals")
			{
				// Only qualified Equals calls with exactly one argument are renamed. Empty or
				// multi-argument calls, and calls whose qualifier is a type declared in CodeModel,
				// are left alone.
				int position = -1;
				while ((position = StringUtilities.IndexOfToken(line, "." + method + "(", position + 1, false, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}

					// The match includes the leading dot, so the name itself starts one character
					// later.
					int nameStart = position + 1;
					int open = line.IndexOf('(', nameStart);
					int close = Brackets.FindClosing(line, open);
					if (close > -1)
					{
						string argumentText = Brackets.Inner(line, open, close);
						if (argumentText.Length > 0 && StringUtilities.SplitOutsideBrackets(argumentText, ',', false).Length == 1)
						{
							string qualifier = Expressions.GetQualifier(line, nameStart);
							if (!CodeModel.Current.IsDeclaredType(qualifier))
							{
								line = CodeText.ReplaceAt(line, nameStart, method.Length, _g1590[method]);
							}
						}
					}
				}
			}
			else if (method == "ToString" || method == "GetHashCode")
			{
				// ToString and GetHashCode are renamed whatever their argument count, as long as
				// "(" follows after any spaces.
				int position = -1;
				while ((position = StringUtilities.IndexOfToken(line, "." + method, position + 1, false, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}

					int nameStart = position + 1;
					if (StringUtilities.NextNonSpaceChar(line, nameStart + method.Length) == '(')
					{
						string qualifier = Expressions.GetQualifier(line, nameStart);
						if (!CodeModel.Current.IsDeclaredType(qualifier))
						{
							line = CodeText.ReplaceAt(line, nameStart, method.Length, _g1590[method]);
						}
					}
				}
			}
		}
	}

	/// Renames string methods, also handling ordinal and case-insensitive comparisons.
	public static void ConvertStringMethods(ref string line)
	{
		// This runs over the line before any renaming below.
		PrepareStringMethodCalls(ref line);
		foreach (string method in _g1593.Keys)
		{
			// These five may carry a trailing StringComparison argument, so their argument lists
			// are examined. Every other key is only renamed.
			if (method == "IndexOf" || method == "LastIndexOf" || method == "StartsWith" || method == "EndsWith" || method == "Equals")
			{
				int position = -1;
				while ((position = StringUtilities.IndexOfToken(line, "." + method + "(", position + 1, false, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}

					int nameStart = position + 1;
					int open = line.IndexOf('(', nameStart);
					int close = Brackets.FindClosing(line, open);
					if (close == -1)
					{
						continue;
					}

					string argumentText = Brackets.Inner(line, open, close);
					if (argumentText.Length == 0)
					{
						continue;
					}

					string[] arguments = StringUtilities.SplitOutsideBrackets(argumentText, ',', false);
					if (arguments.Length > 1)
					{
						string comparison = arguments[arguments.Length - 1].Trim();
						// For example, "s.StartsWith(t, StringComparison.Ordinal)" keeps only "t"
						// inside the brackets. After this edit, arguments and close still describe
						// the old line. They are used below only on the OrdinalIgnoreCase path,
						// which cannot follow this edit.
						if (comparison == "StringComparison.Ordinal" || comparison == "System.StringComparison.Ordinal")
						{
							string remaining = "";
							for (int index = 0; index < arguments.Length - 1; index++)
							{
								if (index > 0)
								{
									remaining += ", ";
								}
								remaining += arguments[index].Trim();
							}
							line = CodeText.ReplaceAt(line, open + 1, close - open - 1, remaining);
						}
					}

					// Renaming needs a non-empty qualifier that IsStringQualifier accepts.
					string qualifier = Expressions.GetQualifier(line, nameStart);
					if (qualifier.Length > 0 && IsStringQualifier(qualifier))
					{
						string lastArgument = arguments[arguments.Length - 1].Trim();
						// Both sides are upper-cased: "s.EndsWith(t,
						// StringComparison.OrdinalIgnoreCase)" becomes
						// "s.toUpperCase().X(t.toUpperCase())", where X is the value in _g1593.
						// Middle arguments are kept and the comparison argument is dropped.
						if (lastArgument == "StringComparison.OrdinalIgnoreCase" || lastArgument == "System.StringComparison.OrdinalIgnoreCase")
						{
							string upperArguments = arguments[0].Trim() + ".toUpperCase()";
							for (int index = 1; index < arguments.Length - 1; index++)
							{
								upperArguments += ", ";
								upperArguments += arguments[index].Trim();
							}
							line = CodeText.ReplaceAt(line, nameStart, 1 + close - nameStart, "toUpperCase()." + _g1593[method] + "(" + upperArguments + ")");
						}
						else
						{
							line = CodeText.ReplaceAt(line, nameStart, method.Length, _g1593[method]);
						}
					}
				}
			}
			else
			{
				int position = -1;
				// These members are renamed wherever ".Name" follows an accepted qualifier, with
				// no check for "(", so property-style members are included.
				while ((position = StringUtilities.IndexOfToken(line, "." + method, position + 1, false, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}

					int nameStart = position + 1;
					string qualifier = Expressions.GetQualifier(line, nameStart);
					if (qualifier.Length > 0 && IsStringQualifier(qualifier))
					{
						// Trim becomes "strip" when Options.Current.UseStrip is set; otherwise it
						// takes the table's value.
						if (method == "Trim" && Options.Current.UseStrip)
						{
							line = CodeText.ReplaceAt(line, nameStart, method.Length, "strip");
						}
						else
						{
							line = CodeText.ReplaceAt(line, nameStart, method.Length, _g1593[method]);
						}
					}
				}
			}
		}
	}

	private static bool IsStringQualifier(string qualifier)
	{
		string typeName, arraySuffix, typeArguments;
		// A resolved qualifier counts as a string only when it is a plain string kind, so
		// "string[]" or a generic form is rejected. An unresolved qualifier counts as a string
		// unless it names a declared type, so unknown variables are treated as strings.
		if (TypeResolver.TryResolve(qualifier, out typeName, out arraySuffix, out typeArguments, false, false))
		{
			return typeArguments.Length == 0 && arraySuffix.Length == 0 && TypeResolver.GetKind(typeName) == TypeKind.String;
		}
		return !CodeModel.Current.IsDeclaredType(qualifier);
	}
}
