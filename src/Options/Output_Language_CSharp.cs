/*
 * Holds C# output settings as static properties, each a thin wrapper over ConfigurationOptions
 * keyed by a private string constant. Each getter passes its own default, true or false, or an
 * empty string for the package name, and each setter stores the new value under the same key. A
 * key string must stay stable, because values already saved under an old key would no longer be
 * found. The properties do not read one another; all they share is the configuration store.
 */
namespace Options
{
    public static class Output_Language_CSharp
    {
        ////--------------------------------------------------------------------------

        private const string defaultParamValueOverload = "generate_overloads_for_optional_parameters";

        public static bool GenerateOverloadsForOptionalParameters
        {
            // Passes true as the default, so overloads are generated unless a false value has been
            // stored.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(defaultParamValueOverload, true); }
            set { ConfigurationOptions.SetConfigurationValue(defaultParamValueOverload, value); }
        }

        ////--------------------------------------------------------------------------

        private const string textBlocks = "use_text_blocks";

        public static bool UseTextBlocks
        {
            // Passes true as the default, used when the key holds no value.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(textBlocks, true); }
            set { ConfigurationOptions.SetConfigurationValue(textBlocks, value); }
        }

        ////--------------------------------------------------------------------------

        private const string convertBitMasksUsingUnsignedReferences = "bit_mask_unsigned_references";

        public static bool ConvertBitMasksUsingUnsignedNumericReferences
        {
            // Passes false as the default, so the unsigned bit-mask handling applies only once it
            // has been switched on and stored.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(convertBitMasksUsingUnsignedReferences, false); }
            set { ConfigurationOptions.SetConfigurationValue(convertBitMasksUsingUnsignedReferences, value); }
        }

        ////--------------------------------------------------------------------------

        private const string convertUnsignedTypesToNextLargerSignedType = "unsigned_types_to_next_larger_signed_type";

        public static bool ConvertUnsignedReferencesToNextLargerSignedType
        {
            // Passes false as the default; this flag and the bit-mask flag above live under
            // separate keys, so setting one leaves the other unchanged.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(convertUnsignedTypesToNextLargerSignedType, false); }
            set { ConfigurationOptions.SetConfigurationValue(convertUnsignedTypesToNextLargerSignedType, value); }
        }

        ////--------------------------------------------------------------------------

        private const string localFunctionConversion = "functional_interface_annotation";

        /// <summary>
        /// The store sees only the key string "functional_interface_annotation", not the constant's
        /// or property's name.
        /// </summary>
        public static bool ApplyFunctionalInterfaceAnnotation
        {
            // Passes true as the default, used when nothing is stored.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(localFunctionConversion, true); }
            set { ConfigurationOptions.SetConfigurationValue(localFunctionConversion, value); }
        }

        ////--------------------------------------------------------------------------

        private const string verboseGenericConstructors = "generic_type_inference";

        /// <summary>
        /// The value is stored under the key "generic_type_inference"; the key string, not the
        /// property name, decides what is read back.
        /// </summary>
        public static bool UseVerboseGenericConstructors
        {
            // Passes false as the default.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(verboseGenericConstructors, false); }
            set { ConfigurationOptions.SetConfigurationValue(verboseGenericConstructors, value); }
        }


        ////--------------------------------------------------------------------------

        private const string fileConversion = "file_per_type";

        public static bool ConvertToSeparateFiles
        {
            // Passes true as the default, used when nothing is stored.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(fileConversion, true); }
            set { ConfigurationOptions.SetConfigurationValue(fileConversion, value); }
        }

        private const string folderConversion = "base_output_folder_structure_on_package_structure";

        public static bool BaseFolderStructureOnPackageStructure
        {
            // Passes true as the default; this flag is kept under its own key, apart from the
            // one-file-per-type flag.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(folderConversion, true); }
            set { ConfigurationOptions.SetConfigurationValue(folderConversion, value); }
        }

        private const string packageNameConversion = "lowercase_package_names";

        public static bool ConvertPackageNamesToLowercase
        {
            // Passes true as the default.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(packageNameConversion, true); }
            set { ConfigurationOptions.SetConfigurationValue(packageNameConversion, value); }
        }

        private const string defaultPackage = "package_name_if_no_namespace";

        public static string PackageNameIfNoNamespace
        {
            // Passes an empty string as the default, used when no package name is stored.
            get { return ConfigurationOptions.GetStringConfigurationValue(defaultPackage, ""); }
            set { ConfigurationOptions.SetConfigurationValue(defaultPackage, value); }
        }
    }
}
