/*
 * Exposes two input settings as static properties that read and write ConfigurationOptions under
 * fixed string keys: a flag about assembly resolution dialogs, and the assembly source for snippet
 * and folder conversion, which is stored as a CodeType name and read back through a lookup table.
 */
namespace Options
{
    public static class Input_Language
    {
        public enum CodeType
        {
            DotNetFramework,
            DotNetCore
        }

        private const string useDotNetCore = "bypass_assembly_resolution_dialogs";

        public static bool BypassAssemblyResolutionDialog
        {
            // Passes false as the default, used when nothing is stored under the key.
            get { return ConfigurationOptions.GetBooleanConfigurationValue(useDotNetCore, false); }
            set { ConfigurationOptions.SetConfigurationValue(useDotNetCore, value); }
        }

        /// <summary>
        /// Maps each CodeType member's name to that member, so the getter can turn a stored name
        /// back into a value; a new CodeType member needs an entry here too.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, CodeType> CodeTypes = new System.Collections.Generic.Dictionary<string, CodeType>()
        {
            { nameof(CodeType.DotNetFramework), CodeType.DotNetFramework }, { nameof(CodeType.DotNetCore), CodeType.DotNetCore }
        };

        private const string assemblySource = "assembly_source_for_snippet_and_folder_conversion";

        public static CodeType AssemblySourceForSnippetAndFolderConversion
        {
            // Passes the DotNetFramework name as the default, to be looked up in CodeTypes.
            get { return ConfigurationOptions.GetEnumerationConfigurationValue<CodeType>(assemblySource, nameof(CodeType.DotNetFramework), CodeTypes); }
            set { ConfigurationOptions.SetConfigurationValue(assemblySource, value); }
        }
    }
}
