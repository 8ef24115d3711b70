internal static partial class _g1398
{
	/// <summary>
	/// Rewrites Convert.* calls in the source text held in _p0, in place. Qualified System.Convert
	/// calls are first shortened to Convert.*, so every later search only needs the short spelling.
	/// The hooks in _g1465 run twice: _g1463 while the System. prefix is still present, and _g1464
	/// at the end on whatever Convert.* text is left. The last flag passed to _g3570 and _g3574 is
	/// always the negation of App.ElvaLin_g21.
	/// </summary>
	public static void ElvaLin_g1466(ref string _p0)
	{
		// Every pattern handled below contains a dot, so text without one is left unchanged.
		if (_p0.IndexOf('.') == -1)
			return;

		// Shortening must happen before the replacements below, because those search only for the
		// unqualified names.
		if (_g3527._g3574(_p0, "System.", 0, true) > -1)
		{
			foreach (_g1459 conversion in _g1465)
				conversion._g1463(ref _p0);

			_p0 = _g3527._g3570(_p0, "System.Convert.ToString", "Convert.ToString", true, App.ElvaLin_g21 ? false : true);
			_p0 = _g3527._g3570(_p0, "System.Convert.ToChar", "Convert.ToChar", true, App.ElvaLin_g21 ? false : true);
			_p0 = _g3527._g3570(_p0, "System.Convert.ToDateTime", "Convert.ToDateTime", true, App.ElvaLin_g21 ? false : true);
			_p0 = _g3527._g3570(_p0, "System.Convert.ToDecimal", "Convert.ToDecimal", true, App.ElvaLin_g21 ? false : true);
		}

		// ToString and ToChar are replaced before the ToDateTime scan. ToDecimal is replaced after
		// it.
		_p0 = _g3527._g3570(_p0, "Convert.ToString", "String.valueOf", true, App.ElvaLin_g21 ? false : true);
		_g3039._g3060(ref _p0, "Convert.ToChar", "char", App._g17);
		// The search starts at pos + 1, so the first pass starts at index 0 and each later pass
		// starts just past the previous match. A rewritten call no longer contains
		// "Convert.ToDateTime(", so it is not found again.
		int pos = -1;
		while ((pos = _g3527._g3574(_p0, "Convert.ToDateTime(", (pos + 1), true)) > -1)
		{
			// When App._g69 is set, the method returns and _p0 keeps whatever rewrites were
			// already made.
			if (App._g69)
				return;

			int openParen = _p0.IndexOf('(', pos);
			// _g330 finds the partner of the '(' at openParen. A result of -1 leaves this match
			// unchanged, and the scan moves on.
			int closeParen = _g322._g330(_p0, openParen);

			if (closeParen > -1)
			{
				string argument = _g322._g328(_p0, openParen, closeParen);

				// An argument accepted by _g3664 is parsed rather than cast,
				// e.g. "Convert.ToDateTime(s)" becomes "java.time.LocalDateTime.parse(s)".
				// Otherwise the whole call becomes a cast such as "(java.time.LocalDateTime)s".
				// With neither date option set, nothing changes.
				if (ElvaLin_g3616._g3664(argument))
				{
					// This branch replaces only the name and keeps "(argument)". The other
					// branches replace from pos through closeParen, a length of 1 + closeParen -
					// pos: for example, with pos 4 and closeParen 25, that is 22 characters.
					if (Options._g1525.ElvaLin_g1546)
						_p0 = _g3527._g3568(_p0, pos, "Convert.ToDateTime".Length, "java.time.LocalDateTime.parse");
					else if (Options._g1525._g1548)
						_p0 = _g3527._g3568(_p0, pos, (1 + closeParen - pos), "new java.util.Date(java.util.Date.parse(" + argument + "))");
				}
				else if (Options._g1525.ElvaLin_g1546)
					_p0 = _g3527._g3568(_p0, pos, (1 + closeParen - pos), "(java.time.LocalDateTime)" + argument);
				else if (Options._g1525._g1548)
					_p0 = _g3527._g3568(_p0, pos, (1 + closeParen - pos), "(java.util.Date)" + argument);
			}
		}

		// Runs only after the date scan, so it cannot disturb the positions that scan used.
		_g3039._g3060(ref _p0, "Convert.ToDecimal", "java.math.BigDecimal", App._g17);

		// The hooks run only while some "Convert." text is still left.
		if (_g3527._g3574(_p0, "Convert.", 0, App.ElvaLin_g21 ? false : true) > -1)
		{
			foreach (_g1459 conversion in _g1465)
				conversion._g1464(ref _p0);
		}
	}

	/// <summary>
	/// Maps .NET Parse calls on primitive types to the Java wrapper parse methods, then adjusts
	/// extra arguments and DateTime.Parse. Each type is listed under its keyword, its CLR name and
	/// its System-qualified name. The spelling that matches the Java wrapper, such as
	/// "Integer.Parse", is mapped only when App.ElvaLin_g21 is set.
	/// </summary>
	private static void _g1468(ref string _p0)
	{
		if (_p0.IndexOf('.') == -1)
			return;

		_p0 = _g3527._g3570(_p0, "bool.Parse", "Boolean.parseBoolean", true, true);
		_p0 = _g3527._g3570(_p0, "boolean.Parse", "Boolean.parseBoolean", true, true);
		_p0 = _g3527._g3570(_p0, "Boolean.Parse", "Boolean.parseBoolean", true, true);
		_p0 = _g3527._g3570(_p0, "System.Boolean.Parse", "Boolean.parseBoolean", true, true);

		_p0 = _g3527._g3570(_p0, "byte.Parse", "Byte.parseByte", true, true);
		_p0 = _g3527._g3570(_p0, "Byte.Parse", "Byte.parseByte", true, true);
		_p0 = _g3527._g3570(_p0, "System.Byte.Parse", "Byte.parseByte", true, true);

		_p0 = _g3527._g3570(_p0, "sbyte.Parse", "SByte.parseSByte", true, true);
		_p0 = _g3527._g3570(_p0, "SByte.Parse", "SByte.parseSByte", true, true);
		_p0 = _g3527._g3570(_p0, "System.SByte.Parse", "SByte.parseSByte", true, true);

		_p0 = _g3527._g3570(_p0, "int.Parse", "Integer.parseInt", true, true);
		_p0 = _g3527._g3570(_p0, "Int32.Parse", "Integer.parseInt", true, true);
		_p0 = _g3527._g3570(_p0, "System.Int32.Parse", "Integer.parseInt", true, true);
		if (App.ElvaLin_g21)
			_p0 = _g3527._g3570(_p0, "Integer.Parse", "Integer.parseInt", true, true);

		_p0 = _g3527._g3570(_p0, "uint.Parse", "UInteger.parseUInt", true, true);
		_p0 = _g3527._g3570(_p0, "UInt32.Parse", "UInteger.parseUInt", true, true);
		_p0 = _g3527._g3570(_p0, "System.UInt32.Parse", "UInteger.parseUInt", true, true);
		if (App.ElvaLin_g21)
			_p0 = _g3527._g3570(_p0, "UInteger.Parse", "UInteger.parseUInt", true, true);

		_p0 = _g3527._g3570(_p0, "long.Parse", "Long.parseLong", true, true);
		_p0 = _g3527._g3570(_p0, "Int64.Parse", "Long.parseLong", true, true);
		_p0 = _g3527._g3570(_p0, "System.Int64.Parse", "Long.parseLong", true, true);
		if (App.ElvaLin_g21)
			_p0 = _g3527._g3570(_p0, "Long.Parse", "Long.parseLong", true, true);

		_p0 = _g3527._g3570(_p0, "ulong.Parse", "ULong.parseULong", true, true);
		_p0 = _g3527._g3570(_p0, "UInt64.Parse", "ULong.parseULong", true, true);
		_p0 = _g3527._g3570(_p0, "System.UInt64.Parse", "ULong.parseULong", true, true);
		if (App.ElvaLin_g21)
			_p0 = _g3527._g3570(_p0, "ULong.Parse", "ULong.parseULong", true, true);

		_p0 = _g3527._g3570(_p0, "short.Parse", "Short.parseShort", true, true);
		_p0 = _g3527._g3570(_p0, "Int16.Parse", "Short.parseShort", true, true);
		_p0 = _g3527._g3570(_p0, "System.Int16.Parse", "Short.parseShort", true, true);
		if (App.ElvaLin_g21)
			_p0 = _g3527._g3570(_p0, "Short.Parse", "Short.parseShort", true, true);

		_p0 = _g3527._g3570(_p0, "ushort.Parse", "UShort.parseUShort", true, true);
		_p0 = _g3527._g3570(_p0, "UInt16.Parse", "UShort.parseUShort", true, true);
		_p0 = _g3527._g3570(_p0, "System.UInt16.Parse", "UShort.parseUShort", true, true);
		if (App.ElvaLin_g21)
			_p0 = _g3527._g3570(_p0, "UShort.Parse", "UShort.parseUShort", true, true);

		_p0 = _g3527._g3570(_p0, "float.Parse", "Float.parseFloat", true, true);
		_p0 = _g3527._g3570(_p0, "Single.Parse", "Float.parseFloat", true, true);
		_p0 = _g3527._g3570(_p0, "System.Single.Parse", "Float.parseFloat", true, true);

		_p0 = _g3527._g3570(_p0, "double.Parse", "Double.parseDouble", true, true);
		_p0 = _g3527._g3570(_p0, "Double.Parse", "Double.parseDouble", true, true);
		_p0 = _g3527._g3570(_p0, "System.Double.Parse", "Double.parseDouble", true, true);

		// Each name in _g1467 is scanned for two-argument calls. Calls with any other number of
		// arguments are left unchanged.
		foreach (string parseCall in _g1467)
		{
			int pos = -1;
			while ((pos = _g3527._g3574(_p0, parseCall + "(", (pos + 1), true)) > -1)
			{
				if (App._g69)
					return;

				int openParen = _p0.IndexOf('(', pos);
				int closeParen = _g322._g330(_p0, openParen);

				if (closeParen > -1)
				{
					string arguments = _g322._g328(_p0, openParen, closeParen);

					if (arguments.Length > 0)
					{
						string[] args = _g3527._g3572(arguments, ',', false);

						if (args.Length == 2)
						{
							// Only the HexNumber style is translated, into a radix of 16: "(s,
							// NumberStyles.HexNumber)" becomes "(s, 16)". Any other NumberStyles
							// value leaves the call unchanged.
							if (args[1].Contains("NumberStyles"))
							{
								string style = args[1].Trim();

								if (style == "System.Globalization.NumberStyles.HexNumber" || style == "NumberStyles.HexNumber")
								{
									arguments = args[0].Trim() + ", 16";
									// Only the text inside the parentheses is replaced. It starts
									// at openParen + 1 and is closeParen - openParen - 1 long:
									// with parentheses at 10 and 30, the 19 characters from 11 are
									// replaced.
									_p0 = _g3527._g3568(_p0, openParen + 1, (closeParen - openParen) - 1, arguments);
								}
							}
							else if (!arguments.Contains("DateTimeStyles"))
								_p0 = _g3527._g3568(_p0, openParen + 1, (closeParen - openParen) - 1, "String.Format(" + args[1].Trim() + ", " + args[0].Trim() + ")");
						}
					}
				}
			}
		}

		// Text already turned into java.time.LocalDateTime.Parse or java.util.Date.Parse is first
		// turned back into DateTime.Parse, so that one scan below handles every spelling. If
		// neither date option is set, nothing here runs.
		if (Options._g1525.ElvaLin_g1546 || Options._g1525._g1548)
		{
			if (Options._g1525.ElvaLin_g1546)
				_p0 = _g3527._g3570(_p0, "java.time.LocalDateTime.Parse", "DateTime.Parse", true, true);
			else if (Options._g1525._g1548)
				_p0 = _g3527._g3570(_p0, "java.util.Date.Parse", "DateTime.Parse", true, true);

			int datePos = -1;
			while ((datePos = _g3527._g3574(_p0, "DateTime.Parse(", (datePos + 1), true)) > -1)
			{
				if (App._g69)
					return;

				int dateOpenParen = _p0.IndexOf('(', datePos);
				int dateCloseParen = _g322._g330(_p0, dateOpenParen);

				if (dateCloseParen > -1)
				{
					string dateArgument = _g322._g328(_p0, dateOpenParen, dateCloseParen);

					// Only calls with exactly one non-empty argument are rewritten. Calls with a
					// format or provider argument stay as DateTime.Parse.
					if (dateArgument.Length > 0 && _g3527._g3572(dateArgument, ',', false).Length == 1)
					{
						if (Options._g1525.ElvaLin_g1546)
							_p0 = _g3527._g3568(_p0, datePos, (1 + dateCloseParen - datePos), "java.time.LocalDateTime.parse(" + dateArgument + ")");
						else if (Options._g1525._g1548)
							_p0 = _g3527._g3568(_p0, datePos, (1 + dateCloseParen - datePos), "new java.util.Date(java.util.Date.parse(" + dateArgument + "))");
					}
				}
			}
		}
	}

	/// <summary>
	/// Converts .NET Math calls to Java's Math, in three steps: drop the System prefix, rename each
	/// method to its Java spelling, then rewrite each Round call by its arguments. Math.Sign
	/// becomes "(int)Math.signum", because signum returns a floating-point value.
	/// </summary>
	private static void _g1469(ref string _p0)
	{
		if (_p0.IndexOf('.') == -1)
			return;

		// Returns early unless _g930._g939 finds "Math." in the text. When App._g3 is set,
		// _g265._g268 is called with "Math" before any rewriting.
		if (_g930._g939(_p0, "Math.") == -1)
			return;

		if (App._g3)
			_g265._g268("Math");

		_p0 = _g3527._g3570(_p0, "System.Math.", "Math.", true, true);

		_p0 = _g3527._g3570(_p0, "Math.Abs", "Math.abs", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Acos", "Math.acos", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Asin", "Math.asin", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Atan", "Math.atan", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Atan2", "Math.atan2", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Cbrt", "Math.cbrt", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Ceiling", "Math.ceil", true, true);
		_p0 = _g3527._g3570(_p0, "Math.CopySign", "Math.copySign", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Cos", "Math.cos", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Cosh", "Math.cosh", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Exp", "Math.exp", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Floor", "Math.floor", true, true);
		_p0 = _g3527._g3570(_p0, "Math.IEEERemainder", "Math.IEEEremainder", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Log", "Math.log", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Log10", "Math.log10", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Max", "Math.max", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Min", "Math.min", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Pow", "Math.pow", true, true);
		_p0 = _g3527._g3570(_p0, "Math.ScaleB", "Math.scalb", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Sign", "(int)Math.signum", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Sin", "Math.sin", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Sinh", "Math.sinh", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Sqrt", "Math.sqrt", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Tan", "Math.tan", true, true);
		_p0 = _g3527._g3570(_p0, "Math.Tanh", "Math.tanh", true, true);

		int pos = -1;
		while ((pos = _g3527._g3574(_p0, "Math.Round", (pos + 1), true)) > -1)
		{
			if (App._g69)
				return;

			// A match counts as a call only if the character that _g3589 reports right after
			// "Math.Round" is '('. Other matches are passed over.
			if (_g3527._g3589(_p0, pos + "Math.Round".Length) == '(')
			{
				int openParen = _p0.IndexOf('(', pos);
				int closeParen = _g322._g330(_p0, openParen);

				if (closeParen > -1)
				{
					string arguments = _g322._g328(_p0, openParen, closeParen);

					if (arguments.Length > 0)
					{
						string[] args = _g3527._g3572(arguments, ',', false);

						// .NET Math.Round(x) rounds halves to even, and so does Java's Math.rint:
						// 2.5 becomes 2.0.
						if (args.Length == 1)
							_p0 = _g3527._g3568(_p0, pos, "Math.Round".Length, "Math.rint");
						else if (args.Length == 2)
						{
							// The mode argument is dropped. For AwayFromZero, -2.5 gives signum -1
							// and Math.round(2.5) = 3, so the result is -3.0.
							if (args[1].Contains("MidpointRounding.ToEven"))
								_p0 = _g3527._g3568(_p0, pos, (1 + closeParen - pos), "Math.rint(" + args[0].Trim() + ")");
							else if (args[1].Contains("MidpointRounding.AwayFromZero"))
								_p0 = _g3527._g3568(_p0, pos, (1 + closeParen - pos), "(Math.signum(" + args[0].Trim() + ") * Math.round(Math.abs(" + args[0].Trim() + ")))");
							else
							{
								// "Math.Round(x, 2)" becomes "(Double.isNaN(x) ? Double.NaN :
								// Math.rint(x * Math.pow(10, 2)) / Math.pow(10, 2))", rounding half
								// to even as .NET does.
								string scale = "Math.pow(10, " + args[1].Trim() + ")";
								// Parentheses are needed so that "* scale" applies to the whole
								// first argument. "a + b" becomes "(a + b)". "(a + b)" is kept as
								// it is, because its opening parenthesis closes at its last
								// character. "(a) + b" is wrapped.
								bool needsParens = false;

								if (_g3527.ElvaLin_g3551(args[0], 0, '(', true))
								{
									if (_g322._g330(args[0].Trim(), 0) != args[0].Trim().Length - 1)
										needsParens = true;
								}
								else if (args[0].IndexOfAny(new char[]{'(', '-', '+', '*', '/', '^', '%', '&', '|'}) > -1)
									needsParens = true;

								string value;

								if (needsParens)
									value = "(" + args[0].Trim() + ")";
								else
									value = args[0].Trim();

								_p0 = _g3527._g3568(_p0, pos, (1 + closeParen - pos), "(Double.isNaN(" + value + ") ? Double.NaN : Math.rint(" + value + " * " + scale + ") / " + scale + ")");
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Tells whether the given name is a key of _g1470.
	/// </summary>
	public static bool ElvaLin_g1471(string _p0)
	{
		return _g1470.ContainsKey(_p0);
	}

	/// <summary>
	/// Renames the methods that are keys of _g1470 to their mapped names. With isDeclaration set,
	/// every "name(" is renamed, unless the text contains "static" anywhere. For calls, ToString
	/// and GetHashCode are matched with or without parentheses, while Equals is renamed only with
	/// exactly one argument. In every case, a call is not renamed when
	/// _g4377.ElvaLin_g3991.ElvaLin_g3216 accepts its target.
	/// </summary>
	public static void _g1472(ref string _p0, bool isDeclaration)
	{
		foreach (string methodName in _g1470.Keys)
		{
			if (isDeclaration)
			{
				if (_g3527._g3574(_p0, "static", 0, true) == -1)
					_p0 = _g3527._g3570(_p0, methodName + "(", _g1470[methodName] + "(", false, true);
			}
			else
			{
				switch (methodName)
				{
				case "ToString":
				case "GetHashCode":
				{
					string searchText = "." + methodName;
					int pos = -1;
					while ((pos = _g3527._g3573(_p0, searchText, (pos + 1), false, true)) > -1)
					{
						if (App._g69)
							return;

						// nameStart skips the matched dot, so every replacement below starts at
						// the method name itself.
						int nameStart = pos + 1;
						int nameEnd = nameStart + methodName.Length;

						if (App.ElvaLin_g21)
						{
							// When App.ElvaLin_g21 is set, parentheses are added if missing:
							// "x.ToString" becomes "x.ToString()". Otherwise, a match not followed
							// by '(' is skipped.
							if (_g3527._g3589(_p0, nameEnd) != '(')
								_p0 = _p0.Insert(nameEnd, "()");
						}
						else if (_g3527._g3589(_p0, nameEnd) != '(')
							continue;

						// The target is the expression in front of the method name, as _g3375
						// reads it from nameStart.
						string target = ElvaLin_g3286._g3375(_p0, nameStart);

						if (!_g4377.ElvaLin_g3991.ElvaLin_g3216(target))
							_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, _g1470[methodName]);
					}

					break;
				}
				case "Equals":
				{
					int pos = -1;
					while ((pos = _g3527._g3573(_p0, "." + methodName + "(", (pos + 1), false, true)) > -1)
					{
						if (App._g69)
							return;

						int nameStart = pos + 1;
						int openParen = _p0.IndexOf('(', nameStart);
						int closeParen = _g322._g330(_p0, openParen);

						if (closeParen > -1)
						{
							string arguments = _g322._g328(_p0, openParen, closeParen);

							// Only one-argument Equals calls are renamed, so calls with two or
							// more arguments keep their .NET name.
							if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 1)
							{
								string target = ElvaLin_g3286._g3375(_p0, nameStart);

								if (!_g4377.ElvaLin_g3991.ElvaLin_g3216(target))
									_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, _g1470[methodName]);
							}
						}
					}

					break;
				}
				}
			}
		}
	}

	/// <summary>
	/// First rewrites Split calls through _g1475, then renames the string methods that are keys of
	/// _g1473. Comparison methods have a trailing StringComparison.Ordinal argument removed, and
	/// OrdinalIgnoreCase is turned into upper-casing of both sides. The other methods are renamed
	/// only when their target looks like a string, and in App.ElvaLin_g21 mode they get "()" added
	/// when it is missing.
	/// </summary>
	public static void _g1474(ref string _p0)
	{
		_g1475(ref _p0);

		foreach (string methodName in _g1473.Keys)
		{
			switch (methodName)
			{
			case "IndexOf":
			case "LastIndexOf":
			case "StartsWith":
			case "EndsWith":
			case "Equals":
			{
				string searchText = "." + methodName + "(";
				int pos = -1;
				while ((pos = _g3527._g3573(_p0, searchText, (pos + 1), false, true)) > -1)
				{
					if (App._g69)
						return;

					int nameStart = pos + 1;
					int openParen = _p0.IndexOf('(', nameStart);
					int closeParen = _g322._g330(_p0, openParen);

					if (closeParen > -1)
					{
						string arguments = _g322._g328(_p0, openParen, closeParen);

						if (arguments.Length > 0)
						{
							string[] args = _g3527._g3572(arguments, ',', false);

							if (args.Length > 1)
							{
								// Removes a trailing Ordinal argument and keeps the rest: "(b, 2,
								// StringComparison.Ordinal)" becomes "(b, 2)". args still holds
								// the old split, so the case-insensitive check below sees the
								// original last argument.
								if (args[args.Length - 1].Trim() == "StringComparison.Ordinal" || args[args.Length - 1].Trim() == "System.StringComparison.Ordinal")
								{
									string remainingArgs = "";

									for (int i = 0; i < args.Length - 1; i++)
									{
										if (i > 0)
											remainingArgs += ", ";

										remainingArgs += args[i].Trim();
									}

									_p0 = _g3527._g3568(_p0, openParen + 1, (closeParen - openParen) - 1, remainingArgs);
								}
							}

							string target = ElvaLin_g3286._g3375(_p0, nameStart);

							if (target.Length > 0)
							{
								bool isString = false;
								string baseType, typeSuffix, typeQualifier;

								// A target that parses to a plain base type, with no suffix or
								// qualifier, counts as a string when its kind is String, or Object
								// with App._g20 set. A target that does not parse counts as a
								// string unless ElvaLin_g3216 accepts it.
								if (ElvaLin_g3616.ElvaLin_g156(target, out baseType, out typeSuffix, out typeQualifier, false, false))
								{
									if (typeQualifier.Length == 0 && typeSuffix.Length == 0)
									{
										_g359 kind = ElvaLin_g3616._g3687(baseType);

										if (kind == _g359.String || (App._g20 && kind == _g359.Object))
											isString = true;
									}
								}
								else if (!_g4377.ElvaLin_g3991.ElvaLin_g3216(target))
									isString = true;

								if (isString)
								{
									// "a.StartsWith(b, StringComparison.OrdinalIgnoreCase)"
									// becomes "a.toUpperCase().X(b.toUpperCase())", where X is the
									// name mapped to StartsWith. Middle arguments are copied, and
									// the comparison argument is dropped.
									if (args[args.Length - 1].Trim() == "StringComparison.OrdinalIgnoreCase" || args[args.Length - 1].Trim() == "System.StringComparison.OrdinalIgnoreCase")
									{
										string upperArgs = args[0].Trim() + ".toUpperCase()";

										for (int i = 1; i < args.Length - 1; i++)
										{
											upperArgs += ", ";
											upperArgs += args[i].Trim();
										}

										_p0 = _g3527._g3568(_p0, nameStart, (1 + closeParen - nameStart), "toUpperCase()." + _g1473[methodName] + "(" + upperArgs + ")");
									}
									else
										_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, _g1473[methodName]);
								}
							}
						}
					}
				}

				break;
			}
			default:
			{
				string searchText = "." + methodName;
				int pos = -1;
				while ((pos = _g3527._g3573(_p0, searchText, (pos + 1), false, true)) > -1)
				{
					if (App._g69)
						return;

					int nameStart = pos + 1;

					// The check for the end of the text appends "()" directly, so no insert is
					// made at a position past the end.
					if (App.ElvaLin_g21)
					{
						int afterName = nameStart + methodName.Length;

						if (afterName == _p0.Length)
							_p0 = _p0 + "()";
						else if (!_g3527.ElvaLin_g3551(_p0, afterName, '(', true))
							_p0 = _p0.Insert(afterName, "()");
					}

					string target = ElvaLin_g3286._g3375(_p0, nameStart);

					if (target.Length > 0)
					{
						string baseType, typeSuffix, typeQualifier;

						if (ElvaLin_g3616.ElvaLin_g156(target, out baseType, out typeSuffix, out typeQualifier, false, false))
						{
							if (typeQualifier.Length == 0 && typeSuffix.Length == 0)
							{
								_g359 kind = ElvaLin_g3616._g3687(baseType);

								if (kind == _g359.String || (App._g20 && kind == _g359.Object))
								{
									if (methodName == "Trim")
									{
										// When option _g1544 is set, Trim maps to "strip".
										// Otherwise it uses its entry in _g1473.
										if (Options._g1525._g1544)
											_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, "strip");
										else
											_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, _g1473[methodName]);
									}
									else
										_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, _g1473[methodName]);
								}
							}
						}
						else if (!_g4377.ElvaLin_g3991.ElvaLin_g3216(target))
						{
							if (methodName == "Trim")
							{
								if (Options._g1525._g1544)
									_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, "strip");
								else
									_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, _g1473[methodName]);
							}
							else
								_p0 = _g3527._g3568(_p0, nameStart, methodName.Length, _g1473[methodName]);
						}
					}
				}

				break;
			}
			}
		}
	}

	/// <summary>
	/// Rewrites .Split calls into Java split calls with a regex argument. Instance calls on a Regex
	/// target are left alone. Static Regex.Split(s, p) becomes s.split(p). For other calls, the
	/// separators become a pattern: a character class built from char literals or char arrays, or
	/// any other separator quoted with Pattern.quote. The whole pass is skipped in App.ElvaLin_g21
	/// mode when the text mentions VisualBasic.
	/// </summary>
	private static void _g1475(ref string _p0)
	{
		_p0 = _g3527._g3570(_p0, "System.Text.RegularExpressions.Regex.Split", "Regex.Split", true, true);

		if (App.ElvaLin_g21 && _p0.Contains("VisualBasic"))
			return;

		int pos = -1;
		while ((pos = _g3527._g3573(_p0, ".Split(", (pos + 1), false, true)) > -1)
		{
			if (App._g69)
				return;

			int openParen = _p0.IndexOf('(', pos);
			int closeParen = _g322._g330(_p0, openParen);

			if (closeParen > -1)
			{
				string arguments = _g322._g328(_p0, openParen, closeParen);

				if (arguments.Length > 0)
				{
					// Reads the expression that ends just before the dot. If _g3228 types it as
					// Regex, the call is an instance regex split and is skipped.
					string target = ElvaLin_g2711._g2718(_p0, pos - 1);

					if (target.Length > 0)
					{
						string targetType = ElvaLin_g3616._g3228(target, false);

						if (targetType.Length > 0 && (targetType == "Regex" || targetType == "System.Text.RegularExpressions.Regex"))
							continue;
					}

					string[] args = _g3527._g3572(arguments, ',', false);

					if (_g3527._g3552(_p0, pos - 1, "Regex", false, true, true))
					{
						if (args.Length == 2)
						{
							int regexStart = _g930.ElvaLin_g941(_p0, "Regex", pos);
							string replacement = args[0].Trim() + ".split(" + args[1].Trim() + ")";
							_p0 = _g3527._g3568(_p0, regexStart, (1 + closeParen - regexStart), replacement);

							// The rewrite starts at the "Regex" before pos and changes the length
							// of the text. This moves pos onto the dot of the new ".split", so the
							// next search starts after it.
							if (args[0].Trim().Length > "Regex".Length)
								pos += args[0].Trim().Length - "Regex".Length;
						}
					}
					else
					{
						string pattern = "";
						bool allCharLiterals = true;
						bool allArrayCharLiterals = false;
						// The pattern starts with a quote and '[', so the finished pattern is a
						// Java string literal holding a regex character class.
						string charClass = "\"[";

						for (int i = 0; i < args.Length; i++)
						{
							string arg = args[i].Trim();

							if (App.ElvaLin_g21)
							{
								if (_g3527._g3554(arg))
									arg = arg.TrimEnd(new char[]{'c', 'C'});
								else
								{
									allCharLiterals = false;
									break;
								}
							}
							else if (!_g930._g932(arg, '\'') || !_g930._g933(arg, '\''))
							{
								allCharLiterals = false;
								break;
							}

							// The quotes are stripped. A single '-', '^', '[' or ']' gets a
							// backslash, then every backslash is doubled for the Java literal:
							// "(',', ';')" gives "\"[,;]\"", and '-' gives "\\-".
							string literal = arg.Substring(1, (arg.Length - 2));
							if (literal.Length == 1 && "-^[]".IndexOf(literal[0]) > -1)
								literal = "\\" + literal;
							charClass += literal.Replace("\\", "\\\\");
						}

						if (allCharLiterals)
						{
							charClass += "]\"";
							pattern = charClass;
						}
						else if (args.Length == 1 || (args.Length == 2 && ElvaLin_g3616._g3667(args[1].Trim())))
						{
							string separator = args[0].Trim();

							// A new char[]{...} argument becomes a character class of its
							// elements. If any element is not a char literal, the continue leaves
							// this Split call unchanged.
							if (_g930._g934(arguments, "new char"))
							{
								int braceOpen = _g3527._g3573(separator, '{', 0);

								if (braceOpen > -1)
								{
									int braceClose = _g322._g330(separator, braceOpen);

									if (braceClose > -1)
									{
										string elements = _g322._g328(separator, braceOpen, braceClose);

										if (elements.Length > 0)
										{
											pattern = "\"[";
											allArrayCharLiterals = true;

											foreach (string element in _g3527._g3572(elements, ',', false))
											{
												string item = element.Trim();

												if (App.ElvaLin_g21)
												{
													if (_g3527._g3554(item))
													{
														if (_g930._g933(item, 'c') || _g930._g933(item, 'C'))
															item = item.TrimEnd(new char[]{'c', 'C'}).TrimEnd();
													}
													else
													{
														allArrayCharLiterals = false;
														break;
													}
												}
												else if (!_g930._g932(item, '\'') || !_g930._g933(item, '\''))
												{
													allArrayCharLiterals = false;
													break;
												}

												string itemLiteral = item.Substring(1, (item.Length - 2));
												pattern += itemLiteral.Replace("\\", "\\\\");
											}

											if (!allArrayCharLiterals)
												continue;

											pattern += "]\"";
										}
									}
								}
							}
							else if (_g930.ElvaLin_g936(separator, ".ToCharArray()"))
							{
								allArrayCharLiterals = true;
								// For a ToCharArray separator, the character class is built when
								// the Java code runs, from Pattern.quote of the source string.
								pattern = "\"[\" + java.util.regex.Pattern.quote(" + separator.Substring(0, (separator.Length - ".ToCharArray()".Length)) + ") + \"]\"";
							}
							else if (_g930._g934(separator, "(char)"))
								pattern = separator.Substring("(char)".Length);
							else if (_g930._g934(separator, "Convert.ToChar(") || _g930._g934(separator, "System.Convert.ToChar("))
							{
								int braceOpen = separator.IndexOf('(');
								int braceClose = _g322._g330(separator, braceOpen);

								if (braceClose > -1 && braceClose == separator.Length - 1)
									pattern = _g322._g328(separator, braceOpen, braceClose);
							}
							else if (_g930._g934(separator, "\""))
								pattern = separator;
							else if (_g930.ElvaLin_g936(separator, ".ToString()") || _g930.ElvaLin_g936(separator, ".toString()") || _g930.ElvaLin_g936(separator, ".Text") || _g930._g934(separator, "new String") || separator == "null")
								pattern = separator;
							else
								pattern = "String.valueOf(" + separator + ")";
						}

						// An empty pattern, for example from a Convert.ToChar call that does not
						// span the whole separator, leaves the call unchanged.
						if (pattern.Length > 0)
						{
							// Separators that are not character classes are wrapped in
							// Pattern.quote, so they are matched as literal text and not as a
							// regex.
							if (!allCharLiterals && !allArrayCharLiterals)
								pattern = "java.util.regex.Pattern.quote(" + pattern + ")";

							// A second argument is passed on, except in the char-literal form,
							// where it was already folded into the class.
							if (args.Length == 2 && !allCharLiterals)
								pattern += ", " + args[1].Trim();

							// One-argument calls and char-literal lists get ", -1" because Java's split drops trailing
							// empty strings unless the limit is negative, while .NET Split keeps
							// them.
							if (args.Length == 1 || allCharLiterals)
								pattern += ", -1";

							_p0 = _g3527._g3568(_p0, openParen + 1, (closeParen - openParen - 1), pattern);
						}
					}
				}
			}
		}
	}
}
