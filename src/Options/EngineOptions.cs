using System;
using System.Collections.Generic;

namespace Options
{
	// The option groups as the engine names them. A group that stands for an option of the TorbeLio
	// option sets reads that stored option, so there is one stored value per setting; the few
	// settings that no option set holds are stored here, in the same style.

	/// <summary>Conversion switches read by the pipeline and the member rewriters.</summary>
	public static class Current
	{
		/// <summary>
		/// On: the eighth pass writes each converted file under the name of its first type and
		/// drops types already written to the output folder. Off (the default): each file is
		/// written under the name it was given when the files were catalogued.
		/// </summary>
		private const String RemoveDuplicateClasses_Key = "remove_duplicate_helper_classes";
		public static bool RemoveDuplicateClasses
		{
			get => TorbeLio.LoadBool(RemoveDuplicateClasses_Key, false);
			set => TorbeLio.SaveBool(RemoveDuplicateClasses_Key, value);
		}

		/// <summary>
		/// On: after duplicate removal, files it moved aside are put back in the output folder.
		/// </summary>
		private const String RecoverMovedFile_Key = "recover_moved_files";
		public static bool RecoverMovedFile
		{
			get => TorbeLio.LoadBool(RecoverMovedFile_Key, true);
			set => TorbeLio.SaveBool(RecoverMovedFile_Key, value);
		}

		/// <summary>
		/// On: each type argument list is kept as written, without converting its types or
		/// dropping repeated arguments.
		/// </summary>
		private const String PreserveTypeArguments_Key = "preserve_type_arguments";
		public static bool PreserveTypeArguments
		{
			get => TorbeLio.LoadBool(PreserveTypeArguments_Key, false);
			set => TorbeLio.SaveBool(PreserveTypeArguments_Key, value);
		}

		/// <summary>DateTime becomes java.time.LocalDateTime.</summary>
		public static bool UseJavaTime => CurrentOptionSetForConversion.ConvertDateTimeToLocalDateTime;

		/// <summary>DateTime becomes java.util.Date (read after UseJavaTime).</summary>
		public static bool UseJavaUtilDate => CurrentOptionSetForConversion.ConvertDateTimeToJavaUtilDate;

		/// <summary>String.Trim becomes strip.</summary>
		public static bool UseStrip => CurrentOptionSetForConversion.ConvertTrimMethodsToJavaStripMethods;
	}

	/// <summary>
	/// Target-language switches. Code in namespace Options must not write "Options.X" for another
	/// class of this namespace: inside the namespace the name Options means this class.
	/// </summary>
	public static class Options
	{
		/// <summary>
		/// The strip, stripLeading and stripTrailing methods may be used for Trim, TrimStart and
		/// TrimEnd; this is the Trim-to-strip option of the conversion options.
		/// </summary>
		public static bool TargetsJava9 => CurrentOptionSetForConversion.ConvertTrimMethodsToJavaStripMethods;
	}

	/// <summary>Project conversion: files other than code.</summary>
	public static class Files
	{
		public static bool copyNonCodeFiles => Projects.CopyNonCodeFiles;
	}

	/// <summary>Project conversion: referenced assemblies.</summary>
	public static class References
	{
		/// <summary>
		/// True when unresolved references are not to be asked about: the assembly resolution
		/// dialog is bypassed.
		/// </summary>
		public static bool binaryReferencesSet => OptionSetForConvertingAssemblyInfoAttributes.BypassAssemblyResolutionDialogs;
	}

	/// <summary>Group conversion: the shared folder of a project group.</summary>
	public static class Localization
	{
		/// <summary>
		/// The folder saved for this group (keyed by its solution file) that takes the files
		/// generated for the whole group; empty when none was saved.
		/// </summary>
		public static string getLocalizationPath(string solutionFile)
		{
			LastPath = CurrentOptionSetForConversion.HelperClassFolderInConversionGroupLocationIfNoProject(solutionFile);
			return LastPath;
		}

		/// <summary>
		/// The folder getLocalizationPath last gave, for the group conversion that asked.
		/// </summary>
		public static string LastPath { get; private set; } = "";
	}

	/// <summary>Settings of the converted project.</summary>
	public static partial class Project
	{
		/// <summary>
		/// Text put at the top of every converted file (after the package statement when there is
		/// one); empty means no header. It is inserted as stored, so it carries its own line
		/// breaks.
		/// </summary>
		private const String HeaderText_Key = "header_text";
		public static string HeaderText
		{
			get => TorbeLio.LoadString(HeaderText_Key, "");
			set => TorbeLio.SaveString(HeaderText_Key, value);
		}
	}

	/// <summary>String literal output.</summary>
	public static class Strings
	{
		public static bool UseTextBlocks => OptionSetForJavaOutput.UseTextBlocks;
	}

	/// <summary>Methods with optional parameters.</summary>
	public static class Methods
	{
		public static bool UseOverloadsForOptionalArguments => OptionSetForJavaOutput.GenerateOverloadsForOptionalParameters;
	}

	/// <summary>Methods with optional parameters, as the declaration converter names it.</summary>
	public static class GeneralOptions
	{
		public static bool CreateOverloadsForOptionalParameters => OptionSetForJavaOutput.GenerateOverloadsForOptionalParameters;
	}

	/// <summary>Properties of nullable type.</summary>
	public static class Nullables
	{
		/// <summary>
		/// References to a nullable-typed property become accessor calls only when nullables of
		/// primitive types are converted to wrapper types.
		/// </summary>
		public static bool ConvertAccessors => CurrentOptionSetForConversion.ConvertNullableToWrapperTypes;
	}

	/// <summary>Values assigned to nullable types.</summary>
	public static class NullableTypes
	{
		public static bool ConvertToOptional => CurrentOptionSetForConversion.ConvertNullableToJavaUtilOptional;

		/// <summary>
		/// Nullables of primitive types are kept out of the Optional conversion, because they
		/// become wrapper types.
		/// </summary>
		public static bool KeepSpecialNullables => CurrentOptionSetForConversion.ConvertNullableToWrapperTypes;
	}

	/// <summary>Numeric values.</summary>
	public static class Numbers
	{
		/// <summary>
		/// Literals are fitted to their short, int or long target only when local variables get
		/// explicit types, that is when inferred typing (var) is off.
		/// </summary>
		public static bool AdjustLiterals => !OptionSetForJavaOutput.UseInferredLocalVariableTyping;
	}

	/// <summary>Type argument lists of user types.</summary>
	public static class TypeArguments
	{
		/// <summary>
		/// On: a reference to a generic type that omits trailing type arguments is left as it is;
		/// off: the default arguments are filled in.
		/// </summary>
		private const String SkipDefaults_Key = "skip_default_type_arguments";
		public static bool SkipDefaults
		{
			get => TorbeLio.LoadBool(SkipDefaults_Key, false);
			set => TorbeLio.SaveBool(SkipDefaults_Key, value);
		}
	}

	/// <summary>General output settings.</summary>
	public static class General
	{
		/// <summary>
		/// On: output for a Java compiler without annotations, so no @Override lines are written.
		/// </summary>
		private const String MSJVC_Key = "target_msjvc";
		public static bool MSJVC
		{
			get => TorbeLio.LoadBool(MSJVC_Key, false);
			set => TorbeLio.SaveBool(MSJVC_Key, value);
		}
	}

	/// <summary>
	/// The Java name of a user identifier. A C# identifier may be a Java reserved word (one that
	/// is not a C# keyword, or any keyword written with @); in Java it gets the keyword-renaming tag
	/// the user chose, so the same settings always give the same name.
	/// </summary>
	internal static class Naming
	{
		/// <summary>
		/// The name a member gets when it has to be renamed: the name without a verbatim '@', with
		/// the keyword tag when it is a Java reserved word. Never empty for a non-empty name. The
		/// member flag and kind do not change the result: a reserved word is renamed whatever it
		/// names.
		/// </summary>
		public static string GetConvertedName(string name, bool isTypeMember, NameKind kind)
		{
			string javaName = name.TrimStart('@');
			return JavaKeywords.IsKeyword(javaName) ? KeywordRenaming.Rename(javaName) : javaName;
		}

		/// <summary>
		/// The new name recorded for a declared method, field, property, event or local:
		/// javaName is the name the naming rules proposed ("" = none), renamed is true when a
		/// name conflict was reported for it. Returns "" when references keep the C# name; a
		/// conflicting name is always given, so its references are checked for collisions.
		/// </summary>
		public static string MapName(string name, string javaName, bool renamed)
		{
			string converted = GetConvertedName(javaName.Length > 0 ? javaName : name, false, NameKind.None);
			return converted == name && !renamed ? "" : converted;
		}
	}
}
