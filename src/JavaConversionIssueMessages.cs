/*
 * Fills a caller-supplied dictionary with the issue texts for Java conversion, keyed by
 * ConversionIssue. Each entry pairs a message with a severity, either Task or Warning, and a
 * boolean flag. The dictionary is neither created nor cleared here, so the caller owns it and
 * decides when this runs.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

internal static class JavaConversionIssueMessages
{
	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so a second call on the same dictionary fails at
	/// the first entry. A null dictionary throws on that same first Add.
	/// </summary>
	public static void AddMessages(Dictionary<ConversionIssue, IssueMessage> messages)
	{
			messages.Add(ConversionIssue.MainMethodReturnsInteger, new IssueMessage("This 'main' method returns 'int', which is not allowed in Java:", IssueSeverity.Task, false));
			// Only this entry and the unsigned-types entry pass true for the flag.
			messages.Add(ConversionIssue.InstantiationOfArrayOfGenericTypeParamConverted, new IssueMessage("Java does not allow direct instantiation of arrays of generic type parameters:", IssueSeverity.Warning, true));
			messages.Add(ConversionIssue.ArithmeticOperationInvolvingNullableTypeInstances, new IssueMessage("Arithmetic operations involving nullable type instances are not converted to null-value logic:", IssueSeverity.Task, false));
			messages.Add(ConversionIssue.BitwiseOperationInvolvingNullableTypeInstances, new IssueMessage("Bitwise operations involving nullable type instances are not converted to null-value logic:", IssueSeverity.Task, false));
			messages.Add(ConversionIssue.UnsignedIntegerTypesUsed, new IssueMessage("Unsigned integer types have no direct equivalent in Java:", IssueSeverity.Warning, true));
			// This entry and the next cover the two outcomes of one decision: replaced when the
			// left operand was unsigned, kept otherwise.
			messages.Add(ConversionIssue.RightShiftReplaced, new IssueMessage("The right shift operator was replaced by Java's logical right shift operator since the left operand was originally of an unsigned type, but you should confirm this replacement:", IssueSeverity.Warning, false));
			messages.Add(ConversionIssue.RightShiftNotReplaced, new IssueMessage("The right shift operator was not replaced by Java's logical right shift operator since the left operand was not confirmed to be of an unsigned type, but you should review whether the logical right shift operator (>>>) is more appropriate:", IssueSeverity.Warning, false));
			messages.Add(ConversionIssue.KeywordSoChangeName, new IssueMessage("... is a keyword in Java. Change the name:", IssueSeverity.Task, false));
			messages.Add(ConversionIssue.NoPreprocessor, new IssueMessage("There is no preprocessor in Java:", IssueSeverity.Task, false));
			messages.Add(ConversionIssue.FollowingPackageShouldBeSavedToSeparateFile, new IssueMessage("The following package should be saved to a separate file:", IssueSeverity.Task, false));
	}
}
