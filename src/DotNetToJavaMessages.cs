using System.Collections.Generic;

static class DotNetToJavaMessages
{
	/// <summary>
	/// Dictionary.Add throws ArgumentException on a key that is already present. Calling this twice
	/// with the same dictionary, or with one that already holds any of these keys, therefore fails
	/// at the first duplicate and leaves the entries added before it in place.
	/// </summary>
	public static void AddMessages(Dictionary<_g354, _g355> messages)
	{
		messages.Add(_g354.StreamReaderConstructorNotIdentical_DotNetToJava, new _g355("The java.io.InputStreamReader constructor does not accept all the arguments passed to the System.IO.StreamReader constructor:", _g2920.Warning, true));
		messages.Add(_g354.StreamWriterConstructorNotIdentical_DotNetToJava, new _g355("The java.io.OutputStreamWriter constructor does not accept all the arguments passed to the System.IO.StreamWriter constructor:", _g2920.Warning, true));
		// Texts that start with App.ProductName are concatenated once, when this method runs, so a
		// later change to the product name does not show in entries already added.
		messages.Add(_g354.StreamAmbiguous_DotNetToJava, new _g355(App.ProductName + " cannot determine whether this System.IO.Stream is input or output:", _g2920.ToDo, false));
		messages.Add(_g354.FileStreamAmbiguous_DotNetToJava, new _g355(App.ProductName + " cannot determine whether this System.IO.FileStream is input or output:", _g2920.ToDo, false));
		messages.Add(_g354.FileModeAmbiguous_DotNetToJava, new _g355(App.ProductName + " cannot determine whether this System.IO.FileStream is using FileMode.Append or not:", _g2920.ToDo, false));
		messages.Add(_g354.MemoryStreamAmbiguous_DotNetToJava, new _g355(App.ProductName + " cannot determine whether this System.IO.MemoryStream is input or output:", _g2920.ToDo, false));
		messages.Add(_g354.StringCompareNotConverted_DotNetToJava, new _g355("The following System.String compare method is not converted:", _g2920.ToDo, false));
		messages.Add(_g354.Attributes_DotNetToJava, new _g355("Java annotations will not correspond to .NET attributes:", _g2920.ToDo, true));
		messages.Add(_g354.CouldNotConfirmAliasAsNamespaceOrType_DotNetToJava, new _g355(App.ProductName + " could not confirm whether this is a namespace alias or a type alias:", _g2920.ToDo, false));
		messages.Add(_g354.OperatorOverloadNotConverted_DotNetToJava, new _g355("The following operator overload is not converted by " + App.ProductName + ":", _g2920.ToDo, false));
		messages.Add(_g354.InterfaceMethodsWillNeedAdjustment_DotNetToJava, new _g355("The interface type was changed to the closest equivalent Java type, but the methods implemented will need adjustment:", _g2920.ToDo, false));
		messages.Add(_g354.PartialMethods_DotNetToJava, new _g355("Java does not support 'partial' methods:", _g2920.ToDo, false));
		messages.Add(_g354.NoUserDefinedValueTypes_DotNetToJava, new _g355("Java does not allow user-defined value types. The behavior of this class may differ from the original:", _g2920.Warning, true));
		messages.Add(_g354.StackIndexing_DotNetToJava, new _g355("There is no direct Java Stack equivalent to .NET Stack methods based on internal indexing:", _g2920.ToDo, false));
		messages.Add(_g354.ListSortNotConverted_DotNetToJava, new _g355("This version of the List.Sort method is not converted to Java:", _g2920.ToDo, false));
		messages.Add(_g354.NoEquivalentToLINQQuerySyntax_DotNetToJava, new _g355("There is no Java equivalent to LINQ query syntax:", _g2920.ToDo, false));
		messages.Add(_g354.IteratorsOnlyConvertedWithinLoopContexts_DotNetToJava, new _g355(".NET iterators are only converted within the context of 'while' and 'for' loops:", _g2920.ToDo, false));
		messages.Add(_g354.NoJavaConcurrentHashMapMethodEquivalent_DotNetToJava, new _g355("There is no Java ConcurrentHashMap equivalent to this .NET ConcurrentDictionary method:", _g2920.ToDo, false));
		messages.Add(_g354.NoJavaTwoArgumentVersionOfRandomNextInt_DotNetToJava, new _g355("There is no two-argument version of 'nextInt' in Java:", _g2920.ToDo, false));
		// Both SequenceEqual entries are Warnings with true: this one for the list form and the
		// next for the array form.
		messages.Add(_g354.ListEqualsNotIdenticalToSequenceEqual_DotNetToJava, new _g355("Java AbstractList 'equals' is not always identical to LINQ 'SequenceEqual':", _g2920.Warning, true));
		messages.Add(_g354.ArrayEqualsNotIdenticalToSequenceEqual_DotNetToJava, new _g355("Java Arrays.equals is not always identical to LINQ 'SequenceEqual':", _g2920.Warning, true));
		messages.Add(_g354.NoEquivalentToGetLowerBound_DotNetToJava, new _g355("There is no equivalent to 'GetLowerBound' in Java:", _g2920.ToDo, false));
		messages.Add(_g354.NoIgnoreCaseParameterForEnumValueOf_DotNetToJava, new _g355("Java does not have an 'ignoreCase' parameter for the static 'valueOf' method of enum types:", _g2920.Warning, true));
		messages.Add(_g354.UpperBoundOrGetLengthMethodCanOnlyBeConvertedWhenArgumentIsIntegerLiteral_DotNetToJava, new _g355("The .NET '...' method can only be converted when the argument is an integer literal:", _g2920.ToDo, false));
		messages.Add(_g354.FormatSpecifierIsNotConverted_DotNetToJava, new _g355("The '...' format specifier is not converted to Java:", _g2920.ToDo, false));
	}
}
