/*
 * Holds shared converter state and a type lookup that builds a key from the source name, seeds
 * default or alternate results, and lets TypeMappings.TryMap overwrite them.
 */
namespace CSharpConverter
{
    internal abstract class ConverterBase {
        //***************************************
        // Common Methods
        //***************************************
        protected int indentLevel;
        protected bool pendingFlag;
        protected int pendingCount;

        public ConversionSettings Settings { get; protected set; }

        public bool IsConverting { get; protected set; }
        public bool IsPartialConversion { get; protected set; }
        public bool IsInterfaceContext { get; protected set; }

        /// <summary>
        /// The alternate name and import start as empty strings through their backing fields, as
        /// the default properties do.
        /// </summary>
        public string AlternateTypeName { get { return alternateTypeName; } protected set { alternateTypeName = value; } }
        public string AlternateImport { get { return alternateImport; } protected set { alternateImport = value; } }
        public string DefaultTypeName { get; protected set; } = "";
        public string DefaultImport { get; protected set; } = "";
        public string DefaultDetail { get; protected set; } = "";
        private string alternateTypeName = "";
        private string alternateImport = "";

        protected ConverterBase() {
        }

        /// <summary>
        /// Settings must be assigned before this is called, since it is read straight away; with
        /// both mapping flags off the method returns false at once.
        /// </summary>
        public bool TryGetTypeMapping(string sourceName, out string targetType, out string targetImport, out string targetDetail, bool useAlternate = false) {
            if (Settings.UseCustomMappings||Settings.UseQualifiedMappings) {
                string mappingKey = "";
                string qualifiedKey = "";
                // For example, "System.String" with qualified mappings on gets a qualified key and
                // leaves mappingKey empty; a name without a dot falls back to the custom key only
                // if custom mappings are on, otherwise both keys stay empty.
                if (Settings.UseQualifiedMappings && sourceName.IndexOf('.') > -1) {
                    qualifiedKey = QualifiedNameHelper.GetQualifiedKey(sourceName);
                } else if (Settings.UseCustomMappings) {
                    mappingKey = TypeMappings.GetMappingKey(sourceName);
                }
                string typeName, importName, detail;
                if (useAlternate) {
                    typeName = AlternateTypeName;
                    importName = AlternateImport;
                    // Detail is seeded from DefaultDetail in both branches; only the type and
                    // import differ.
                    detail = DefaultDetail;
                } else {
                    typeName = DefaultTypeName;
                    importName = DefaultImport;
                    detail = DefaultDetail;
                }
                // The seeded values pass by ref, so they are returned only when TryMap reports
                // success.
                if (TypeMappings.TryMap(mappingKey, Settings, qualifiedKey, ref typeName, ref importName, ref detail, useAlternate)) {
                    targetType = typeName;
                    targetImport = importName;
                    targetDetail = detail;
                    return true;
                }

            }
            // On any failure every out value is an empty string, never null.
            targetType = "";
            targetImport = "";
            targetDetail = "";
            return false;
        }
    }
}
