/*
 * Replaces each C# lambda body written in braces with a numbered placeholder token and stores the
 * body's lines under that token. AddAnonymousMethods later swaps the tokens in a statement for the
 * converted body lines. A body is handled in one of two shapes: a brace block on the same line as
 * "=>", or an arrow that ends the statement, with the body on the following statements, which are
 * consumed from the statement list. The token counter and the token dictionary are static and
 * shared, so InitConversion must reset them before each conversion run.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

internal static class SyntaxConversion_LINQExpressionConversion
{
	/// <summary>
	/// Each token is this prefix followed by the counter, so the third lambda gets LAMBDA_TOKEN
	/// followed by "3".
	/// </summary>
	private const string LAMBDA_TOKEN = "TangibleLambdaToken";

	/// <summary>
	/// The counter only increases until InitConversion, which keeps every token in a run distinct
	/// for the Dictionary.Add calls.
	/// </summary>
	private static int anonymousMethodCount;

	public static void InitConversion()
	{
		anonymousMethodCount = 0;

		anonymousMethods.Clear();
	}

	/// <summary>
	/// Rewrites statement in place. Because the search continues just past each arrow, it also
	/// scans text that an earlier replacement put there.
	/// </summary>
	public static void ConvertLambdas(ref string statement, List<string> statements, int statementsIndex, ref int bracketLevel, LambdaExpressionConversionParameters parameterPackage, StringBuilder postAction)
	{
		// first convert the arrows
		string arrow = "=>";
		int arrowIndex = -1;
		while ((arrowIndex = StringHelper.IndexOf(statement, arrow, arrowIndex + 1, true)) > -1)
		{
			int rightOfArrowIndex = arrowIndex + arrow.Length;
			// True when "=>" is the last non-space text, as in "list.ForEach(x =>", where the body
			// starts on a following statement.
			bool lambdaArrowIsStatementExpressionLevel = rightOfArrowIndex == statement.TrimEnd().Length;
			bool lambdaBodyIsInline = !lambdaArrowIsStatementExpressionLevel && rightOfArrowIndex < statement.Length && StringHelper.CharAtRelative(statement, rightOfArrowIndex) == '{';

			// Cancelling returns at once and can leave statement partly rewritten.
			if (App.CancelConversion)
			{
				return;
			}

			if (lambdaBodyIsInline)
			{
				int bodyIndex = statement.IndexOf('{', rightOfArrowIndex);
				int closingBodyBracketIndex = CharFunctions.GetClosingBracketPosition(statement, bodyIndex);
				// If GetClosingBracketPosition finds no matching '}', this lambda is left
				// unchanged.
				if (closingBodyBracketIndex > -1)
				{
					anonymousMethodCount++;
					string lambdaToken = LAMBDA_TOKEN + anonymousMethodCount.ToString();
					string lambdaBody = statement.Substring(bodyIndex + 1, closingBodyBracketIndex - bodyIndex - 1).Trim();
					// The braces and everything between them are replaced, so "x => { f(); }"
					// becomes "x => " followed by the token.
					statement = StringFunctions.ReplaceAtIndex(statement, bodyIndex, 1 + closingBodyBracketIndex - bodyIndex, lambdaToken);

					QuotedStringHandling.ReplaceQuotedStrings(ref lambdaBody);
					int removedContainerCount;
					lambdaBody = BlockFunctions.RemoveProcessedBlockContainers(lambdaBody, out removedContainerCount, true, false, "", true);

					List<string> lambdaBodyList = new List<string>(StringHelper.LineSplitter(lambdaBody));

					List<string> lambdaOut = new List<string>();

					// The stored body is wrapped in brace lines at the statement's indent, with
					// each body line indented one SideEffectToken.Tab deeper.
					String indent = StringHelper.GetLeadingWhitespace(statement);

					lambdaOut.Add(indent + "{");

					foreach (String lambdaLine in lambdaBodyList)
					{
						lambdaOut.Add(indent + SideEffectToken.Tab + lambdaLine);
					}

					lambdaOut.Add(indent + "}");

					anonymousMethods.Add(lambdaToken, lambdaOut);
				}
			}
			else if (lambdaArrowIsStatementExpressionLevel)
			{
				// multi-statement-expression lambda body, need to shuffle lines and parse

				List<string> lambdaOut = new List<string>();
				string lambdaBody = "";
				bool looking = false;
				// Lines before the first line that starts with '{' go straight to lambdaOut (see
				// the last else below).
				for (int i = statementsIndex + 1; i < statements.Count; i++)
				{
					String lambdaLine = statements[i].TrimEnd();
					if (!looking && StringHelper.StartsWith(lambdaLine, 0, '{', true))
					{
						looking = true;
					}
					if (looking)
					{
						// Empty lines, converter comments, '#' lines and "ignore" lines are copied
						// unchanged and are not counted toward bracket matching.
						if (lambdaLine.Length > 0 && !StringHelper.StartsWith(lambdaLine, 0, LineComments.ConverterCommentPrefix, true, true) && lambdaLine.TrimStart()[0] != '#' && lambdaLine != "ignore")
						{
							string headerComment;
							LineComments.SeparateHeaderComments(ref lambdaLine, out headerComment);
							if (App.CancelConversion)
							{
								return;
							}

							TokenHandling.ReplaceStringTokens(ref lambdaLine, parameterPackage.quotedTokenDictionary);
							TokenHandling.ReplaceStringTokens(ref lambdaLine, parameterPackage.verbatimTokenDictionary);
							// Nested lambdas on this line are converted first. This recursive call
							// can itself remove later entries from statements.
							ConvertLambdas(ref lambdaLine, statements, i, ref bracketLevel, parameterPackage, postAction);

							// This is the body's length before the line is appended, used below to
							// turn a position in the whole body into a position in this line.
							int nextLambdaBodyLength = lambdaBody.Length;
							lambdaBody += lambdaLine;

							int lambdaBodyOpenBracketPos = lambdaBody.IndexOf('{');
							int closingLambdaBodyBracketPos = CharFunctions.GetClosingBracketPosition(lambdaBody, lambdaBodyOpenBracketPos);
							if (closingLambdaBodyBracketPos > -1)
							{
								anonymousMethodCount++;
								string lambdaToken = LAMBDA_TOKEN + anonymousMethodCount.ToString();
								// For example, if the body so far is 20 characters and this line
								// is "}));" with its matching '}' at 20, tokenInsertIndex is 0.
								// The statement then gets " token));" and the stored line is "}".
								int tokenInsertIndex = closingLambdaBodyBracketPos - nextLambdaBodyLength;
								if (1 + tokenInsertIndex < lambdaLine.Length)
								{
									statement += " " + lambdaToken + lambdaLine.Substring(1 + tokenInsertIndex);
								}
								else
								{
									statement += " " + lambdaToken;
								}

								if (!statement.EndsWith(";") && !LineFunctions.IsProcessed(statement))
								{
									// j is not incremented because RemoveAt shifts the next line
									// into slot j. Joining stops after a line ending in ';' or at
									// the end of the list.
									for (int j = i + 1; j < statements.Count;)
									{
										String nextLine = statements[j].TrimEnd();
										String nextLinesComment = "";
										if (nextLine.Length > 0 && !StringHelper.StartsWith(nextLine, 0, LineComments.ConverterCommentPrefix, true, true) && nextLine.TrimStart()[0] != '#' && nextLine != "ignore")
										{
											LineComments.SeparateHeaderComments(ref nextLine, out nextLinesComment);
											if (App.CancelConversion)
											{
												return;
											}

											ConvertLambdas(ref nextLine, statements, j, ref bracketLevel, parameterPackage, postAction);
										}
										statement += nextLine.TrimStart();
										statements.RemoveAt(j);
										if (nextLine.EndsWith(";"))
										{
											break;
										}
									}
								}

								// we need to remove the statements we "stole" here because we don't want them converted as separate statements later:
								for (int j = i; j >= statementsIndex + 1; j--)
								{
									statements.RemoveAt(j);
								}

								if (headerComment.Length > 0)
								{
									lambdaOut.Add(lambdaLine.Substring(0, tokenInsertIndex + 1) + " " + LineComments.SingleLineCommentPrefix + headerComment);
								}
								else
								{
									lambdaOut.Add(lambdaLine.Substring(0, tokenInsertIndex + 1));
								}

								anonymousMethods.Add(lambdaToken, lambdaOut);

								// Scanning ends once the body closes. If it never closes, nothing
								// is stored and statement keeps just the arrow.
								break;
							}
							else
							{
								if (headerComment.Length > 0)
								{
									lambdaOut.Add(lambdaLine + " " + LineComments.SingleLineCommentPrefix + headerComment);
								}
								else
								{
									lambdaOut.Add(lambdaLine);
								}
							}
						}
						else
						{
							lambdaOut.Add(lambdaLine);
						}
					}
					else
					{
						lambdaOut.Add(lambdaLine);
					}
				}
			}
		}
	}

	/// <summary>
	/// Maps each token to its body lines. ConvertLambdas fills it, and AddAnonymousMethods empties
	/// it.
	/// </summary>
	private static readonly Dictionary<string, List<string>> anonymousMethods = new Dictionary<string, List<string>>();

	/// <summary>
	/// Tokens are taken from the rightmost one leftward, and the text after each token is appended
	/// to that body's last line. For "f(a =&gt; T1, b =&gt; T2);", T2's last line becomes "});" and
	/// T1's becomes "}, b =&gt;", so sb gets "f(a =&gt;", then T1's lines, then T2's. The stack
	/// makes the bodies come out left to right.
	/// </summary>
	public static bool AddAnonymousMethods(ref string statement, StringBuilder sb, LambdaExpressionConversionParameters parameterPackage)
	{
		Stack<List<string>> stack = null;
		int loc;
		while ((loc = StringFunctions.LastIndexOf(statement, LAMBDA_TOKEN, statement.Length - 1)) > -1)
		{
			if (App.CancelConversion)
			{
				return false;
			}

			string token = TagHandling.GetTagFromIndex(statement, loc);
			// An unreadable or unknown token returns false without writing anything to sb.
			if (token.Length == 0)
			{
				return false;
			}
			if (!anonymousMethods.ContainsKey(token))
			{
				return false;
			}
			int tokenEnd = loc + token.Length;
			string spill;
			if (tokenEnd < statement.Length)
			{
				spill = statement.Substring(tokenEnd);
			}
			else
			{
				spill = "";
			}
			statement = statement.Substring(0, loc).TrimEnd();
			List<string> lambdaList = anonymousMethods[token];
			ConvertLambdaBody(lambdaList, parameterPackage);
			if (spill.Length > 0)
			{
				lambdaList[lambdaList.Count - 1] += spill;
			}
			// The stack is created only on the first token found, so a null stack means the
			// statement held no token.
			if (stack == null)
			{
				stack = new Stack<List<string>>();
			}
			stack.Push(lambdaList);
			anonymousMethods.Remove(token);
		}

		if (stack != null)
		{
			// An empty remaining statement is not written, so the output begins with the first
			// body.
			if (statement.Length > 0)
			{
				sb.Append("\r\n" + statement);
			}
			do
			{
				List<string> current = stack.Pop();
				for (int c = 0; c < current.Count; c++)
				{
					sb.Append("\r\n" + current[c]);
				}
			} while (stack.Count > 0);

			return true;
		}

		return false;
	}

	private static void ConvertLambdaBody(List<string> anonymousMethod, LambdaExpressionConversionParameters parameterPackage)
	{
		// perform eleveling conversions again on the lambda:
		string lambda = "";
		// The lines are joined with CRLF so the body can be converted as one text.
		for (int i = 0; i < anonymousMethod.Count; i++)
		{
			string line = anonymousMethod[i];
			if (i > 0)
			{
				lambda += "\r\n";
			}
			lambda += line;
		}

		CommentHandling.ClosePendingStateAllProtocols();
		lambda = LambdaExpressionConversionParameters.ConvertLambdaBody(lambda, parameterPackage).TrimEnd();
		anonymousMethod.Clear();
		// The list is refilled in place, so any code holding this list object sees the converted
		// lines.
		anonymousMethod.AddRange(new List<string>(StringHelper.LineSplitter(lambda)));
	}
}
