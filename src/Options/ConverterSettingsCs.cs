/*
 * Exposes persisted C#-to-Java conversion options as static properties on three static classes.
 * Each getter asks TorbeLio for the value under a fixed string key, passing a second value with
 * it, and each setter writes back under the same key. The classes hold no cached values: every get
 * reaches TorbeLio, so a set shows up on the next read. The two enum settings pass
 * TorbeLio.LoadEnum a name-to-member dictionary and a member name as a string. The helper-class
 * folder is stored under a separate composite key for each name and can be read, written or
 * deleted.
 */
using System;
using System.Collections.Generic;

namespace Options
{
    #region ConvertFromAssemblyInfoCsOptions

    /// <summary>Settings for converting assembly attributes (from an AssemblyInfo.cs file) to Java.</summary>
    public static class OptionSetForConvertingAssemblyInfoAttributes
    {
		#region Convert Assembly Attributes To Fields

		                     /// <summary>
		                     /// Each key string is the name under which TorbeLio stores the value,
		                     /// so renaming it loses the value users have already saved.
		                     /// </summary>
		                     private const String ConvertAssemblyAttributesToFields_Key = "convert_assemblyinfo_attributes_to_fields";
		/// <summary>
		/// Nothing is cached, so a read just after a set goes back to TorbeLio and sees the stored
		/// value with no reload step.
		/// </summary>
		public static bool ConvertAssemblyAttributesToFields
        {
            get => TorbeLio.LoadBool(ConvertAssemblyAttributesToFields_Key, false);
            set => TorbeLio.SaveBool(ConvertAssemblyAttributesToFields_Key, value);
        }

		#endregion Convert Assembly Attributes To Fields

		#region Source Locations

		#region Bypass Assembly Resolution Dialogs

							 private const String BypassAssemblyResolutionDialogs_Key = "bypass_assembly_resolution_dialogs";
		public static bool BypassAssemblyResolutionDialogs
        {
            get => TorbeLio.LoadBool(BypassAssemblyResolutionDialogs_Key, false);
            set => TorbeLio.SaveBool(BypassAssemblyResolutionDialogs_Key, value);
        }

		#endregion Bypass Assembly Resolution Dialogs

		#region Framework Assemblies

		/// <summary>
		/// Maps strings to enum members for LoadEnum. The keys are literals, not nameof
		/// expressions, so renaming a DotNetFrameworkVersion member does not update them, and a
		/// stored name with no matching key cannot be resolved through this table.
		/// </summary>
		private static readonly Dictionary<string, DotNetFrameworkVersion> DotNetFrameworkSourceLocationIndexer = new Dictionary<string, DotNetFrameworkVersion>
																																   {
																																	   { "DotNetFramework", DotNetFrameworkVersion.DotNetFramework },
					{ "DotNetCore", DotNetFrameworkVersion.DotNetCore },
				};
					 /// <summary>
					 /// The stored name does not match the property name DotNetFrameworkFiles.
					 /// Saved values are found only through this string, not through the property
					 /// name.
					 /// </summary>
					 private const String AssemblySourceForSnippetAndFolderConversion_Key = "assembly_source_for_snippet_and_folder_conversion";
		public static DotNetFrameworkVersion DotNetFrameworkFiles
        {
            // The second argument is a member name as a string, not an enum value. nameof gives
            // "DotNetFramework", which matches a key in DotNetFrameworkSourceLocationIndexer.
            get => TorbeLio.LoadEnum(AssemblySourceForSnippetAndFolderConversion_Key, nameof(DotNetFrameworkVersion.DotNetFramework), DotNetFrameworkSourceLocationIndexer);
            // SaveEnum is given only the key and the value, so the dictionary takes part only on
            // the read side.
            set => TorbeLio.SaveEnum(AssemblySourceForSnippetAndFolderConversion_Key, value);
        }
		#endregion Framework Assemblies
		#endregion Source Locations
	}

    #endregion ConvertFromAssemblyInfoCsOptions

    #region ConvertFromCSharpOptions

    /// <summary>Settings for converting events and pattern variables to Java.</summary>
    public static class OptionSetForConvertingEvents
    {
		#region Convert To Java

		#region Convert Events

		/// <summary>
		/// Unlike the two pattern-variable settings after it, this setting passes true rather than
		/// false to LoadBool.
		/// </summary>
		private const String ConvertEvents_Key = "convert_events";
		public static bool ConvertEvents
        {
            get => TorbeLio.LoadBool(ConvertEvents_Key, true);
            set => TorbeLio.SaveBool(ConvertEvents_Key, value);
        }

		#endregion Convert Events

		#region switch Statement Pattern Variables

		#region convert "is" Pattern Variable To "instanceof" Pattern Variable

		private const String convert_is_pattern_variable_to_instanceof_pattern_variable_key = "convert_is_pattern_variable_to_instanceof_pattern_variable";
		public static bool Convert_is_pattern_variable_to_instanceof_pattern_variable
        {
            get => TorbeLio.LoadBool(convert_is_pattern_variable_to_instanceof_pattern_variable_key, false);
            set => TorbeLio.SaveBool(convert_is_pattern_variable_to_instanceof_pattern_variable_key, value);
        }

		#endregion convert "is" Pattern Variable To "instanceof" Pattern Variable

		#region Convert Case Pattern Variable To Case Pattern Variable

				                     private const String convert_case_pattern_variable_to_case_pattern_variable_key = "convert_case_pattern_variable_to_case_pattern_variable";
		public static bool Convert_case_pattern_variable_to_case_pattern_variable
        {
            get => TorbeLio.LoadBool(convert_case_pattern_variable_to_case_pattern_variable_key, false);
            set => TorbeLio.SaveBool(convert_case_pattern_variable_to_case_pattern_variable_key, value);
        }

		#endregion Convert Case Pattern Variable To Case Pattern Variable

		#endregion switch Statement Pattern Variables

		#endregion Convert To Java
	}

    #endregion ConvertFromCSharpOptions

    #region CurrentConversionOptions

    /// <summary>Settings for converting C# code to Java.</summary>
    public static class CurrentOptionSetForConversion
    {
		#region Generic List Methods

		private const String ConvertGenericListMethodsUsingPredicates_Key = "convert_generic_list_methods_using_predicates";
		public static bool ConvertGenericListMethodsUsingPredicates
        {
            get => TorbeLio.LoadBool(ConvertGenericListMethodsUsingPredicates_Key, true);
            set => TorbeLio.SaveBool(ConvertGenericListMethodsUsingPredicates_Key, value);
        }

		#endregion Generic List Methods

		#region Helper Class Folder

		/// <summary>
		/// Prefix shared by every per-name helper folder entry. It is never used as a key on its
		/// own, only through HelperClassFolderKey.
		/// </summary>
		private const String HelperClassFolder_Key = "helper_class_folder_in_group_conversion";

		/// <summary>
		/// Builds one key for each name. For example, "Utils" gives
		/// "helper_class_folder_in_group_conversion - Utils". C# string concatenation treats a null
		/// Name as empty, which gives the prefix followed by " - ".
		/// </summary>
		private static string HelperClassFolderKey(string Name)
		{
			return HelperClassFolder_Key + " - " + Name;
		}

		/// <summary>
		/// Reads only the entry for this Name, so folders stored for different names never
		/// overwrite one another.
		/// </summary>
		public static string HelperClassFolderInConversionGroupLocationIfNoProject(string Name)
		{
			return TorbeLio.LoadString(HelperClassFolderKey(Name), "");
		}

		public static void SetHelperClassFolderInConversionGroupLocationIfNoProject(string Name, string Value)
		{
			TorbeLio.SaveString(HelperClassFolderKey(Name), Value);
		}

		/// <summary>
		/// Deletes the entry through TorbeLio.Delete instead of saving a value, using the same
		/// composite key as the read and write methods.
		/// </summary>
		public static void ClearHelperClassFolderInConversionGroupLocationIfNoProject(string Name)
		{
			TorbeLio.Delete(HelperClassFolderKey(Name));
		}

		#endregion Helper Class Folder

		#region Properties

		private const String ConvertAutomaticPropertiesToFields_Key = "convert_automatic_properties_to_fields";
		public static bool ConvertAutomaticPropertiesToFields
        {
            get => TorbeLio.LoadBool(ConvertAutomaticPropertiesToFields_Key, false);
            set => TorbeLio.SaveBool(ConvertAutomaticPropertiesToFields_Key, value);
        }

		private const String AdjustSyntaxOfAssemblyPropertyReferences_Key = "adjust_syntax_of_assembly_property_references";
		public static bool AdjustSyntaxOfAssemblyPropertyReferences
        {
            get => TorbeLio.LoadBool(AdjustSyntaxOfAssemblyPropertyReferences_Key, false);
            set => TorbeLio.SaveBool(AdjustSyntaxOfAssemblyPropertyReferences_Key, value);
        }

		#endregion Properties

		#region Statements

		private const String SwitchOnStrings_Key = "switch_on_strings";
		public static bool SwitchOnStrings
        {
            get => TorbeLio.LoadBool(SwitchOnStrings_Key, true);
            set => TorbeLio.SaveBool(SwitchOnStrings_Key, value);
        }

		private const String AutomaticResourceManagement_Key = "auto_resource_mgt";
		public static bool AutomaticResourceManagement
        {
            get => TorbeLio.LoadBool(AutomaticResourceManagement_Key, true);
            set => TorbeLio.SaveBool(AutomaticResourceManagement_Key, value);
        }

		private const String UseMapOfEntriesForDictionaryInitializers_Key = "use_map.ofentries_for_dictionary_initializers";
		public static bool UseMapOfEntriesForDictionaryInitializers
        {
            get => TorbeLio.LoadBool(UseMapOfEntriesForDictionaryInitializers_Key, true);
            set => TorbeLio.SaveBool(UseMapOfEntriesForDictionaryInitializers_Key, value);
        }

		private const String ConvertTrimMethodsToJavaStripMethods_Key = "convert_trim_methods_to_java_strip_methods";
		public static bool ConvertTrimMethodsToJavaStripMethods
        {
            get => TorbeLio.LoadBool(ConvertTrimMethodsToJavaStripMethods_Key, true);
            set => TorbeLio.SaveBool(ConvertTrimMethodsToJavaStripMethods_Key, value);
        }

		#endregion Statements

		#region Types

		/// <summary>
		/// This setting and ConvertDateTimeToJavaUtilDate are separate stored entries. Nothing in
		/// this class links them, so both can be true or both false at the same time.
		/// </summary>
		private const String ConvertDateTimeToLocalDateTime_Key = "convert_datetime_to_localdatetime";
		public static bool ConvertDateTimeToLocalDateTime
        {
            get => TorbeLio.LoadBool(ConvertDateTimeToLocalDateTime_Key, true);
            set => TorbeLio.SaveBool(ConvertDateTimeToLocalDateTime_Key, value);
        }

		private const String ConvertDateTimeToJavaUtilDate_Key = "convert_datetime_to_java.util.date";
		public static bool ConvertDateTimeToJavaUtilDate
        {
            get => TorbeLio.LoadBool(ConvertDateTimeToJavaUtilDate_Key, false);
            set => TorbeLio.SaveBool(ConvertDateTimeToJavaUtilDate_Key, value);
        }

		/// <summary>
		/// Like the DateTime pair, this setting and ConvertNullableToJavaUtilOptional are stored
		/// and read independently.
		/// </summary>
		private const String ConvertNullableToWrapperTypes_Key = "convert_nullable_to_wrapper_types";
		public static bool ConvertNullableToWrapperTypes
        {
            get => TorbeLio.LoadBool(ConvertNullableToWrapperTypes_Key, true);
            set => TorbeLio.SaveBool(ConvertNullableToWrapperTypes_Key, value);
        }

		private const String ConvertNullableToJavaUtilOptional_Key = "convert_nullable_to_java.util.optional";
		public static bool ConvertNullableToJavaUtilOptional
        {
            get => TorbeLio.LoadBool(ConvertNullableToJavaUtilOptional_Key, false);
            set => TorbeLio.SaveBool(ConvertNullableToJavaUtilOptional_Key, value);
        }

		#endregion Types

		#region Miscellaneous

		private const String BypassAttributeConversion_Key = "bypass_attribute_conversion";
		public static bool BypassAttributeConversion
        {
            get => TorbeLio.LoadBool(BypassAttributeConversion_Key, false);
            set => TorbeLio.SaveBool(BypassAttributeConversion_Key, value);
        }

		private const String UseStringEqualsHelperMethod_Key = "use_string_equals_helper_method";
		public static bool UseStringEqualsHelperMethod
        {
            get => TorbeLio.LoadBool(UseStringEqualsHelperMethod_Key, false);
            set => TorbeLio.SaveBool(UseStringEqualsHelperMethod_Key, value);
        }

		/// <summary>
		/// Lookup table for RegionConversion, with literal keys equal to the member names, so a
		/// renamed RegionConversionOption member needs its key changed to match.
		/// </summary>
		private static readonly Dictionary<string, RegionConversionOption> RegionConversionIndexer = new Dictionary<string, RegionConversionOption>
		{
			{ "CommentRegion", RegionConversionOption.CommentRegion },
			{ "RemoveRegion", RegionConversionOption.RemoveRegion },
		};
		private const String RegionConversion_Key = "region_conversion";
		public static RegionConversionOption RegionConversion
        {
            // nameof gives "CommentRegion", which is one of the two keys in
            // RegionConversionIndexer.
            get => TorbeLio.LoadEnum(RegionConversion_Key, nameof(RegionConversionOption.CommentRegion), RegionConversionIndexer);
            set => TorbeLio.SaveEnum(RegionConversion_Key, value);
        }

		#endregion Miscellaneous
	}

    #endregion CurrentConversionOptions
}
