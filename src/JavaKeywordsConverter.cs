/*
 * Fills a caller-supplied dictionary with the message text, severity and a boolean flag for each
 * Java-specific conversion issue, taking one message from the property below.
 */
using System.Collections.Generic;
using static IssueUtil;

internal static class JavaKeywordsConverter
{
	/// <summary>
	/// Uses Add, so a null dictionary throws NullReferenceException, and any key already present,
	/// including from a second call on the same dictionary, throws ArgumentException. Entries
	/// already in the dictionary are left alone.
	/// </summary>
	public static void ConvertJavaSpecificIssueTypesToStrings(Dictionary<Issue, IssueInfo> issueTypeToStringDictionary)
	{
		issueTypeToStringDictionary.Add(Issue.MainMethodReturnsInteger, new IssueInfo("This 'main' method returns 'int', which is not allowed in Java:", IssueSeverity.ToDo, false));
		// Only this entry and UnsignedTypeNotAvailable pass true as the third argument; every
		// other entry passes false.
		issueTypeToStringDictionary.Add(Issue.InstantiationOfArrayOfGenericTypeParamConverted, new IssueInfo("Java does not allow direct instantiation of arrays of generic type parameters:", IssueSeverity.Warning, true));
		issueTypeToStringDictionary.Add(Issue.ArithmeticOperationInvolvingNullableTypeInstances, new IssueInfo("Arithmetic operations involving nullable type instances are not converted to null-value logic:", IssueSeverity.ToDo, false));
		issueTypeToStringDictionary.Add(Issue.BitwiseOperationInvolvingNullableTypeInstances, new IssueInfo("Bitwise operations involving nullable type instances are not converted to null-value logic:", IssueSeverity.ToDo, false));
		issueTypeToStringDictionary.Add(Issue.UnsignedTypeNotAvailable, new IssueInfo("Unsigned integer types have no direct equivalent in Java:", IssueSeverity.Warning, true));
		// This entry and the next one form a pair for the right shift operator, one for each
		// outcome; both are warnings.
		issueTypeToStringDictionary.Add(Issue.RightShiftReplaced, new IssueInfo("The right shift operator was replaced by Java's logical right shift operator since the left operand was originally of an unsigned type, but you should confirm this replacement:", IssueSeverity.Warning, false));
		issueTypeToStringDictionary.Add(Issue.RightShiftNotReplaced, new IssueInfo(STR_JavaConversionDifference, IssueSeverity.Warning, false));
		issueTypeToStringDictionary.Add(Issue.KeywordSoChangeName, new IssueInfo("... is a keyword in Java. Change the name:", IssueSeverity.ToDo, false));
		issueTypeToStringDictionary.Add(Issue.NoPreprocessor, new IssueInfo("There is no preprocessor in Java:", IssueSeverity.ToDo, false));
		issueTypeToStringDictionary.Add(Issue.FollowingPackageShouldBeSavedToSeparateFile, new IssueInfo("The following package should be saved to a separate file:", IssueSeverity.ToDo, false));
	}

	/// <summary>
	/// Returns the same fixed text on every read, and this text is also the message registered for
	/// RightShiftNotReplaced.
	/// </summary>
	public static string STR_JavaConversionDifference
	{
		get
		{
			return "The right shift operator was not replaced by Java's logical right shift operator since the left operand was not confirmed to be of an unsigned type, but you should review whether the logical right shift operator (>>>) is more appropriate:";
		}
	}
}
