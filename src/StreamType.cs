        /// <summary>
        /// Names the Java input, output, file, byte-array, reader and writer stream types, with
        /// None for a type that is none of them.
        /// </summary>
        internal enum StreamType
        {
            InputStream,
            OutputStream,
            FileInputStream,
            FileOutputStream,
            ByteArrayInputStream,
            ByteArrayOutputStream,
            FileReader,
            FileWriter,
            InputStreamReader,
            OutputStreamWriter,
            None
        }
