	/// <summary>
	/// Marks whether expression text is the original code or the converted code.
	/// </summary>
	internal enum Text_Expression_Kind
	{
		OriginalCode,
		ConvertedCode
	}
