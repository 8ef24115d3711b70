using System;

namespace Options
{
	// The option groups as the option dialogs name them. Each reads and writes the stored option of
	// the TorbeLio option sets, so the dialogs and the engine see one value.

	/// <summary>Statement and region options of the Miscellaneous Options dialog.</summary>
	public static class Conversion
	{
		public static RegionConversionOption RegionHandling
		{
			get => CurrentOptionSetForConversion.RegionConversion;
			set => CurrentOptionSetForConversion.RegionConversion = value;
		}

		public static bool AllowSwitchOnStrings
		{
			get => CurrentOptionSetForConversion.SwitchOnStrings;
			set => CurrentOptionSetForConversion.SwitchOnStrings = value;
		}

		public static bool AutomaticResourceManagement
		{
			get => CurrentOptionSetForConversion.AutomaticResourceManagement;
			set => CurrentOptionSetForConversion.AutomaticResourceManagement = value;
		}

		public static bool UseHelperStringsEqualMethod
		{
			get => CurrentOptionSetForConversion.UseStringEqualsHelperMethod;
			set => CurrentOptionSetForConversion.UseStringEqualsHelperMethod = value;
		}

		/// <summary>
		/// On: references to a mapped type that is a static class get the same type-argument
		/// handling as other mapped types; off: they are left with the renamed type only.
		/// </summary>
		private const String ConvertStaticClasses_Key = "convert_static_classes";
		public static bool ConvertStaticClasses
		{
			get => TorbeLio.LoadBool(ConvertStaticClasses_Key, false);
			set => TorbeLio.SaveBool(ConvertStaticClasses_Key, value);
		}
	}

	/// <summary>Java output options of the Miscellaneous Options dialog.</summary>
	public static class Java
	{
		public static bool GenericTypeInference
		{
			get => OptionSetForJavaOutput.GenericTypeInference;
			set => OptionSetForJavaOutput.GenericTypeInference = value;
		}

		public static bool FunctionalInterfaceAnnotation
		{
			get => OptionSetForJavaOutput.FunctionalInterfaceAnnotation;
			set => OptionSetForJavaOutput.FunctionalInterfaceAnnotation = value;
		}

		public static bool MethodOverloadsForOptionalParameters
		{
			get => OptionSetForJavaOutput.GenerateOverloadsForOptionalParameters;
			set => OptionSetForJavaOutput.GenerateOverloadsForOptionalParameters = value;
		}

		public static bool InferredTyping
		{
			get => OptionSetForJavaOutput.UseInferredLocalVariableTyping;
			set => OptionSetForJavaOutput.UseInferredLocalVariableTyping = value;
		}

		public static bool ConvertToTextBlocks
		{
			get => OptionSetForJavaOutput.UseTextBlocks;
			set => OptionSetForJavaOutput.UseTextBlocks = value;
		}
	}

	/// <summary>Referenced-assembly and assembly-attribute options.</summary>
	public static class Assemblies
	{
		public static bool BypassAssemblyResolutionDialogs
		{
			get => OptionSetForConvertingAssemblyInfoAttributes.BypassAssemblyResolutionDialogs;
			set => OptionSetForConvertingAssemblyInfoAttributes.BypassAssemblyResolutionDialogs = value;
		}

		public static bool ConvertAssemblyInfoAttributesToFields
		{
			get => OptionSetForConvertingAssemblyInfoAttributes.ConvertAssemblyAttributesToFields;
			set => OptionSetForConvertingAssemblyInfoAttributes.ConvertAssemblyAttributesToFields = value;
		}
	}

	/// <summary>C# language feature options.</summary>
	public static class Language
	{
		public static bool ConvertEventsUsingHelperClass
		{
			get => OptionSetForConvertingEvents.ConvertEvents;
			set => OptionSetForConvertingEvents.ConvertEvents = value;
		}

		public static bool ConvertIsPatternMatchingToInstanceOf
		{
			get => OptionSetForConvertingEvents.Convert_is_pattern_variable_to_instanceof_pattern_variable;
			set => OptionSetForConvertingEvents.Convert_is_pattern_variable_to_instanceof_pattern_variable = value;
		}
	}

	/// <summary>Project and folder conversion options.</summary>
	public static class Projects
	{
		private const String CopyNonCodeFiles_Key = "copy_non_code_files";
		public static bool CopyNonCodeFiles
		{
			get => TorbeLio.LoadBool(CopyNonCodeFiles_Key, false);
			set => TorbeLio.SaveBool(CopyNonCodeFiles_Key, value);
		}
	}

	/// <summary>
	/// The tag added to a C# identifier that is a Java keyword, before or after the name.
	/// </summary>
	public static class KeywordRenaming
	{
		private const String Tag_Key = "keyword_renaming_tag";
		public static string Tag
		{
			get => TorbeLio.LoadString(Tag_Key, "_Keyword");
			set => TorbeLio.SaveString(Tag_Key, value);
		}

		private const String IsSuffix_Key = "keyword_renaming_tag_is_suffix";
		public static bool IsSuffix
		{
			get => TorbeLio.LoadBool(IsSuffix_Key, true);
			set => TorbeLio.SaveBool(IsSuffix_Key, value);
		}

		/// <summary>
		/// The tag becomes part of an identifier, so it must be non-empty and made of letters,
		/// digits and underscores.
		/// </summary>
		public static bool IsValidTag(string tag)
		{
			if (tag.Length == 0)
				return false;
			foreach (char c in tag)
			{
				if (!char.IsLetterOrDigit(c) && c != '_')
					return false;
			}
			return true;
		}

		public static string Rename(string name)
		{
			return IsSuffix ? name + Tag : Tag + name;
		}
	}

	/// <summary>The options of the .NET to Java Class Library Options dialog.</summary>
	public static class DotNetToJava
	{
		public static bool chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes
		{
			get => CurrentOptionSetForConversion.ConvertNullableToWrapperTypes;
			set => CurrentOptionSetForConversion.ConvertNullableToWrapperTypes = value;
		}

		public static bool chkConvertNullableToJavaOptional
		{
			get => CurrentOptionSetForConversion.ConvertNullableToJavaUtilOptional;
			set => CurrentOptionSetForConversion.ConvertNullableToJavaUtilOptional = value;
		}

		public static bool chkConvertDateTimeToLocalDateTime
		{
			get => CurrentOptionSetForConversion.ConvertDateTimeToLocalDateTime;
			set => CurrentOptionSetForConversion.ConvertDateTimeToLocalDateTime = value;
		}

		public static bool optConvertDateTimeToJavaUtilDate
		{
			get => CurrentOptionSetForConversion.ConvertDateTimeToJavaUtilDate;
			set => CurrentOptionSetForConversion.ConvertDateTimeToJavaUtilDate = value;
		}

		public static bool chkMapEntriesForDictionaryInitializers
		{
			get => CurrentOptionSetForConversion.UseMapOfEntriesForDictionaryInitializers;
			set => CurrentOptionSetForConversion.UseMapOfEntriesForDictionaryInitializers = value;
		}

		public static bool chkConvertToStringStripMethods
		{
			get => CurrentOptionSetForConversion.ConvertTrimMethodsToJavaStripMethods;
			set => CurrentOptionSetForConversion.ConvertTrimMethodsToJavaStripMethods = value;
		}

		public static bool chkConvertGenericListMethodsUsingPredicates
		{
			get => CurrentOptionSetForConversion.ConvertGenericListMethodsUsingPredicates;
			set => CurrentOptionSetForConversion.ConvertGenericListMethodsUsingPredicates = value;
		}

		public static bool optBypassAttributeConversion
		{
			get => CurrentOptionSetForConversion.BypassAttributeConversion;
			set => CurrentOptionSetForConversion.BypassAttributeConversion = value;
		}
	}

	/// <summary>The unsigned-type choice of the .NET to Java Class Library Options dialog.</summary>
	public static class OptionsFile
	{
		public static bool optUnsignedTypeToSignedWithBitmasking
		{
			get => OptionSetForJavaOutput.BitMaskUnsignedReferences;
			set => OptionSetForJavaOutput.BitMaskUnsignedReferences = value;
		}

		public static bool optUnsignedTypeToLargerSignedType
		{
			get => OptionSetForJavaOutput.UnsignedTypesToNextLargerSignedType;
			set => OptionSetForJavaOutput.UnsignedTypesToNextLargerSignedType = value;
		}
	}
}
