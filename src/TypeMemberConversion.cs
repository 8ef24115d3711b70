/*
 * Rewrites C# member accesses on collections, maps, random generators, big numbers, bit arrays and
 * Monitor calls inside one statement string into Java forms. Each method gets the statement by ref
 * and an index just past the matched identifier. It tries a fixed sequence of ReplaceWord or
 * ReplaceMethodNameAndArguments rewrites and stops at the first one that reports success, so the
 * order of the attempts decides which pattern wins. Where no Java equivalent is produced, a
 * ConversionResult comment is queued through AddCommentIfUnprocessed and the text is left as it
 * is. Methods that insert text before the identifier move matchStart and matchEnd forward so later
 * steps still point at the identifier.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using static MemberReplacement;
using static StatementParser;
using static StringUtilities;
using static ParenthesisUtilities;
using static ConversionComments;
using static ArgumentLists;
using static JavaIdentifiers;
using static ExpressionParser;
using static LiteralChecks;
using static NumericLiterals;
using static MethodConversion;
using static CastTypeNames;

internal static partial class TypeMemberConversion
{

	/// <summary>
	/// Maps queue and linked-list members to deque calls. The case-sensitive type check runs first,
	/// and when it reports a match nothing else is tried.
	/// </summary>
	internal static void CheckForQueueMethodRestrictions(ref string type, string optionalPrefix, ref int matchStart, ref int matchEnd, string newMatch)
	{
		if (CheckForCaseSensitiveTypeMatch(ref type, optionalPrefix, ref matchStart, ref matchEnd, newMatch))
		{
			return;
		}

		// SequenceEqual with one argument becomes equals. A comment is queued because the two
		// calls do not compare in the same way.
		if (ReplaceMethodNameAndArguments(ref type, matchEnd, "SequenceEqual", "equals", 1))
		{
			AddCommentIfUnprocessed(ConversionResult.ListEqualsNotIdenticalToSequenceEqual);
			return;
		}

		if (ReplaceWord(ref type, matchEnd, "AddFirst(", "addFirst("))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "AddLast(", "addLast("))
		{
			return;
		}
		// A property chain such as First.Value is replaced by a single getter call, so the
		// ".Value" part disappears from the text.
		if (ReplaceWord(ref type, matchEnd, "First.Value", "getFirst()"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Last.Value", "getLast()"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "RemoveFirst(", "removeFirst("))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "RemoveLast(", "removeLast("))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Peek", "peek"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Enqueue", "offer"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Dequeue", "poll"))
		{
			return;
		}
	}

	/// <summary>
	/// Maps sorted-set members. Min and Max become the calls first() and last(), and Reverse()
	/// becomes descendingSet().
	/// </summary>
	internal static void CheckForSortedSetMethodRestrictions(ref string type, string optionalPrefix, ref int matchStart, ref int matchEnd, string newMatch)
	{
		if (CheckForCaseSensitiveTypeMatch(ref type, optionalPrefix, ref matchStart, ref matchEnd, newMatch))
		{
			return;
		}

		if (ReplaceWord(ref type, matchEnd, "Min", "first()"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Max", "last()"))
		{
			return;
		}
		// The whole "x.Reverse()" call, up to its closing parenthesis, is replaced with
		// the receiver's descendingSet() view.
		if (matchEnd < type.Length && IsMemberInvocation(type, matchEnd, ".Reverse()", false, true, true))
		{
			// The pattern ".Reverse()" has empty parentheses, so the first ')' after matchEnd is
			// its closing parenthesis. For "foo(s.Reverse())" with matchStart 4, closingParen is
			// 14, and the length 1+14-4=11 covers exactly "s.Reverse()". That span becomes
			// optionalPrefix + ".descendingSet()".
			int closingParen = type.IndexOf(')', matchEnd);
			type = ReplaceFromTo(type, matchStart, 1 + closingParen - matchStart, optionalPrefix + ".descendingSet()");
		}
	}

	/// <summary>
	/// Maps list members. Insert and InsertItem both become add, and RemoveAt and RemoveItem both
	/// become remove, because Java's add and remove take the index as their first argument.
	/// </summary>
	internal static void CheckForArrayListMethodRestrictions(ref string type, string optionalPrefix, ref int matchStart, ref int matchEnd, string newMatch)
	{
		if (CheckForCaseSensitiveTypeMatch(ref type, optionalPrefix, ref matchStart, ref matchEnd, newMatch))
		{
			return;
		}

		if (ReplaceMethodNameAndArguments(ref type, matchEnd, "SequenceEqual", "equals", 1))
		{
			AddCommentIfUnprocessed(ConversionResult.ListEqualsNotIdenticalToSequenceEqual);
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "ClearItems", "clear"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "IndexOf", "indexOf"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Insert", "add") || ReplaceWord(ref type, matchEnd, "InsertItem", "add"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "RemoveAt", "remove"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "RemoveItem", "remove"))
		{
			return;
		}
	}

	/// <summary>
	/// Handles stack members. If the match is followed by a LINQ-style or enumeration call
	/// (ToArray, Reverse, First, ElementAt and similar), the text is left unchanged and only the
	/// StackIndexing comment is queued.
	/// </summary>
	internal static void CheckForArrayAndListMethodRestrictions(ref string type, int matchEnd)
	{
		// The bounds check keeps IsMemberInvocation from being asked to look past the end of the
		// statement.
		if (matchEnd < type.Length)
		{
			if (IsMemberInvocation(type, matchEnd, ".ToArray(", false, true, true) || IsMemberInvocation(type, matchEnd, ".GetEnumerator(", false,
				true, true) || IsMemberInvocation(type, matchEnd, ".Reverse(", false, true, true) || IsMemberInvocation(type, matchEnd, ".ElementAt(", false, true,
				true) || IsMemberInvocation(type, matchEnd, ".ElementAtOrDefault(", false, true, true) || IsMemberInvocation(type, matchEnd,
				".First(", false, true, true) || IsMemberInvocation(type, matchEnd, ".FirstOrDefault(", false, true, true) || IsMemberInvocation(type, matchEnd,
				".Last(", false, true, true) || IsMemberInvocation(type, matchEnd, ".LastOrDefault(", false, true, true) || IsMemberInvocation(type, matchEnd,
				".ToList(", false, true, true))
			{
				AddCommentIfUnprocessed(ConversionResult.StackIndexing);
				return;
			}
		}

		if (ReplaceMethodNameAndArguments(ref type, matchEnd, "SequenceEqual", "equals", 1))
		{
			AddCommentIfUnprocessed(ConversionResult.ListEqualsNotIdenticalToSequenceEqual);
			return;
		}

		if (ReplaceWord(ref type, matchEnd, "Peek", "peek"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Pop", "pop"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Push", "push"))
		{
			return;
		}
		// "Count == 0" must be tried before "Count". Once "Count" is rewritten to size() the
		// method returns, so the emptiness test would never become empty().
		if (ReplaceWord(ref type, matchEnd, "Count == 0", "empty()"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Count", "size()"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Clear", "clear"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Contains", "contains"))
		{
			return;
		}
	}

	/// <summary>
	/// Never rewrites anything. It only queues a comment when MoveNext() or Current follows the
	/// match, because iterator use is converted only inside loops.
	/// </summary>
	internal static void CheckForListMethodRestrictions(ref string type, int matchEnd)
	{
		if (matchEnd < type.Length)
		{
			if (IsMemberInvocation(type, matchEnd, ".MoveNext()", false, true, true) || IsMemberInvocation(type, matchEnd, ".Current", false, true,
				true))
			{
				AddCommentIfUnprocessed(ConversionResult.IteratorsOnlyConvertedWithinLoopContexts);
				return;
			}
		}
	}

	/// <summary>
	/// Rewrites entry access. Key becomes getKey() and Value becomes getValue(). Then the hash-map
	/// rewrite continues with argument 0 (for Key) or argument 1 (for Value) of the arguments
	/// string as its prefix.
	/// </summary>
	internal static void CheckForLinkedHashMapMethodRestrictions(ref string type, int matchStart, int matchEnd, string arguments)
	{
		if (ReplaceWord(ref type, matchEnd, "Key", "getKey()"))
		{
			string keyArgument = GetArgumentList(arguments, 0);

			CheckForHashMethodRestrictions(ref type, keyArgument, ref matchStart, ref matchEnd);
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Value", "getValue()"))
		{
			string valueArgument = GetArgumentList(arguments, 1);

			CheckForHashMethodRestrictions(ref type, valueArgument, ref matchStart, ref matchEnd);
			return;
		}

		// Neither Key nor Value followed the match, so the text is left unchanged.
		return;
	}

	/// <summary>
	/// Maps dictionary members to map calls. Add( is always rewritten, and Contains is rewritten
	/// only for an unordered map. Both happen before the case-sensitive type check, which can end
	/// processing. All remaining rewrites run only if that check reports no match.
	/// </summary>
	internal static void CheckForHashMethodRestrictions(ref string type, string optionalPrefix, ref int matchStart, ref int matchEnd, bool isConcurrentDictionary, bool isUnorderedMap, string prefixToPrefix2)
	{
		if (ReplaceWord(ref type, matchEnd, "Add(", "put("))
		{
			return;
		}
		if (isUnorderedMap && ReplaceWord(ref type, matchEnd, "Contains", "containsKey"))
		{
			return;
		}
		if (CheckForCaseSensitiveTypeMatch(ref type, optionalPrefix, ref matchStart, ref matchEnd, prefixToPrefix2))
		{
			return;
		}

		if (ReplaceWord(ref type, matchEnd, "ContainsKey", "containsKey"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "ContainsValue", "containsValue"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "GetEnumerator()", "entrySet().iterator()"))
		{
			return;
		}
		// After Values or getValues() becomes values(), the two follow-up rewrites act on the
		// already-changed text. They turn a chained GetEnumerator() or Count into iterator() or
		// size().
		if (ReplaceWord(ref type, matchEnd, "Values", "values()") || ReplaceWord(ref type, matchEnd, "getValues()", "values()"))
		{
			ReplaceWord(ref type, matchEnd, "values().GetEnumerator()", "values().iterator()");
			ReplaceWord(ref type, matchEnd, "values().Count", "values().size()");
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "Keys", "keySet()") || ReplaceWord(ref type, matchEnd, "getKeys()", "keySet()"))
		{
			ReplaceWord(ref type, matchEnd, "keySet().GetEnumerator()", "keySet().iterator()");
			ReplaceWord(ref type, matchEnd, "keySet().Count", "keySet().size()");
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "set(", "put("))
		{
			return;
		}
		// The concurrent-map members are only considered when the map is a ConcurrentDictionary and
		// the match is directly followed by a dot.
		if (isConcurrentDictionary && matchEnd < type.Length && type[matchEnd] == '.')
		{
			if (ReplaceWord(ref type, matchEnd, "IsEmpty", "isEmpty()"))
			{
				return;
			}
			if (ReplaceMethodNameAndArguments(ref type, matchEnd, "GetOrAdd", "putIfAbsent", 2))
			{
				return;
			}

			if (IsMemberInvocation(type, matchEnd, ".AddOrUpdate(", false, true, true) || IsMemberInvocation(type, matchEnd, ".TryAdd(", false, true,
				true) || IsMemberInvocation(type, matchEnd, ".TryGetValue(", false, true, true) || IsMemberInvocation(type, matchEnd, ".TryRemove(", false, true,
				true) || IsMemberInvocation(type, matchEnd, ".TryUpdate(", false, true, true))
			{
				AddCommentIfUnprocessed(ConversionResult.NoJavaConcurrentHashMapMethodEquivalent);
				return;
			}
		}

		// Replace TryGetValue with get/containsKey:
		if (matchEnd < type.Length && IsMemberInvocation(type, matchEnd, ".TryGetValue(", false, true, true))
		{
			int openingParen = type.IndexOf('(', matchEnd);
			int closingParen = GetClosingParenthesisIndex(type, openingParen);
			if (closingParen > -1)
			{
				string methodArguments = GetParenthesizedContent(type, openingParen, closingParen);
				if (methodArguments.Length > 0)
				{
					string[] arguments = SplitStatementAtOutsideParensBrackets(methodArguments, ',', false);
					if (arguments.Length == 2)
					{
						string key = arguments[0].Trim();
						string valueArgument = arguments[1].Trim(); // "out value"
						bool hasOutKeyword = StartsWith(valueArgument, "out ");
						// Removes the "out " keyword. For "out v", Substring(4) gives "v".
						string value = hasOutKeyword ? valueArgument.Substring("out".Length + 1) : "";
						if (value.Length > 0)
						{
							string replacement;
							// The call is a statement of its own when the text starts with it. It
							// then becomes a plain assignment, and the match indices shift by the
							// inserted "v = " so they still point at the prefix. For
							// "d.TryGetValue(k, out v);", closingParen is 22, and the text becomes
							// "v = d.get(k);" with matchStart 4.
							if (IsMemberInvocation(type, 0, optionalPrefix + ".TryGetValue(", true, true, true))
							{
								replacement = value + " = " + optionalPrefix + ".get(" + key + ")";
								type = ReplaceFromTo(type, matchStart, 1 + closingParen - matchStart, replacement);
								matchStart += (value + " = ").Length;
								matchEnd += (value + " = ").Length;
							}
							else
							{
								// Inside an expression, the call becomes a test that is true when
								// the key exists, and it still assigns the value. Example:
								// "d.containsKey(k) && (v = d.get(k)) == v".
								replacement = optionalPrefix + ".containsKey(" + key + ") && (" + value + " = " + optionalPrefix + ".get(" + key + ")) == " + value;
								// Extra parentheses are added only when the call is not already
								// enclosed by '(' and ')'. Otherwise the && could bind to the
								// surrounding operators. Adding them moves the prefix one
								// character right, hence the +1 shifts.
								if (matchStart > 0 && type[matchStart - 1] == '(' && closingParen + 1 < type.Length && type[closingParen + 1] == ')')
								{
									type = ReplaceFromTo(type, matchStart, 1 + closingParen - matchStart, replacement);
								}
								else
								{
									replacement = "(" + replacement + ")";
									type = ReplaceFromTo(type, matchStart, 1 + closingParen - matchStart, replacement);
									matchStart += 1;
									matchEnd += 1;
								}
							}
						}
					}
				}
			}
			return;
		}

		return;
	}

	/// <summary>
	/// Has two separate jobs. It normalizes a primitive cast directly before or at the match. It
	/// also converts a statement that consists only of a Monitor.Wait, Pulse or PulseAll call.
	/// </summary>
	internal static void ConvertObjectWaitNotifyInvocations(ref string type, bool hasSemicolonFollowing, ref int matchStart, ref int matchEnd)
	{
		string precedingTrimmed = type.Substring(0, matchStart).TrimEnd();
		// The text before the match, ignoring trailing whitespace, must end with one of the
		// parenthesized primitive casts such as "(int)".
		bool precedingClosesParenCast = EndsWith(precedingTrimmed, ')') && (EndsWith(precedingTrimmed, "(boolean)") || EndsWith(precedingTrimmed, "(byte)") || EndsWith(
			precedingTrimmed, "(char)") || EndsWith(precedingTrimmed, "(double)") || EndsWith(precedingTrimmed, "(float)") || EndsWith(precedingTrimmed, "(int)") || EndsWith(
			precedingTrimmed, "(long)") || EndsWith(precedingTrimmed, "(short)"));
		bool followingWithParensCast;
		if (precedingClosesParenCast)
		{
			followingWithParensCast = false;
		}
		else
		{
			string followingTrimmed = type.Substring(matchStart);
			if (StartsWith(followingTrimmed, '('))
			{
				followingWithParensCast = StartsWith(followingTrimmed, "(boolean)") || StartsWith(followingTrimmed, "(byte)") || StartsWith(
					followingTrimmed, "(char)") || StartsWith(followingTrimmed, "(double)") || StartsWith(followingTrimmed, "(float)") || StartsWith(
					followingTrimmed, "(int)") || StartsWith(followingTrimmed, "(long)") || StartsWith(followingTrimmed, "(short)");
			}
			else
			{
				followingWithParensCast = false;
			}
		}
		if (followingWithParensCast || precedingClosesParenCast)
		{
			int parensOpenIndex;
			int parensCloseIndex;
			if (followingWithParensCast)
			{
				parensOpenIndex = type.IndexOf('(', matchStart);
				parensCloseIndex = GetClosingParenthesisIndex(type, parensOpenIndex);
			}
			else
			{
				// For a preceding cast, the search runs backward from matchStart to find the
				// cast's ')', and then its matching '('.
				parensCloseIndex = type.LastIndexOf(')', matchStart);
				parensOpenIndex = GetOpeningParenthesisIndex(type, parensCloseIndex);
			}
			string timeoutArgument = type.Substring(parensOpenIndex + 1, parensCloseIndex - parensOpenIndex - 1).Trim();
			// Only the text between the parentheses is normalized. The cast is then rebuilt in
			// place with its parentheses.
			string convertedArgument = NormalizeCastType(timeoutArgument);
			type = ReplaceFromTo(type, parensOpenIndex, 1 + parensCloseIndex - parensOpenIndex, "(" + convertedArgument + ")");
			int old_matchStart = matchStart;
			// Add in the change in length before the match.
			matchStart += (convertedArgument.Length - timeoutArgument.Length);
			matchEnd += (matchStart - old_matchStart);
			return;
		}

		// Replace .NET Monitor.Wait()|Pulse()|PulseAll() idiom with language-specific equivalents:
		if (type.Contains("Monitor.") && !hasSemicolonFollowing && ContainsWordCharOutsideParensBrackets(type, matchStart, BracketType.Round))
		{
			int openingParen = GetOpeningParenthesisIndex(type, matchStart, BracketType.Round);
			if (openingParen > -1)
			{
				int closingParen = GetClosingParenthesisIndex(type, openingParen);
				// The call must end the statement: its ')' is either the last character or
				// followed only by a final ';'.
				if (closingParen == type.Length- 1 || closingParen == type.Length - 2 && type[type.Length - 1] == ';')
				{
					string methodArguments = GetParenthesizedContent(type, openingParen, closingParen);
					if (methodArguments.Length > 0)
					{
						string statementWithoutWhitespace = RemoveAllWhitespace(type.Trim().TrimEnd(';'));
						string argumentsWithoutWhitespace = RemoveAllWhitespace(methodArguments);
						// The comparison strips all whitespace and the trailing semicolon, so
						// spacing and full or short qualification do not matter. Any other code in
						// the statement prevents a match.
						if (statementWithoutWhitespace == "System.Threading.Monitor.Wait(" + argumentsWithoutWhitespace + ")" || statementWithoutWhitespace == "Monitor.Wait(" + argumentsWithoutWhitespace + ")")
						{
							string[] arguments = SplitStatementAtOutsideParensBrackets(methodArguments, ',', false);
							// A one-argument Wait becomes "obj.wait()". A two-argument form
							// becomes "obj.wait(timeout)", with the first argument as the
							// receiver.
							if (arguments.Length == 1)
							{
								type = JavaWithoutSemicolon(type) + methodArguments + ".wait()";
							}
							else
							{
								type = JavaWithoutSemicolon(type) + arguments[0].Trim() + ".wait(" + arguments[1].Trim() + ")";
							}
						}
						else if (JavaIdentifiers.IsAtValidIdIdentifierStart(methodArguments))
						{
							if (statementWithoutWhitespace == "System.Threading.Monitor.Pulse(" + argumentsWithoutWhitespace + ")" || statementWithoutWhitespace == "Monitor.Pulse(" + argumentsWithoutWhitespace + ")")
							{
								type = JavaWithoutSemicolon(type) + methodArguments + ".notify()";
							}
							else if (statementWithoutWhitespace == "System.Threading.Monitor.PulseAll(" + argumentsWithoutWhitespace + ")" || statementWithoutWhitespace == "Monitor.PulseAll(" + argumentsWithoutWhitespace + ")")
							{
								type = JavaWithoutSemicolon(type) + methodArguments + ".notifyAll()";
							}
						}
						// Make sure the statement keeps its semicolon:
						if (!EndsWith(type, ';'))
						{
							type = type + ";";
						}
					}
				}
			}
		}
		return;
	}

	/// <summary>
	/// Maps Random members. Next becomes nextInt, and the two-argument form is then adjusted.
	/// </summary>
	internal static void CheckForRandomMethodRestrictions(ref string type, int matchEnd)
	{
		if (ReplaceWord(ref type, matchEnd, "Next", "nextInt"))
		{
			// Some Next() overloads map to nextInt() and some map to nextInt(int):
			int openingParen = type.IndexOf('(', matchEnd);
			int closingParen = GetClosingParenthesisIndex(type, openingParen);
			if (closingParen > -1)
			{
				string methodArguments = GetParenthesizedContent(type, openingParen, closingParen);
				if (methodArguments.Length > 0)
				{
					string[] arguments = SplitStatementAtOutsideParensBrackets(methodArguments, ',', false);
					if (arguments.Length == 2)
					{
						// Next(0, n) keeps only the upper bound. "r.nextInt(0, 10)" becomes
						// "r.nextInt(10)". A lower bound other than the literal "0" is left in
						// place and flagged. Calls with zero or one argument are not changed
						// further.
						if (arguments[0].Trim() == "0")
						{
							string upperBound = arguments[1].Trim();
							type = ReplaceFromTo(type, openingParen + 1, closingParen - openingParen - 1, upperBound);
						}
						else
						{
							AddCommentIfUnprocessed(ConversionResult.NoJavaTwoArgumentVersionOfRandomNextInt);
						}
					}
				}
			}
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "NextDouble", "nextDouble"))
		{
			return;
		}
		if (ReplaceWord(ref type, matchEnd, "NextBytes", "nextBytes"))
		{
			return;
		}
	}

	/// <summary>
	/// Converts a value assigned to a decimal, or passed to a setter, into a BigDecimal constructor
	/// when it is a literal. Otherwise it falls back to method, TryParse and TryCreate handling.
	/// </summary>
	internal static void CheckForBigNumberConstructors(ref string type, string optionalPrefix, bool isJavaSet, ref int statementStart, ref int lastMatchEnd)
	{
		// A call is treated as a setter if it is a Java-style set call whose prefix starts with
		// "set", or if the prefix contains ".set".
		bool isSetter = (isJavaSet && StartsWith(optionalPrefix, "set")) || optionalPrefix.Contains(".set");
		string arg = "";
		int indexOfEq = -1;
		// Handle a setter method call:
		if (isSetter)
		{
			// For a setter, the value is the argument list inside the statement's last pair of
			// parentheses.
			int closeParen = type.LastIndexOf(')');
			int openParen = GetOpeningParenthesisIndex(type, closeParen);
			if (openParen > -1)
			{
				arg = GetArgumentList(type, openParen, closeParen);
				indexOfEq = IndexOf(type, arg, openParen);
			}
		}
		// Handle an assignment:
		else
		{
			RemoveWhiteSpaceAroundDot(ref type, optionalPrefix);
			// For an assignment, the value is the expression right after the first '=' at or past
			// lastMatchEnd.
			if (IsMemberInvocation(type, lastMatchEnd, " = ", false, true, true))
			{
				int indexOfAssign = type.IndexOf('=', lastMatchEnd);
				arg = GetExpressionAt(type, indexOfAssign, Operators.None).Trim();
				indexOfEq = IndexOf(type, arg, indexOfAssign);
			}
		}
		// indexOfEq is where the value text starts. When a value was found, the method always
		// returns here, even if the value is not a literal and nothing was replaced.
		if (indexOfEq > -1)
		{
			bool decimalLit = false;
			bool withoutSuffix = false;
			string numLit = arg;
			if (IsNumericLiteral(arg))
			{
				decimalLit = true;
			}
			else if (IsDecimalOrIntegerLiteral(arg))
			{
				withoutSuffix = true;
				decimalLit = true;
			}
			else if (HasNumericSuffix(arg) && IsDecimalOrIntegerLiteral(arg.Substring(0, arg.Length - 1)))
			{
				withoutSuffix = true;
				decimalLit = true;
				numLit = arg.Substring(0, arg.Length - 1);
			}
			// Optimize for literals:
			if (decimalLit)
			{
				if (withoutSuffix)
				{
					// Only literals that went through the plain or suffix-stripped branches are
					// range-checked. A value accepted by IsNumericLiteral is emitted as written.
					double literalValue = ParseNumericLiteral(numLit);
					// Values beyond the range of long, and fractional values, are passed as strings:
					if (literalValue > 9.223372036854776E+18 || numLit.IndexOfAny(new[] { '.', 'e', 'E' }) > -1)
					{
						numLit = "\"" + numLit + "\"";
					}
					else if (literalValue > 2147483647.0)
					{
						numLit = numLit + "L";
					}
				}
				type = ReplaceFromTo(type, indexOfEq, arg.Length, "new java.math.BigDecimal(" + numLit + ")");
			}
			return;
		}

		if (!isSetter)
		{
			int ignoredStart = 0;
			// The result of CheckForMethod is not checked. TryParse and TryCreate are still tried
			// afterwards, and the first that reports success ends the method.
			CheckForMethod(ref type, optionalPrefix, "", _g1508, null, ref ignoredStart, ref statementStart, ref lastMatchEnd);
			if (CheckForTryParse(ref type, optionalPrefix, ParseTargetType.Decimal, false, ref statementStart, ref lastMatchEnd))
			{
				return;
			}

			if (CheckForTryCreate(ref type, optionalPrefix, ParseTargetType.Decimal, statementStart, lastMatchEnd))
			{
				return;
			}

		}
	}

	/// <summary>
	/// Works like the BigDecimal routine, but first maps the no-argument ToByteArray and ToString
	/// calls. Numeric literals are wrapped in BigInteger.valueOf without any range or suffix
	/// handling.
	/// </summary>
	internal static void CheckForBigIntegerConstructors(ref string type, string optionalPrefix, bool isJavaSet, ref int statementStart, ref int lastMatchEnd)
	{
		string arg = "";
		int indexOfEq = -1;
		if (ReplaceMethodNameAndArguments(ref type, lastMatchEnd, "ToByteArray", "toByteArray", 0))
		{
			return;
		}
		if (ReplaceMethodNameAndArguments(ref type, lastMatchEnd, "ToString", "toString", 0))
		{
			return;
		}
		bool isSetter = (isJavaSet && StartsWith(optionalPrefix, "set")) || optionalPrefix.Contains(".set");
		if (isSetter)
		{
			int closeParen = type.LastIndexOf(')');
			int openParen = GetOpeningParenthesisIndex(type, closeParen);
			if (openParen > -1)
			{
				arg = GetArgumentList(type, openParen, closeParen);
				indexOfEq = IndexOf(type, arg, openParen);
			}
		}
		else
		{
			RemoveWhiteSpaceAroundDot(ref type, optionalPrefix);
			if (IsMemberInvocation(type, lastMatchEnd, " = ", false, true, true))
			{
				int indexOfAssign = type.IndexOf('=', lastMatchEnd);
				arg = GetExpressionAt(type, indexOfAssign, Operators.None).Trim();
				indexOfEq = IndexOf(type, arg, indexOfAssign);
			}
		}
		if (indexOfEq > -1)
		{
			if (IsNumericLiteral(arg))
			{
				type = ReplaceFromTo(type, indexOfEq, arg.Length, "java.math.BigInteger.valueOf(" + arg + ")");
			}
			// Returns once a value position was found, whether or not it was a literal.
			return;
		}

		if (!isSetter)
		{
			int ignoredStart = 0;
			CheckForMethod(ref type, optionalPrefix, "", _g1509, null, ref ignoredStart, ref statementStart, ref lastMatchEnd);
			if (CheckForTryParse(ref type, optionalPrefix, ParseTargetType.None, false, ref statementStart, ref lastMatchEnd))
			{
				return;
			}

			if (CheckForTryCreate(ref type, optionalPrefix, ParseTargetType.None, statementStart, lastMatchEnd))
			{
				return;
			}

		}
	}

	/// <summary>
	/// Maps bit-array members that follow "prefix." to their Java counterparts. There must be a '.'
	/// at lastMatchEnd and a word after it.
	/// </summary>
	internal static void ProcessDotMethodsAndProperties(ref string type, string optionalPrefix, ref int statementStart, ref int lastMatchEnd)
	{
		// The statement needs at least one character after the dot, or there is no member name to
		// read.
		if (lastMatchEnd >= type.Length - 1)
		{
			return;
		}

		if (type[lastMatchEnd] != '.')
		{
			return;
		}

		int dotEnd = lastMatchEnd + 1;
		string word = GetWordFromIndex(type, dotEnd);
		if (word.Length == 0)
		{
			return;
		}

		if (word == "And" || word == "Or" || word == "Xor")
		{
			// And, Or and Xor are rewritten only when the statement, with whitespace removed,
			// starts with "p.And(" or "p=p.And(". Both forms become the in-place call
			// "p.and(arg);", which keeps the assignment's meaning.
			if (StartsWith(RemoveAllWhitespace(type), optionalPrefix + "." + word + "(") || StartsWith(RemoveAllWhitespace(type), optionalPrefix + "=" + optionalPrefix + "." + word + "("))
			{
				int parenStart = type.IndexOf('(', lastMatchEnd);
				string methodArguments = GetParenthesizedContent(type, parenStart);
				if (methodArguments.Length > 0)
				{
					string[] arguments = SplitStatementAtOutsideParensBrackets(methodArguments, ',', false);
					if (arguments.Length == 1)
					{
						type = JavaWithoutSemicolon(type) + optionalPrefix + "." + word.TrimStart('@').ToLower() + "(" + methodArguments + ");";
						// The statement has been rebuilt, so the prefix is searched for again and
						// both indices are reset from where it now sits.
						statementStart = IndexOfAnyIdentifier(type, optionalPrefix, 0, true);
						lastMatchEnd = statementStart + optionalPrefix.Length;
					}
				}
			}
			return;
		}

		if (word == "Get")
		{
			ReplaceMethodNameAndArguments(ref type, lastMatchEnd, word, "get", 1);
			return;
		}

		if (word == "Not")
		{
			// Not is rewritten only when the whole statement is "p.Not()" or "p=p.Not()". It
			// becomes a flip of every bit from 0 to p.size().
			if (RemoveAllWhitespace(type.TrimStart().TrimEnd(';')) == optionalPrefix + "." + word + "()" || RemoveAllWhitespace(type.TrimStart().TrimEnd(';')) == optionalPrefix + "=" + optionalPrefix + "." + word + "()")
			{
				type = JavaWithoutSemicolon(type) + optionalPrefix + ".flip(0, " + optionalPrefix + ".size());";
				statementStart = IndexOfAnyIdentifier(type, optionalPrefix, 0, true);
				lastMatchEnd = statementStart + optionalPrefix.Length;
			}
			return;
		}

		if (word == "Set")
		{
			int parenStart = type.IndexOf('(', lastMatchEnd);
			string methodArguments = GetParenthesizedContent(type, parenStart);
			if (methodArguments.Length > 0)
			{
				string[] arguments = SplitStatementAtOutsideParensBrackets(methodArguments, ',', false);
				// Set is renamed only when it has exactly the two arguments index and value.
				if (arguments.Length == 2)
				{
					ReplaceMethodNameAndArguments(ref type, lastMatchEnd, word, "set", 2);
				}
			}
			return;
		}

		if (word == "SetAll")
		{
			int openingParen = type.IndexOf('(', lastMatchEnd);
			int closingParen = GetClosingParenthesisIndex(type, openingParen);
			if (closingParen > -1)
			{
				string methodArguments = GetParenthesizedContent(type, openingParen, closingParen);
				if (methodArguments.Length > 0)
				{
					string[] arguments = SplitStatementAtOutsideParensBrackets(methodArguments, ',', false);
					if (arguments.Length == 1)
					{
						// SetAll(false) becomes clear(). Any other argument sets the whole range.
						// "b.SetAll(true)" becomes "b.set(0, b.size(), true)".
						if (methodArguments == "false")
						{
							type = ReplaceFromTo(type, dotEnd, 1 + closingParen - dotEnd, "clear()");
						}
						else
						{
							type = ReplaceFromTo(type, dotEnd, 1 + closingParen - dotEnd, "set(0, " + optionalPrefix + ".size(), " + methodArguments + ")");
						}
					}
				}
			}
			return;
		}

		if (word == "Count")
		{
			ReplaceWord(ref type, lastMatchEnd, word, "size()");
			return;
		}
	}

	/// <summary>
	/// Renames a SetValue( call found at matchEnd to set(.
	/// </summary>
	internal static void CheckForSetValueMethod(ref string type, int matchEnd)
	{
		ReplaceWord(ref type, matchEnd, "SetValue(", "set(");
	}

	/// <summary>
	/// Renames an Invoke( call found at matchEnd to newInstance(.
	/// </summary>
	internal static void CheckForInvokeMethod(ref string type, int matchEnd)
	{
		ReplaceWord(ref type, matchEnd, "Invoke(", "newInstance(");
	}
}
