/*
 * Registers the fixed conversion notes, each a message with a kind (Warning or Task) and a flag,
 * under its NoteType key. Because Dictionary.Add throws ArgumentException when a key is already
 * present, this must run once per dictionary, and it fails on a dictionary that already holds any
 * of these keys. Every message ends with a colon.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

internal static class Notes
{
    public static void AddNotes(Dictionary<NoteType, Note> notes)
    {
        // The third constructor argument is true for every Warning here and for only two Tasks,
        // the annotation and partial-method notes.
        notes.Add(NoteType.StreamReaderConstructorNotIdentical, new Note("The java.io.InputStreamReader constructor does not accept all the arguments passed to the System.IO.StreamReader constructor:", NoteKind.Warning, true));
        notes.Add(NoteType.StreamWriterConstructorNotIdentical, new Note("The java.io.OutputStreamWriter constructor does not accept all the arguments passed to the System.IO.StreamWriter constructor:", NoteKind.Warning, true));
        // These messages prefix App.ProductName, read when AddNotes runs, so a later change to the
        // product name does not reach notes already built.
        notes.Add(NoteType.StreamAmbiguous, new Note(App.ProductName + " cannot determine whether this System.IO.Stream is input or output:", NoteKind.Task, false));
        notes.Add(NoteType.FileStreamAmbiguous, new Note(App.ProductName + " cannot determine whether this System.IO.FileStream is input or output:", NoteKind.Task, false));
        notes.Add(NoteType.FileModeAmbiguous, new Note(App.ProductName + " cannot determine whether this System.IO.FileStream is using FileMode.Append or not:", NoteKind.Task, false));
        notes.Add(NoteType.MemoryStreamAmbiguous, new Note(App.ProductName + " cannot determine whether this System.IO.MemoryStream is input or output:", NoteKind.Task, false));
        notes.Add(NoteType.StringCompareNotConverted, new Note("The following System.String compare method is not converted:", NoteKind.Task, false));
        // A Task whose third argument is true, unlike most other Tasks.
        notes.Add(NoteType.Attributes, new Note("Java annotations will not correspond to .NET attributes:", NoteKind.Task, true));        
        notes.Add(NoteType.CouldNotConfirmAliasAsNamespaceOrType, new Note(App.ProductName + " could not confirm whether this is a namespace alias or a type alias:", NoteKind.Task, false));
        notes.Add(NoteType.OperatorOverloadNotConverted, new Note("The following operator overload is not converted by " + App.ProductName + ":", NoteKind.Task, false));
        notes.Add(NoteType.InterfaceMethodsWillNeedAdjustment, new Note("The interface type was changed to the closest equivalent Java type, but the methods implemented will need adjustment:", NoteKind.Task, false));
        notes.Add(NoteType.PartialMethods, new Note("Java does not support 'partial' methods:", NoteKind.Task, true));
        // Warning with the third argument true, like the other Warnings.
        notes.Add(NoteType.NoUserDefinedValueTypes, new Note("Java does not allow user-defined value types. The behavior of this class may differ from the original:", NoteKind.Warning, true));
        notes.Add(NoteType.StackIndexing, new Note("There is no direct Java Stack equivalent to .NET Stack methods based on internal indexing:", NoteKind.Task, false));
        notes.Add(NoteType.ListSortNotConverted, new Note("This version of the List.Sort method is not converted to Java:", NoteKind.Task, false));

        // Notes for LINQ, iterators, concurrent collections, Random, sequence equality, array
        // bounds and enum parsing follow; of these only the three equality and ignoreCase notes
        // are Warnings.
        notes.Add(NoteType.NoEquivalentToLINQQuerySyntax, new Note("There is no Java equivalent to LINQ query syntax:", NoteKind.Task, false));
        notes.Add(NoteType.IteratorsOnlyConvertedWithinLoopContexts, new Note(".NET iterators are only converted within the context of 'while' and 'for' loops:", NoteKind.Task, false));
        notes.Add(NoteType.NoJavaConcurrentHashMapMethodEquivalent, new Note("There is no Java ConcurrentHashMap equivalent to this .NET ConcurrentDictionary method:", NoteKind.Task, false));
        notes.Add(NoteType.NoJavaTwoArgumentVersionOfRandomNextInt, new Note("There is no two-argument version of 'nextInt' in Java:", NoteKind.Task, false));
        notes.Add(NoteType.ListEqualsNotIdenticalToSequenceEqual, new Note("Java AbstractList 'equals' is not always identical to LINQ 'SequenceEqual':", NoteKind.Warning, true));
        notes.Add(NoteType.ArrayEqualsNotIdenticalToSequenceEqual, new Note("Java Arrays.equals is not always identical to LINQ 'SequenceEqual':", NoteKind.Warning, true));
        notes.Add(NoteType.NoEquivalentToGetLowerBound, new Note("There is no equivalent to 'GetLowerBound' in Java:", NoteKind.Task, false));
        notes.Add(NoteType.NoIgnoreCaseParameterForEnumValueOf, new Note("Java does not have an 'ignoreCase' parameter for the static 'valueOf' method of enum types:", NoteKind.Warning, true));
        // The message text is used as written here, with no method name inserted.
        notes.Add(NoteType.UpperBoundOrGetLengthMethodCanOnlyBeConvertedWhenArgumentIsIntegerLiteral, new Note("The .NET '...' method can only be converted when the argument is an integer literal:", NoteKind.Task, false));

        notes.Add(NoteType.FormatSpecifierIsNotConverted, new Note("The '...' format specifier is not converted to Java:", NoteKind.Task, false));
    }
}
