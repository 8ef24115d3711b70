using com.lorrivik.javaconversions;

namespace CSharpConverter
{
    /// <summary>
    /// The .NET-to-Java type table of the first pass (FirstPassMethods) under the names
    /// ConverterBase looks types up by.
    /// </summary>
    internal static class TypeMappings {
        /// <summary>
        /// The table key of a type name as written: type arguments, array brackets and a
        /// nullable mark are dropped ("List&lt;int&gt;[]" gives "List").
        /// </summary>
        public static string GetMappingKey(string sourceName) {
            string key = sourceName.Trim();
            int end = key.IndexOfAny(new char[] {'<', '[', '?'});
            return (end > -1 ? key.Substring(0, end) : key).Trim();
        }

        /// <summary>
        /// Maps the qualified key, or else the plain key, through the type table: typeName gets the
        /// Java class name and importName the qualified Java name to import (none for java.lang).
        /// The ref values stay as they are when the table has no entry.
        /// </summary>
        public static bool TryMap(string mappingKey, ConversionSettings settings, string qualifiedKey, ref string typeName, ref string importName, ref string detail, bool useAlternate) {
            string key = qualifiedKey.Length > 0 ? qualifiedKey : mappingKey;
            string javaName = key.Length > 0 ? FirstPassMethods.GetJavaTypeName(key) : "";
            if (javaName.Length == 0) {
                return false;
            }
            int lastDot = javaName.LastIndexOf('.');
            typeName = javaName.Substring(lastDot + 1);
            importName = lastDot > -1 && !javaName.StartsWith("java.lang.") ? javaName : "";
            return true;
        }
    }

    /// <summary>Keys of qualified type names ("System.Collections.Generic.List&lt;T&gt;").</summary>
    internal static class QualifiedNameHelper {
        /// <summary>The qualified name without a "global::" alias and without type arguments.</summary>
        public static string GetQualifiedKey(string sourceName) {
            string name = sourceName.Trim();
            if (name.StartsWith("global::")) {
                name = name.Substring("global::".Length);
            }
            return TypeMappings.GetMappingKey(name);
        }
    }
}
