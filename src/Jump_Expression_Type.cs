            /// <summary>
            /// Classifies an expression as array-like, key-value pair, indexed non-generic, or
            /// none.
            /// </summary>
            internal enum Jump_Expression_Type
            {
                ArrayObjectType,
                KeyValuePairType,
                NonGenericTypeWithIndexer,
                None
            }
