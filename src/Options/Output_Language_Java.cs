/*
 * Holds Java output settings in ConfigurationOptions, mostly as boolean properties that pass a
 * default to the getter and write back under the same private key. The helper class folder is the
 * exception: it is kept per project, under a key built from a fixed prefix plus the project folder
 * path, so every get, set and remove must pass the same path string. Region handling is stored as
 * a RegionOutput name and mapped back to a value through a name table. The paired DateTime and
 * Nullable flags are kept under separate keys, so setting one never changes its partner.
 */
namespace Options
{
    public static class Output_Language_Java
    {
        /// <summary>
        /// Either comments out a region or removes it; CommentRegion is the default read back.
        /// </summary>
        public enum RegionOutput
        {
            CommentRegion,
            RemoveRegion
        }

        ////--------------------------------------------------------------------------

        private const string assemblyInfoConversion = "convert_assemblyinfo_attributes_to_fields";

        /// <summary>
        /// Passes false as the default, used when nothing is stored.
        /// </summary>
        public static bool ConvertAssemblyInfoAttributesToFields
        {
            get { return ConfigurationOptions.GetBooleanConfigurationValue(assemblyInfoConversion, false); }
            set { ConfigurationOptions.SetConfigurationValue(assemblyInfoConversion, value); }
        }

        ////--------------------------------------------------------------------------

        private const string useListSortPredicates = "convert_generic_list_methods_using_predicates";

        public static bool ConvertGenericListMethodsUsingPredicates
        {
            // Passes true as the default.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(useListSortPredicates, true); }
            set { ConfigurationOptions.SetConfigurationValue(useListSortPredicates, value); }
        }

        ////--------------------------------------------------------------------------

        private static string helperClassFolder(string projectFolderPath)
        {
            // Builds a per-project key by appending the path, so "MyProject" gives
            // "helper_class_folder_in_group_conversion_MyProject"; a null path concatenates as
            // empty and gives the bare prefix.
            return "helper_class_folder_in_group_conversion_" + projectFolderPath;
        }

        public static string GetHelperClassFolder(string projectFolderPath)
        {
            // Reads the folder under the key for this project path, passing an empty string as the
            // default.
            string helperClassFolder = ConfigurationOptions.GetStringConfigurationValue(Output_Language_Java.helperClassFolder(projectFolderPath), "");
            // Either branch yields the stored text, so an empty result means either that nothing
            // is stored or that an empty folder was stored; callers cannot tell these apart.
            if (helperClassFolder.Length > 0)
                return helperClassFolder;
            else return "";
        }

        /// <summary>
        /// Stores the folder under the same per-project key that GetHelperClassFolder reads, so
        /// both calls must get an identical path string.
        /// </summary>
        public static void SetHelperClassFolder(string projectFolderPath, string helperClassFolder)
        {
            ConfigurationOptions.SetConfigurationValue(Output_Language_Java.helperClassFolder(projectFolderPath), helperClassFolder);
        }

        public static void RemoveHelperClassFolder(string projectFolderPath)
        {
            // Drops this project's entry; entries for other project paths are kept under their own
            // keys.
            ConfigurationOptions.RemoveConfigurationValue(Output_Language_Java.helperClassFolder(projectFolderPath));
        }

        ////--------------------------------------------------------------------------

        private const string convertPropertiesToFields = "convert_automatic_properties_to_fields";

        public static bool ConvertPropertiesToFields
        {
            // Passes false as the default.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(convertPropertiesToFields, false); }
            set { ConfigurationOptions.SetConfigurationValue(convertPropertiesToFields, value); }
        }

        private const string assemblyInfoSyntaxAdjustment = "adjust_syntax_of_assembly_property_references";

        public static bool AdjustSyntaxOfAssemblyPropertyReferences
        {
            // Passes false as the default, used when the key holds no value.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(assemblyInfoSyntaxAdjustment, false); }
            set { ConfigurationOptions.SetConfigurationValue(assemblyInfoSyntaxAdjustment, value); }
        }

        private const string MapOfEntries = "use_map.ofentries_for_dictionary_initializers";

        /// <summary>
        /// Passes true as the default; the key is spelled in lowercase, and the store sees that
        /// exact string.
        /// </summary>
        public static bool UseMapofEntriesForDictionaryInitializers
        {
            get { return ConfigurationOptions.GetBooleanConfigurationValue(MapOfEntries, true); }
            set { ConfigurationOptions.SetConfigurationValue(MapOfEntries, value); }
        }

        private const string TrimToStrip = "convert_trim_methods_to_java_strip_methods";

        public static bool ConvertTrimMethodsToJavaStripMethods
        {
            // Passes true as the default.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(TrimToStrip, true); }
            set { ConfigurationOptions.SetConfigurationValue(TrimToStrip, value); }
        }

        ////--------------------------------------------------------------------------

        private const string convertDateTimeToLocalDateTime = "convert_datetime_to_localdatetime";

        public static bool ConvertDateTimeToLocalDateTime
        {
            // Passes true as the default; it is stored apart from the java.util.Date flag below,
            // so both may be true at once.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(convertDateTimeToLocalDateTime, true); }
            set { ConfigurationOptions.SetConfigurationValue(convertDateTimeToLocalDateTime, value); }
        }

        private const string convertDateTimeToJavaUtilDate = "convert_datetime_to_java.util.date";

        public static bool ConvertDateTimeToJavaUtilDate
        {
            // Passes false as the default, so out of the box only the LocalDateTime flag reads as
            // true.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(convertDateTimeToJavaUtilDate, false); }
            set { ConfigurationOptions.SetConfigurationValue(convertDateTimeToJavaUtilDate, value); }
        }

        ////--------------------------------------------------------------------------

        private const string convertNullableToWrapperTypes = "convert_nullable_to_wrapper_types";

        public static bool ConvertNullableToWrapperTypes
        {
            // Passes true as the default; it is stored apart from the Optional flag below.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(convertNullableToWrapperTypes, true); }
            set { ConfigurationOptions.SetConfigurationValue(convertNullableToWrapperTypes, value); }
        }

        private const string convertNullableToJavaUtilOptional = "convert_nullable_to_java.util.optional";

        public static bool ConvertNullableToJavaUtilOptional
        {
            // Passes false as the default, so out of the box only the wrapper-type flag reads as
            // true.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(convertNullableToJavaUtilOptional, false); }
            set { ConfigurationOptions.SetConfigurationValue(convertNullableToJavaUtilOptional, value); }
        }

        ////--------------------------------------------------------------------------

        private const string bypassAttributeConversion = "bypass_attribute_conversion";

        public static bool BypassAttributeConversion
        {
            // Passes false as the default, used when nothing is stored.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(bypassAttributeConversion, false); }
            set { ConfigurationOptions.SetConfigurationValue(bypassAttributeConversion, value); }
        }

        ////--------------------------------------------------------------------------

        private const string regionConversion = "region_conversion";

        public static RegionOutput RegionConversion
        {
            // Passes the CommentRegion name as the default; the stored name is turned back into a
            // value through RegionOutputs.
            get { return ConfigurationOptions.GetEnumerationConfigurationValue<RegionOutput>(regionConversion, nameof(RegionOutput.CommentRegion), RegionOutputs); }
            set { ConfigurationOptions.SetConfigurationValue(regionConversion, value); }
        }

        /// <summary>
        /// Maps each RegionOutput name to its member; it is a static field, so it is set up before
        /// this property can first run, and a new RegionOutput member needs an entry here.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, RegionOutput> RegionOutputs = new System.Collections.Generic.Dictionary<string, RegionOutput>()
        {
            { nameof(RegionOutput.CommentRegion), RegionOutput.CommentRegion }, { nameof(RegionOutput.RemoveRegion), RegionOutput.RemoveRegion }
        };
    }
}
