/*
 * Keeps three conversion flags as static properties, one for events and two for pattern variables
 * in is and case forms. Each reads ConfigurationOptions under a fixed key, with true passed as the
 * default, and writes back under the same key. The flags are independent and share only the store.
 */
namespace Options
{
    public static class Output_Language_Foo
    {
        private const string eventConversion = "convert_events";

        public static bool ConvertEvents
        {
            get { return ConfigurationOptions.GetBooleanConfigurationValue(eventConversion, true); }
            set { ConfigurationOptions.SetConfigurationValue(eventConversion, value); }
        }

        ////--------------------------------------------------------------------------

        private const string isPatternVariableInstanceofPatternVariable = "convert_is_pattern_variable_to_instanceof_pattern_variable";

        /// <summary>
        /// Reads the flag for is-pattern variables; it is stored apart from the case-pattern flag,
        /// so each can be set on its own.
        /// </summary>
        public static bool ConvertIsPatternVariableToInstanceofPatternVariable
        {
            get { return ConfigurationOptions.GetBooleanConfigurationValue(isPatternVariableInstanceofPatternVariable, true); }
            set { ConfigurationOptions.SetConfigurationValue(isPatternVariableInstanceofPatternVariable, value); }
        }

        /// <summary>
        /// Key for the case-pattern flag; the string must stay stable, or values already saved
        /// under it are lost.
        /// </summary>
        private const string casePatternVariableCasePatternVariable = "convert_case_pattern_variable_to_case_pattern_variable";

        /// <summary>
        /// Passes true as the default, used when the key holds no value.
        /// </summary>
        public static bool ConvertCasePatternVariableToCasePatternVariable
        {
            get { return ConfigurationOptions.GetBooleanConfigurationValue(casePatternVariableCasePatternVariable, true); }
            set { ConfigurationOptions.SetConfigurationValue(casePatternVariableCasePatternVariable, value); }
        }
    }
}
