/*
 * Keeps a table of the helper classes that converted Java code may need, each stored with its
 * class name, output file name and source text, and tracks which of them the current conversion
 * has asked for. Conversion code calls HelperClassWasRequired to set a helper's flag. The output
 * is then produced in one of two ways: SearchTextForAddedHelperClasses appends the flagged texts
 * to a converted text and clears the flags, while WriteAddedHelperClassFiles writes each flagged
 * helper to its own file and leaves the flags set. ClearChecklist resets every flag between runs.
 * GetListClassName maps a primitive type keyword to a list helper but does not set any flag
 * itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public static class HelperClassManager
{
	/// <summary>
	/// One table entry. isAdded is the only mutable state: AddHelperClass sets it, and
	/// ClearChecklist or SearchTextForAddedHelperClasses clear it.
	/// </summary>
	private sealed class HelperClass
	{
		private readonly string className;
		public bool isAdded;

		public string FileName { get; }
		public string Text { get; }

		public HelperClass(string className, string fileName, string text)
		{
			this.className = className;
			this.FileName = fileName;
			this.Text = text;
		}

		public void AddHelperClass()
		{
			this.isAdded = true;
			// A class name is registered only when the setting allows it and the name is
			// non-empty, so the PostActionAddedSyntax entry, whose name is "", is never
			// registered. Repeated calls register the same name again.
			if (ConversionSettings.RegisterHelperClassNames && this.className.Length > 0)
			{
				HelperClassNames.Register(this.className);
			}
		}
	}

	/// <summary>
	/// There is one entry per constant, and it is built once in the static constructor. The entries
	/// live for the whole process, so only their isAdded flags change between conversions.
	/// </summary>
	private static readonly Dictionary<ConversionNotificationConstants, HelperClass> helperClassesDictionary;

	static HelperClassManager()
	{
		helperClassesDictionary = new Dictionary<ConversionNotificationConstants, HelperClass>();
		InitHelperClassesDictionary();
	}

	private static void InitHelperClassesDictionary()
	{
		// Dictionary.Add throws on a duplicate key, so the Clear call lets this method run again
		// without failing.
		helperClassesDictionary.Clear();

		// This entry has no name, file or text of its own; when it is flagged, its output comes
		// from PostActionAddedSyntax.Entries instead.
		helperClassesDictionary.Add(ConversionNotificationConstants.PostActionAddedSyntax, new HelperClass("", "", ""));
		// The file name is the class name plus the Java extension, for example EventHandler plus
		// App.JavaFileExtension.
		helperClassesDictionary.Add(ConversionNotificationConstants.SystemEventHandler, new HelperClass(HelperClasses.EventHandlerClassName, HelperClasses.EventHandlerClassName + App.JavaFileExtension, HelperClasses.EventHandlerText));
		helperClassesDictionary.Add(ConversionNotificationConstants.SystemEventArgs, new HelperClass(HelperClasses.EventArgsClassName, HelperClasses.EventArgsClassName + App.JavaFileExtension, HelperClasses.EventArgsText));
		helperClassesDictionary.Add(ConversionNotificationConstants.RefObject, new HelperClass(DotNetToJavaHelperClasses.RefObjectClassName, DotNetToJavaHelperClasses.RefObjectClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.RefObjectText));
		helperClassesDictionary.Add(ConversionNotificationConstants.OutObject, new HelperClass(HelperClasses.OutObjectClassName, HelperClasses.OutObjectClassName + App.JavaFileExtension, HelperClasses.OutObjectText));
		helperClassesDictionary.Add(ConversionNotificationConstants.DateHelper, new HelperClass(DotNetToJavaHelperClasses.DateHelperClassName, DotNetToJavaHelperClasses.DateHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.DateHelperText));
		helperClassesDictionary.Add(ConversionNotificationConstants.EnumHelper, new HelperClass(DotNetToJavaHelperClasses.EnumHelperClassName, DotNetToJavaHelperClasses.EnumHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.EnumHelperText));
		helperClassesDictionary.Add(ConversionNotificationConstants.StringHelper, new HelperClass(DotNetToJavaHelperClasses.StringHelperClassName, DotNetToJavaHelperClasses.StringHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.StringHelperText));
		helperClassesDictionary.Add(ConversionNotificationConstants.TryParseHelper, new HelperClass(HelperClasses.TryParseHelperClassName, HelperClasses.TryParseHelperClassName + App.JavaFileExtension, HelperClasses.TryParseHelperText));

		helperClassesDictionary.Add(ConversionNotificationConstants.EventSimulation, new HelperClass(HelperClasses.EventSimulationClassName, HelperClasses.EventSimulationClassName + App.JavaFileExtension, HelperClasses.EventSimulationText));

		helperClassesDictionary.Add(ConversionNotificationConstants.FloatingPointToIntegerHelper, new HelperClass(DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassText));
		helperClassesDictionary.Add(ConversionNotificationConstants.ListHelper, new HelperClass(DotNetToJavaHelperClasses.ListHelperClassName, DotNetToJavaHelperClasses.ListHelperClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.ListHelperText));

		helperClassesDictionary.Add(ConversionNotificationConstants.IntegerLists, new HelperClass(DotNetToJavaHelperClasses.IntegerListsClassName, DotNetToJavaHelperClasses.IntegerListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.IntegerListsText));
		helperClassesDictionary.Add(ConversionNotificationConstants.ShortLists, new HelperClass(DotNetToJavaHelperClasses.ShortListsClassName, DotNetToJavaHelperClasses.ShortListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.ShortListsText));
		helperClassesDictionary.Add(ConversionNotificationConstants.ByteLists, new HelperClass(DotNetToJavaHelperClasses.ByteListsClassName, DotNetToJavaHelperClasses.ByteListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.ByteListsText));
		helperClassesDictionary.Add(ConversionNotificationConstants.LongLists, new HelperClass(DotNetToJavaHelperClasses.LongListsClassName, DotNetToJavaHelperClasses.LongListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.LongListsText));
		helperClassesDictionary.Add(ConversionNotificationConstants.FloatLists, new HelperClass(DotNetToJavaHelperClasses.FloatListsClassName, DotNetToJavaHelperClasses.FloatListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.FloatListsText));
		helperClassesDictionary.Add(ConversionNotificationConstants.DoubleLists, new HelperClass(DotNetToJavaHelperClasses.DoubleListsClassName, DotNetToJavaHelperClasses.DoubleListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.DoubleListsText));
		helperClassesDictionary.Add(ConversionNotificationConstants.BooleanLists, new HelperClass(DotNetToJavaHelperClasses.BooleanListsClassName, DotNetToJavaHelperClasses.BooleanListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.BooleanListsText));
		helperClassesDictionary.Add(ConversionNotificationConstants.CharacterLists, new HelperClass(DotNetToJavaHelperClasses.CharacterListsClassName, DotNetToJavaHelperClasses.CharacterListsClassName + App.JavaFileExtension, DotNetToJavaHelperClasses.CharacterListsText));
	}

	/// <summary>
	/// A constant that has no entry is ignored without error. Calling this again for the same
	/// helper leaves the flag set.
	/// </summary>
	internal static void HelperClassWasRequired(ConversionNotificationConstants helperClassConstant)
	{
		if (helperClassesDictionary.ContainsKey(helperClassConstant))
		{
			helperClassesDictionary[helperClassConstant].AddHelperClass();
		}
	}

	/// <summary>
	/// Returns false for a constant that has no entry.
	/// </summary>
	internal static bool HelperClassWasAdded(ConversionNotificationConstants helperClassConstant)
	{
		return helperClassesDictionary.ContainsKey(helperClassConstant) && helperClassesDictionary[helperClassConstant].isAdded;
	}

	/// <summary>
	/// Only the flags are reset; the entries stay. Writing isAdded changes the stored object, not
	/// the dictionary, so the foreach over Keys stays valid.
	/// </summary>
	public static void ClearChecklist()
	{
		foreach (ConversionNotificationConstants helperClassConstant in helperClassesDictionary.Keys)
		{
			helperClassesDictionary[helperClassConstant].isAdded = false;
		}
	}

	/// <summary>
	/// Sections are appended in dictionary enumeration order. Each section is a blank line, a
	/// comment line naming App.ProductName, another blank line, and then the helper text.
	/// </summary>
	internal static void SearchTextForAddedHelperClasses(ref String text)
	{
		foreach (ConversionNotificationConstants helperClassConstant in helperClassesDictionary.Keys)
		{
			if (helperClassesDictionary[helperClassConstant].isAdded)
			{
				String addedClassSection = "";

				if (helperClassConstant == ConversionNotificationConstants.PostActionAddedSyntax)
				{
					// Each entry gets its own header. If Entries is empty, nothing is appended,
					// but the flag is still cleared.
					foreach (string postActionAddedSyntax in PostActionAddedSyntax.Entries)
					{
						addedClassSection += "\r\n\r\n" + LineComments.SingleLineCommentPrefix + " Helper class added by " + App.ProductName + ":";
						addedClassSection += "\r\n\r\n" + postActionAddedSyntax;
					}
				}
				else
				{
					addedClassSection += "\r\n\r\n" + LineComments.SingleLineCommentPrefix + " Helper class added by " + App.ProductName + ":";
					addedClassSection += "\r\n\r\n" + helperClassesDictionary[helperClassConstant].Text;
				}

				text += addedClassSection;
				// The flag is cleared once the section is emitted, so a second call on another
				// text does not append the same helper again.
				helperClassesDictionary[helperClassConstant].isAdded = false;
			}
		}
	}

	public static void WriteAddedHelperClassFiles(string targetDirectory)
	{
		// A single kind of trailing separator is stripped, including repeats of it, so "C:\out\\"
		// becomes "C:\out". This avoids a doubled separator when one is added below.
		if (targetDirectory.EndsWith("\\"))
		{
			targetDirectory = targetDirectory.TrimEnd('\\');
		}
		else if (targetDirectory.EndsWith("/"))
		{
			targetDirectory = targetDirectory.TrimEnd('/');
		}

		// Unlike SearchTextForAddedHelperClasses, this loop leaves isAdded set, so
		// AnyHelperClassWasAdded stays true afterwards.
		foreach (ConversionNotificationConstants helperClassConstant in helperClassesDictionary.Keys)
		{
			if (helperClassesDictionary[helperClassConstant].isAdded)
			{
				String outPath = targetDirectory + Path.DirectorySeparatorChar + helperClassesDictionary[helperClassConstant].FileName;
				string addedClassSection = "";

				if (helperClassConstant == ConversionNotificationConstants.PostActionAddedSyntax)
				{
					foreach (string postActionAddedSyntax in PostActionAddedSyntax.Entries)
					{
						// An entry containing " interface " is written to a file named after the
						// word that GetTagFromIndex reads just past that text. An entry containing
						// "class EventArgs" goes to an EventArgs file. Any other entry is not
						// written.
						int interfaceIndex = postActionAddedSyntax.IndexOf(" interface ");

						if (interfaceIndex > -1)
						{
							string interfaceName = TagHandling.GetTagFromIndex(postActionAddedSyntax, interfaceIndex + " interface ".Length);

							if (interfaceName.Length > 0)
							{
								// The UTF-8 encoding writes a byte order mark only when
								// FileFunctions.EmitByteOrderMark is true.
								FileFunctions.WriteAllText(targetDirectory + Path.DirectorySeparatorChar + interfaceName + App.JavaFileExtension, postActionAddedSyntax, new UTF8Encoding(FileFunctions.EmitByteOrderMark));
							}
						}
						else if (postActionAddedSyntax.IndexOf("class EventArgs") > -1)
						{
							FileFunctions.WriteAllText(targetDirectory + Path.DirectorySeparatorChar + "EventArgs" + App.JavaFileExtension, postActionAddedSyntax, new UTF8Encoding(FileFunctions.EmitByteOrderMark));
						}
					}
				}
				else
				{
					addedClassSection = helperClassesDictionary[helperClassConstant].Text;
					// The helper texts end with "}" and no line break, so a final CRLF is added
					// here.
					if (!addedClassSection.EndsWith("\r\n"))
					{
						addedClassSection += "\r\n";
					}
					FileFunctions.WriteAllText(outPath, addedClassSection, new UTF8Encoding(FileFunctions.EmitByteOrderMark));
				}
			}
		}
	}

	/// <summary>
	/// True as soon as one flag is set; false for an empty table or when no flag is set.
	/// </summary>
	internal static bool AnyHelperClassWasAdded
	{
		get
		{
			foreach (ConversionNotificationConstants helperClassConstant in helperClassesDictionary.Keys)
			{
				if (helperClassesDictionary[helperClassConstant].isAdded)
				{
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Matching is exact and case-sensitive. Each unsigned type maps to the signed list of the same
	/// width, so "uint" gives the IntegerLists name. An unmatched string gives "" and None. The
	/// caller must pass listType to HelperClassWasRequired itself if the helper is to be emitted.
	/// </summary>
	internal static string GetListClassName(string type, out ConversionNotificationConstants listType)
	{
		switch (type)
		{
			case "int":
			case "uint":
				listType = ConversionNotificationConstants.IntegerLists;
				return DotNetToJavaHelperClasses.IntegerListsClassNamePackageQualified;
			case "short":
			case "ushort":
				listType = ConversionNotificationConstants.ShortLists;
				return DotNetToJavaHelperClasses.ShortListsClassNamePackageQualified;
			case "long":
			case "ulong":
				listType = ConversionNotificationConstants.LongLists;
				return DotNetToJavaHelperClasses.LongListsClassNamePackageQualified;
			case "byte":
			case "sbyte":
				listType = ConversionNotificationConstants.ByteLists;
				return DotNetToJavaHelperClasses.ByteListsClassNamePackageQualified;
			case "float":
				listType = ConversionNotificationConstants.FloatLists;
				return DotNetToJavaHelperClasses.FloatListsClassNamePackageQualified;
			case "double":
				listType = ConversionNotificationConstants.DoubleLists;
				return DotNetToJavaHelperClasses.DoubleListsClassNamePackageQualified;
			case "boolean":
				listType = ConversionNotificationConstants.BooleanLists;
				return DotNetToJavaHelperClasses.BooleanListsClassNamePackageQualified;
			case "char":
				listType = ConversionNotificationConstants.CharacterLists;
				return DotNetToJavaHelperClasses.CharacterListsClassNamePackageQualified;
			default:
				listType = ConversionNotificationConstants.None;
				return "";
		}
	}
}
