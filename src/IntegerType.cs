		/// <summary>
		/// Lists the four unsigned integer widths, plus NotApplicable for any other type.
		/// </summary>
		internal enum IntegerType
		{
			NotApplicable,
			UnsignedByte,
			UnsignedShort,
			UnsignedInt,
			UnsignedLong
		}
